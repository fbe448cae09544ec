/*
 * Defines the data shapes exchanged for train, general and car bookings: requests that carry a
 * booking ID and a user ID, and response envelopes that pair a numeric status and message with a
 * list of records. Types marked [DataContract] expose only their [DataMember] members to
 * DataContractSerializer. The unmarked record classes have all their public properties picked up
 * instead. Every record field is a string, so dates, times, counts and distances pass through
 * unparsed and unchecked.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Web;

namespace CyroVik
{
    /// <summary>
    /// Detail view of one train booking. Unlike the TrainBookingList row, it carries the from and
    /// to short codes, ToStationName and TotalHours, but has no CustomerName.
    /// </summary>
    public class TrainBookingDetails
    {
        public string TrainBookingID { get; set; }
        public string TrainName { get; set; }
        public string PNRNo { get; set; }
        public string TrainNo { get; set; }
        public string DepDate { get; set; }
        public string DepTime { get; set; }
        public string ArrDate { get; set; }
        public string BookingDate { get; set; }
        public string BookingTime { get; set; }
        public string ArrTime { get; set; }
        public string Kilometer { get; set; }
        public string Adult { get; set; }
        public string Child { get; set; }
        public string ClassName { get; set; }
        public string FromLocation { get; set; }
        public string ToLocation { get; set; }
        public string FromShortCode { get; set; }
        public string ToShortCode { get; set; }
        public string TicketType { get; set; }
        public string SeatNo { get; set; }
        public string StationName { get; set; }
        public string ToStationName { get; set; }
        public string TotalHours { get; set; }
        public string Image { get; set; }
    }
    /// <summary>
    /// The booking is looked up by a property named TourBookingID even for trains, and the same
    /// two-field shape repeats in GeneralBookingRequest and CarBookingRequest.
    /// </summary>
    [DataContract]
    public class TrainBookingRequest
    {
        [DataMember]
        public string TourBookingID { get; set; }
        [DataMember]
        public string UserID { get; set; }
    }
    [DataContract]
    public class TrainBookingContract
    {
        [DataMember] public int status { get; set; }
        [DataMember] public string message { get; set; }
        /// <summary>
        /// The field initializer gives a newly constructed envelope an empty list. Records can then
        /// be added without a null check, and a result with no bookings carries an empty list
        /// rather than null.
        /// </summary>
        [DataMember] public List<TrainBookingList> data = new List<TrainBookingList>();
    }
    /// <summary>
    /// Row shape for booking lists. It adds CustomerName and drops the short codes, ToStationName
    /// and TotalHours that TrainBookingDetails holds.
    /// </summary>
    public class TrainBookingList
    {
        public string TrainBookingID { get; set; }
        public string CustomerName { get; set; }
        public string TrainName { get; set; }
        public string PNRNo { get; set; }
        public string TrainNo { get; set; }
        public string DepDate { get; set; }
        public string DepTime { get; set; }
        public string ArrDate { get; set; }
        public string BookingDate { get; set; }
        public string BookingTime { get; set; }
        public string ArrTime { get; set; }
        public string Kilometer { get; set; }
        public string Adult { get; set; }
        public string Child { get; set; }
        public string ClassName { get; set; }
        public string FromLocation { get; set; }
        public string ToLocation { get; set; }
        public string TicketType { get; set; }
        public string SeatNo { get; set; }
        public string StationName { get; set; }
        public string Image { get; set; }
    }
    /// <summary>
    /// General-booking counterpart of the detail envelope, carrying GeneralBookingDetails records
    /// in data under the same status and message pattern.
    /// </summary>
    [DataContract]
    public class GeneralBookingDetailsContract
    {
        [DataMember] public int status { get; set; }
        [DataMember] public string message { get; set; }
        [DataMember] public List<GeneralBookingDetails> data = new List<GeneralBookingDetails>();
    }
    [DataContract]
    public class GeneralBookingRequest
    {
        [DataMember]
        public string TourBookingID { get; set; }
        [DataMember]
        public string UserID { get; set; }
    }
    [DataContract]
    public class GeneralBookingContract
    {
        [DataMember] public int status { get; set; }
        [DataMember] public string message { get; set; }
        [DataMember] public List<GeneralBookingList> data = new List<GeneralBookingList>();
    }
    /// <summary>
    /// Car envelopes mirror the train ones. This one holds CarlBookingDetails records, and
    /// CarBookingContract holds CarlBookingList rows.
    /// </summary>
    [DataContract]
    public class CarBookingDetailsContract
    {
        [DataMember] public int status { get; set; }
        [DataMember] public string message { get; set; }
        [DataMember] public List<CarlBookingDetails> data = new List<CarlBookingDetails>();
    }
    [DataContract]
    public class CarBookingRequest
    {
        [DataMember]
        public string TourBookingID { get; set; }
        [DataMember]
        public string UserID { get; set; }
    }
    [DataContract]
    public class CarBookingContract
    {
        [DataMember] public int status { get; set; }
        [DataMember] public string message { get; set; }
        [DataMember] public List<CarlBookingList> data = new List<CarlBookingList>();
    }
}
