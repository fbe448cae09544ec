/*
 * Returns a status, a message and an image path together as one WCF data contract.
 */
using System.Web;
using System.Runtime.Serialization;

namespace CyroVik
{
    [DataContract]
    public class PackageItineraryImageContract
    {
        [DataMember]
        public int status { get; set; }
        [DataMember]
        public string message { get; set; }
        [DataMember]
        public string ImagePath { get; set; }
    }
}
