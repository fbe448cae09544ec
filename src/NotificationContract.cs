/*
 * Defines the request and reply shapes for a user's dashboard. DashboardRequest carries only a
 * user ID. Dashboard holds booking counts per travel type plus lists of tour packages,
 * GetNotification items and inbox entries. Its item types, TourPackageList and
 * DashboardInboxDetails, are plain classes of string and integer properties.
 */
using System.Collections.Generic;
using System.Web;
using System.Runtime.Serialization;

namespace CyroVik
{
    [DataContract]
    public class DashboardRequest
    {
          [DataMember]
          public int UserID { get; set; }
    }

    public class Dashboard
    {
        [DataMember]
        public int FlightBookings { get; set; }
        public int TrainBookings { get; set; }
        public int CarBookings { get; set; }
        public int HotelBookings { get; set; }
        public int GeneralBookings { get; set; }

        /// <summary>
        /// Each list starts empty rather than null, so callers can add items without creating the
        /// list first.
        /// </summary>
        [DataMember]
        public List<TourPackageList> tourPackage = new List<TourPackageList>();

        [DataMember]
        public List<GetNotification> notification = new List<GetNotification>();

        [DataMember]
        public List<DashboardInboxDetails> inboxDetails = new List<DashboardInboxDetails>();

    }

    public class TourPackageList
    {
        public int PackageID { get; set; }
        public string PackageName { get; set; }
        public string DestinationName { get; set; }
        public string BookingDate { get; set; }
        public string Image { get; set; }
        public int PackageIsActive { get; set; }
    }

    public class DashboardInboxDetails
    {
        public string FromUserID { get; set; }
        public string ToUserID { get; set; }
        public string ToUserName { get; set; }
        public string ToUserImage { get; set; }
        public string subjectName { get; set; }
        /// <summary>
        /// Date and time are kept as separate strings, not as a parsed date value.
        /// </summary>
        public string MsgDate { get; set; }
        public string MsgTime { get; set; }
        public string UniqueKey { get; set; }
    }
}
