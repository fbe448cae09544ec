/*
 * Plain data shapes for document categories and itinerary entries, with every scalar value held as
 * a string. DocumentList groups UserDocument entries under one category. ItineraryViewList
 * flattens flight, hotel, car, train and general booking details into a single type, with nested
 * lists for hotel facilities and photos. The classes hold no logic and share no state, and
 * whatever fills them decides which members carry values.
 */
using System.Collections.Generic;

namespace CyroVik
{



    /// <summary>
    /// One category of documents, whose UserDocument list holds the entries that belong to it.
    /// </summary>
    public class DocumentList
    {
        public string ID { get; set; }
        public string CategoryName { get; set; }
        /// <summary>
        /// This is kept as a string, so callers that compare or parse it must agree on its text
        /// form.
        /// </summary>
        public string IsUser { get; set; }
        public string Image { get; set; }
        /// <summary>
        /// The list is marked optional for data-contract serialization, and a newly constructed
        /// object starts with an empty list rather than null.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired = false)]
        public List<UserDocument> UserDocument = new List<UserDocument>();
    }


    /// <summary>
    /// A single document entry with no reference back to its category, so the link exists only
    /// through the containing list.
    /// </summary>
    public class UserDocument
    {
        public string ID { get; set; }
        public string DocumentTitle { get; set; }
        public string Description { get; set; }
        public string Image { get; set; }
        public string DocumentTypeName { get; set; }
        public string IsUser { get; set; }
    }

    /// <summary>
    /// One itinerary row whose members cover several booking kinds at once. Nothing in the class
    /// ties a group of members to a booking kind, so members unrelated to a row's booking are
    /// simply left unset.
    /// </summary>
    public class ItineraryViewList
    {
        public string ID { get; set; }
        public string BookingID { get; set; }
        /// <summary>
        /// Dates, times and amounts in this class are strings, so sorting or arithmetic needs
        /// parsing first, and the format is whatever the source supplied.
        /// </summary>
        public string BookingDate { get; set; }
        public string BookingTime { get; set; }
        public string TempDate { get; set; }
        public string FromLocation { get; set; }
        public string ToLocation { get; set; }
        public string Image { get; set; }
        public string BookingRefNo { get; set; }
        public string Flag { get; set; }
        public string HotelID { get; set; }
        public string HotelName { get; set; }
        public string Address { get; set; }
        public string CityName { get; set; }
        public string Star { get; set; }
        public string CheckOutDate { get; set; }
        public string CheckOutTime { get; set; }
        public string Note { get; set; }
        public string ClassName { get; set; }
        public string Airline { get; set; }
        public string FlightNo { get; set; }
        public string FromShortName { get; set; }
        public string ToShortName { get; set; }
        public string Terminal { get; set; }
        public string DeptAirportName { get; set; }
        public string ArravAirportName { get; set; }
        public string DeptGateNo { get; set; }
        public string ArrvGateNo { get; set; }
        public string TicketNo { get; set; }
        public string SeatNo { get; set; }
        public string CarCompanyName { get; set; }
        public string DriverName { get; set; }
        public string DriverMobileNo { get; set; }
        public string Amount { get; set; }
        public string Remarks { get; set; }
        public string BookingTitle { get; set; }
        public string CarNumber { get; set; }
        public string DriverLicenseNO { get; set; }
        public string TrainName { get; set; }
        public string TrainNo { get; set; }
        public string Kilometer { get; set; }
        public string Adult { get; set; }
        public string Child { get; set; }
        public string TicketType { get; set; }
        public string StationName { get; set; }
        public string FlightBookingID { get; set; }
        public string PNR { get; set; }
        public string FlightDepttime { get; set; }
        public string FlightArrvDate { get; set; }
        public string FlightArrvtime { get; set; }
        public string HotelBookingNo { get; set; }
        public string CheckinTime { get; set; }
        public string HotelBookingID { get; set; }
        public string CarBookingID { get; set; }
        public string CarBookingRefNo { get; set; }
        public string PickupDate { get; set; }
        public string PickupTime { get; set; }
        public string DropDate { get; set; }
        public string DropTime { get; set; }
        public string PickLocation { get; set; }
        public string DropLocation { get; set; }
        public string TrainBookingID { get; set; }
        public string PNRNo { get; set; }
        public string DepDate { get; set; }
        public string DepTime { get; set; }
        public string ArrDate { get; set; }
        public string ArrTime { get; set; }
        public string GeneralBookingID { get; set; }
        public string temp { get; set; }
        public string Timestamp { get; set; }
        public string FlightDeptDate { get; set; }
        public string TotalHours { get; set; }
        public string CheckinDate { get; set; }
        public string FromShortCode { get; set; }
        public string ToShortCode { get; set; }
        public string ToStationName { get; set; }

        /// <summary>
        /// Both lists start empty on construction and are marked optional, so a row without hotel
        /// data still exposes empty collections.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired = false)]
        public List<IntineryhotelFacilityListray> FacilityList = new List<IntineryhotelFacilityListray>();
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired = false)]
        public List<IntineryhotelphotoListray> HotelPhoto = new List<IntineryhotelphotoListray>();
    }



    /// <summary>
    /// HotelID here is text, as in ItineraryViewList, so any match between the two is a string
    /// comparison.
    /// </summary>
    public class IntineryhotelphotoListray
    {
        public string ID { get; set; }
        public string HotelID { get; set; }
        public string Title { get; set; }
        public string Image { get; set; }
    }
}
