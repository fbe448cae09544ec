/*
 * Reports a status code and message with an itinerary list as a WCF data contract reply.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Web;

namespace CyroVik
{
    [DataContract]
    public class GetItineraryListContract
    {
        [DataMember]
        public int status { get; set; }
        [DataMember]
        public string message { get; set; }
        [DataMember]
        public List<ItineraryListingArray> ItineraryListing = new List<ItineraryListingArray>();
    }
}
