/*
 * Carries one traveller's details for an existing tour booking, linked by TourBookingID, and a
 * reply envelope of status, message and TourBookingFamilyInsertList rows.
 */
using System.Collections.Generic;
using System.Web;
using System.Runtime.Serialization;

namespace CyroVik
{
    [DataContract]
    public class TourBookingFamilyRequest
    {
        [DataMember]
        public string UserID { get; set; }

        [DataMember]
        public string TourBookingID { get; set; }

        [DataMember]
        public string RelationID { get; set; }

        [DataMember]
        public string PersonName { get; set; }

        /// <summary>
        /// Dates, gender and the bed flag are held as strings, and nothing here checks their
        /// format.
        /// </summary>
        [DataMember]
        public string DOB { get; set; }

        [DataMember]
        public string Gender { get; set; }

        [DataMember]
        public string PassportNumber { get; set; }

        [DataMember]
        public string IsChildWithBed { get; set; }

    }

    [DataContract]
    public class TourBookingFamilyInsertContract
    {
        [DataMember]
        public int status { get; set; }

        [DataMember]
        public string message { get; set; }

        /// <summary>
        /// Starts empty for a newly built reply; deserialization skips this initializer, so a
        /// received reply can hold null here.
        /// </summary>
        [DataMember]
        public List<TourBookingFamilyInsertList> data = new List<TourBookingFamilyInsertList>();
    }
}
