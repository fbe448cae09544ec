/*
 * Request whose only data contract member is a CityName string.
 */
using System.Web;
using System.Runtime.Serialization;

namespace CyroVik
{
    [DataContract]
    public class CitySearchRequest
    {
        [DataMember]
        public string CityName { get; set; }
    }
}
