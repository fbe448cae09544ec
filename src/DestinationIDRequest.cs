/*
 * Request whose only data contract member is a DestinationID string.
 */
using System.Web;
using System.Runtime.Serialization;


namespace CyroVik
{
    [DataContract]
    public class DestinationIDRequest
    {
        [DataMember]
        public string DestinationID { get; set; }
    }
}
