/*
 * Defines a serializable response carrying a status code, a message and a list of past bookings,
 * each with package details and facilities.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace CyroVik
{
    [DataContract]
    public class PastBookingViewContract
    {
        [DataMember]
        public int status { get; set; }
        [DataMember]
        public string message { get; set; }
        /// <summary>
        /// A public field, not a property, set to an empty list so a newly built response starts
        /// with no bookings rather than null.
        /// </summary>
        [DataMember]
        public List<PastBookingList> data = new List<PastBookingList>();        
    }
    public class PastBookingList
    {
        public string DestinationID { get; set; }
        public string BookingID { get; set; }
        public string UserID { get; set; }
        public string DestinationName { get; set; }
        public string PackageID { get; set; }
        public string PackageName { get; set; }
        public string TourDate { get; set; }
        public string Image { get; set; }
        public int PackageIsActive { get; set; }
        public string IsGroupPackage { get; set; }
       	public string Ratings { get; set; }
        /// <summary>
        /// Also starts as an empty list.
        /// </summary>
        public List<PackageFacilityList> PackageFacility = new List<PackageFacilityList>();
    }
}
