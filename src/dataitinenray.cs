/*
 * Groups three lists of itinerary details, facilities and photos into one serializable object.
 */
using System.Collections.Generic;
using System.Web;
using System.Runtime.Serialization;

namespace CyroVik
{
    [DataContract]
    public class dataitinenray
    {
        /// <summary>
        /// These empty-list initializers run only on construction. When the deserializer reads a
        /// payload without this member, it leaves the list null.
        /// </summary>
        [DataMember]
        public List<ItineraryDetailsray> ItineraryDetails = new List<ItineraryDetailsray>();

        [DataMember]
        public List<FacilityListray> FacilityList = new List<FacilityListray>();

        [DataMember]
        public List<ItineraryPhotosray> ItineraryPhotos = new List<ItineraryPhotosray>();
    }
}
