/*
 * Defines the data shapes for tour bookings and the people travelling on them. jsonkey holds one
 * person's entry, keyed by a user and a relation. TourBookingDetailsContract uses the same status,
 * message and data layout as the other responses. Its data list holds TourBookingDATA records, and
 * each record nests its own TravelersList entries. Almost every value here is typed as a string,
 * including counts, rates, dates and yes/no flags.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Web;

namespace CyroVik
{
    /// <summary>
    /// Every member is a string, so a date of birth or a child flag arrives as plain text and is
    /// neither checked nor converted in this class.
    /// </summary>
    [DataContract]

    public class jsonkey
    {
        [DataMember]
        public string UserID { get; set; }

        [DataMember]
        public string RelationID { get; set; }

        [DataMember]
        public string PersonName { get; set; }
        [DataMember]
        public string DOB { get; set; }

        [DataMember]
        public string Gender { get; set; }
        [DataMember]
        public string IsChild { get; set; }

        [DataMember]
        public string PassportNumber { get; set; }

        [DataMember]
        public string IsChildWithBed { get; set; }
    }

    /// <summary>
    /// Only the three members marked DataMember belong to the contract: status, message and the
    /// booking list.
    /// </summary>
    [DataContract]
    public class TourBookingDetailsContract
    {
        [DataMember]
        public int status { get; set; }

        [DataMember]
        public string message { get; set; }

        /// <summary>
        /// The list is created empty along with the object, so bookings can be added without
        /// allocating it first.
        /// </summary>
        [DataMember]
        public List<TourBookingDATA> data = new List<TourBookingDATA>();
    }

    /// <summary>
    /// Amounts, rates and head counts are stored as text, so any arithmetic on them, such as
    /// summing rates into a total, needs parsing first.
    /// </summary>
    public class TourBookingDATA
    {
        public string TourBookingID { get; set; }
        public string UserID { get; set; }
        public string UserName { get; set; }
        public string DestinationID { get; set; }
        public string DestinationName { get; set; }
        public string PackageID { get; set; }
        public string PackageName { get; set; }
        public string PackageAmount { get; set; }
        public string IsCustomize { get; set; }
        public string BookingRefNo { get; set; }
        public string FromLocation { get; set; }
        public string PickupLocation { get; set; }
        public string BookDate { get; set; }
        public string BookTime { get; set; }
        public string EndDate { get; set; }
        public string EndTime { get; set; }
        public string NoofDays { get; set; }
        public string NoofAdults { get; set; }
        public string NoOfInfants { get; set; }
        public string NoofChildren { get; set; }
        public string AdultRate { get; set; }
        public string ChildRate { get; set; }
        public string NoofChildrenwithBed { get; set; }
        public string ChildWithBedRate { get; set; }
        public string InfantRate { get; set; }
        public string TotalAmount { get; set; }
        public string VisaNo { get; set; }
        public string PassportNo { get; set; }
        public string DayCount { get; set; }
        public string NightCount { get; set; }
        public string InsuranceNo { get; set; }
        public string AdditionDetails { get; set; }
        public string TourStatus { get; set; }
        public string Email { get; set; }
        public string MobileNo { get; set; }
        public string AdminApproval { get; set; }
        public string IsGroupPackage { get; set; }
        public string Passengers { get; set; }
        public string NoofThreeSharing { get; set; }
        public string NoofFourSharing { get; set; }
        public string ThreeSharingRate { get; set; }
        public string FourSharingRate { get; set; }
        public string PersonType { get; set; }

        /// <summary>
        /// Holds the individual travellers for this booking and starts as an empty list on each new
        /// record.
        /// </summary>
        [DataMember]
        public List<TravelersList> Travelers = new List<TravelersList>();
    }

    /// <summary>
    /// Holds the same person fields as jsonkey but carries a RelationName instead of a RelationID,
    /// has no UserID, and adds visa and insurance numbers.
    /// </summary>
    public class TravelersList
    {
        public string PersonName { get; set; }
        public string DOB { get; set; }
        public string Gender { get; set; }
        public string VisaNo { get; set; }
        public string PassportNo { get; set; }
        public string InsuranceNo { get; set; }
        public string RelationName { get; set; }
        public string IsChild { get; set; }
        public string IsChildWithBed { get; set; }

    }
}
