/*
 * Request whose only data contract member is an ItineraryID string.
 */
using System.Web;
using System.Runtime.Serialization;

namespace CyroVik
{
    [DataContract]
    public class getItineraryDetailsRequest
    {
        [DataMember]
        public string ItineraryID { get; set; }
    }
}
