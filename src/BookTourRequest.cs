/*
 * Carries a tour booking request, every value a plain string with no parsing here, and a reply
 * envelope of status, message and TourBookingInsertList rows.
 */
using System.Collections.Generic;
using System.Web;
using System.Runtime.Serialization;

namespace CyroVik
{
    [DataContract]
    public class TourBookingRequest
    {
        [DataMember]
        public string UserID { get; set; }

        [DataMember]
        public string PackageID { get; set; }

        [DataMember]
        public string FromLocation { get; set; }

        [DataMember]
        public string PickupLocation { get; set; }

        [DataMember]
        public string DepartureDate { get; set; }

        [DataMember]
        public string EndDate { get; set; }

        [DataMember]
        public string EmailID { get; set; }

        [DataMember]
        public string MobileNo { get; set; }

    }

    [DataContract]
    public class TourBookingContract
    {
        [DataMember]
        public int status { get; set; }

        [DataMember]
        public string message { get; set; }

        /// <summary>
        /// Starts empty so a newly built reply serializes an empty list rather than null;
        /// deserialization skips this initializer, so a received reply can still hold null here.
        /// </summary>
        [DataMember]
        public List<TourBookingInsertList> data = new List<TourBookingInsertList>();
    }
}
