/*
 * Request body with two string members: a user ID and a destination name.
 */
using System.Runtime.Serialization;
using System.Web;
using CyroVik;

namespace CyroVik
{
    [DataContract]
    public class ThemeSearchRequest
    {
        [DataMember]
        public string UserID { get; set; }
        [DataMember]
        public string DestinationName { get; set; }
    }
}
