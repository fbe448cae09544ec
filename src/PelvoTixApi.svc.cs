/*
 * Defines the serializable request and response shapes for a service that returns hotel bookings,
 * flight bookings and available dates. Each response type is an envelope with an integer status, a
 * text message and a data list of row objects. The two request types carry a tour booking ID and a
 * user ID. On the DataContract types, only members marked DataMember are serialized, so the
 * private backing fields behind each property never appear in the payload themselves. Every scalar
 * row value, including dates, times and star ratings, is held as a string, and no format is
 * checked here.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace CyroVik
{
    #region Get Hotel Booking Contract  

    /// <summary>
    /// Response envelope for a hotel booking detail lookup. Because the class is a DataContract,
    /// only status, message and data are emitted, and with no Name given their member names, lower
    /// case as written, become the keys in the payload.
    /// </summary>
    [DataContract]
    public class HotelBookingDetailsContract
    {
        /// <summary>
        /// This backing field is not marked DataMember, so the serializer reads and writes the
        /// value only through the property below; the same holds for every private field in these
        /// types.
        /// </summary>
        private int _status;
        [DataMember]
        public int status { get { return this._status; } set { this._status = value; } }

        private string _message;
        [DataMember]
        public string message { get { return this._message; } set { this._message = value; } }

        /// <summary>
        /// The list starts empty when the envelope is built with new, so code filling a response
        /// can Add rows without a null check, and a lookup with no rows still serializes an empty
        /// list rather than null. DataContractSerializer does not run field initializers when
        /// deserializing, so on that side a payload without data leaves this null.
        /// </summary>
        [DataMember]
        public List<Datahotelbooking> data = new List<Datahotelbooking>();
    }
    /// <summary>
    /// One hotel booking row: plain string fields plus two child lists, facilities and photos.
    /// </summary>
    public class Datahotelbooking
    {
        /// <summary>
        /// IDs are strings, so matching is textual: "007" and "7" count as different bookings.
        /// </summary>
        private string _HotelBookingID;
        public string HotelBookingID { get { return this._HotelBookingID; } set { this._HotelBookingID = value; } }

        private string _HotelID;
        public string HotelID { get { return this._HotelID; } set { this._HotelID = value; } }

        private string _HotelBookingNo;
        public string HotelBookingNo { get { return this._HotelBookingNo; } set { this._HotelBookingNo = value; } }

        private string _HotelName;
        public string HotelName { get { return this._HotelName; } set { this._HotelName = value; } }

        private string _Address;
        public string Address { get { return this._Address; } set { this._Address = value; } }

        private string _CityName;
        public string CityName { get { return this._CityName; } set { this._CityName = value; } }

        /// <summary>
        /// Star is text, not a number, so sorting or comparing ratings needs parsing first; as
        /// strings, "10" sorts before "9".
        /// </summary>
        private string _Star;
        public string Star { get { return this._Star; } set { this._Star = value; } }

        /// <summary>
        /// Check-in date and time are separate strings, so building a single point in time from
        /// them is left to whoever fills or reads the row.
        /// </summary>
        private string _CheckinDate;
        public string CheckinDate { get { return this._CheckinDate; } set { this._CheckinDate = value; } }

        private string _CheckinTime;
        public string CheckinTime { get { return this._CheckinTime; } set { this._CheckinTime = value; } }

        private string _CheckOutDate;
        public string CheckOutDate { get { return this._CheckOutDate; } set { this._CheckOutDate = value; } }

        private string _CheckOutTime;
        public string CheckOutTime { get { return this._CheckOutTime; } set { this._CheckOutTime = value; } }

        private string _Note;
        public string Note { get { return this._Note; } set { this._Note = value; } }

        private string _Image;
        public string Image { get { return this._Image; } set { this._Image = value; } }

        /// <summary>
        /// The initializer runs per instance, so each booking row gets its own facility list and
        /// rows never share one.
        /// </summary>
        [DataMember]
        public List<hotelFacilityList> facility = new List<hotelFacilityList>();

        /// <summary>
        /// Created empty per row like facility, so a hotel without photos still yields an empty
        /// list.
        /// </summary>
        [DataMember]
        public List<hotelPhotoList> HotelPhotos = new List<hotelPhotoList>();
    }
    /// <summary>
    /// Photo entry for a hotel: an ID, a title and an image value, all strings.
    /// </summary>
    public class hotelPhotoList
    {
        private string _ID;
        public string ID { get { return this._ID; } set { this._ID = value; } }

        private string _Title;
        public string Title { get { return this._Title; } set { this._Title = value; } }

        private string _Image;
        public string Image { get { return this._Image; } set { this._Image = value; } }
    }


    /// <summary>
    /// Request body for a hotel booking lookup. Both members are DataMember, so both are read from
    /// the incoming payload, and either one is left null if the caller omits it.
    /// </summary>
    [DataContract]
    public class HotelBookingRequest
    {
        private string _TourBookingID;
        [DataMember]
        public string TourBookingID { get { return this._TourBookingID; } set { this._TourBookingID = value; } }

        private string _UserID;
        [DataMember]
        public string UserID { get { return this._UserID; } set { this._UserID = value; } }
    }

    /// <summary>
    /// Envelope for the hotel booking list, with the same status, message and data layout as the
    /// details envelope but holding HotelBookingList rows.
    /// </summary>
    [DataContract]
    public class HotelBookingContract
    {
        private int _status;
        [DataMember]
        public int status { get { return this._status; } set { this._status = value; } }

        private string _message;
        [DataMember]
        public string message { get { return this._message; } set { this._message = value; } }

        /// <summary>
        /// Starts empty for the same reason as the data list in the details envelope.
        /// </summary>
        [DataMember]
        public List<HotelBookingList> data = new List<HotelBookingList>();
    }
    #endregion Get Hotel Booking Contract

    #region Get Flight Booking Contract   

    /// <summary>
    /// Envelope for flight booking details; its rows are FlightBookingDetails items.
    /// </summary>
    [DataContract]
    public class FlightBookingDetailsContract
    {
        private int _status;
        [DataMember]
        public int status { get { return this._status; } set { this._status = value; } }

        private string _message;
        [DataMember]
        public string message { get { return this._message; } set { this._message = value; } }

        [DataMember]
        public List<FlightBookingDetails> data = new List<FlightBookingDetails>();
    }

    /// <summary>
    /// Detailed flight row. Compared with FlightBooking below, it adds TotalHours and Terminal and
    /// lacks CustomerName; the two types share no base, so a field added to one does not appear in
    /// the other.
    /// </summary>
    public class FlightBookingDetails
    {
        private string _FlightBookingID;
        public string FlightBookingID { get { return this._FlightBookingID; } set { this._FlightBookingID = value; } }

        /// <summary>
        /// TotalHours is text, so a value such as "2.5" or "2:30" passes through exactly as given;
        /// nothing here converts or checks it.
        /// </summary>
        private string _TotalHours;
        public string TotalHours { get { return this._TotalHours; } set { this._TotalHours = value; } }

        private string _PNR;
        public string PNR { get { return this._PNR; } set { this._PNR = value; } }

        private string _Airline;
        public string Airline { get { return this._Airline; } set { this._Airline = value; } }

        private string _FlightNo;
        public string FlightNo { get { return this._FlightNo; } set { this._FlightNo = value; } }

        private string _FromShortName;
        public string FromShortName { get { return this._FromShortName; } set { this._FromShortName = value; } }

        private string _ToShortName;
        public string ToShortName { get { return this._ToShortName; } set { this._ToShortName = value; } }

        private string _FromLocation;
        public string FromLocation { get { return this._FromLocation; } set { this._FromLocation = value; } }

        private string _ToLocation;
        public string ToLocation { get { return this._ToLocation; } set { this._ToLocation = value; } }

        /// <summary>
        /// Departure and arrival each split the date from the time, so an overnight flight shows a
        /// later arrival date only if whoever fills the row sets one.
        /// </summary>
        private string _FlightDeptDate;
        public string FlightDeptDate { get { return this._FlightDeptDate; } set { this._FlightDeptDate = value; } }

        private string _FlightDeptTime;
        public string FlightDeptTime { get { return this._FlightDeptTime; } set { this._FlightDeptTime = value; } }

        private string _FlightArrvDate;
        public string FlightArrvDate { get { return this._FlightArrvDate; } set { this._FlightArrvDate = value; } }

        private string _FlightArrvTime;
        public string FlightArrvTime { get { return this._FlightArrvTime; } set { this._FlightArrvTime = value; } }

        private string _ClassName;
        public string ClassName { get { return this._ClassName; } set { this._ClassName = value; } }

        private string _DeptAirportName;
        public string DeptAirportName { get { return this._DeptAirportName; } set { this._DeptAirportName = value; } }

        private string _ArravAirportName;
        public string ArravAirportName { get { return this._ArravAirportName; } set { this._ArravAirportName = value; } }

        private string _DeptGateNo;
        public string DeptGateNo { get { return this._DeptGateNo; } set { this._DeptGateNo = value; } }

        private string _ArrvGateNo;
        public string ArrvGateNo { get { return this._ArrvGateNo; } set { this._ArrvGateNo = value; } }

        /// <summary>
        /// Ticket and seat numbers are free text, so values like "12A" need no conversion.
        /// </summary>
        private string _TicketNo;
        public string TicketNo { get { return this._TicketNo; } set { this._TicketNo = value; } }

        private string _SeatNo;
        public string SeatNo { get { return this._SeatNo; } set { this._SeatNo = value; } }

        private string _Image;
        public string Image { get { return this._Image; } set { this._Image = value; } }

        private string _Terminal;
        public string Terminal { get { return this._Terminal; } set { this._Terminal = value; } }
    }

    /// <summary>
    /// Same two members as HotelBookingRequest, but kept as a separate type, so changing one
    /// request contract does not alter the other.
    /// </summary>
    [DataContract]
    public class FlightBookingRequest
    {
        private string _TourBookingID;
        [DataMember]
        public string TourBookingID { get { return this._TourBookingID; } set { this._TourBookingID = value; } }

        private string _UserID;
        [DataMember]
        public string UserID { get { return this._UserID; } set { this._UserID = value; } }
    }
    /// <summary>
    /// Envelope for the flight booking list; its rows are FlightBooking items, not the detailed
    /// FlightBookingDetails.
    /// </summary>
    [DataContract]
    public class FlightBookingContract
    {
        private int _status;
        [DataMember]
        public int status { get { return this._status; } set { this._status = value; } }

        private string _message;
        [DataMember]
        public string message { get { return this._message; } set { this._message = value; } }

        /// <summary>
        /// Initialized empty, so a search with no matches returns an empty list rather than null.
        /// </summary>
        [DataMember]
        public List<FlightBooking> data = new List<FlightBooking>();


    }
    /// <summary>
    /// Flight row for the booking list: the detailed fields minus TotalHours and Terminal, plus
    /// CustomerName.
    /// </summary>
    public class FlightBooking
    {
        private string _FlightBookingID;
        public string FlightBookingID { get { return this._FlightBookingID; } set { this._FlightBookingID = value; } }

        private string _CustomerName;
        public string CustomerName { get { return this._CustomerName; } set { this._CustomerName = value; } }

        private string _PNR;
        public string PNR { get { return this._PNR; } set { this._PNR = value; } }

        private string _Airline;
        public string Airline { get { return this._Airline; } set { this._Airline = value; } }

        private string _FlightNo;
        public string FlightNo { get { return this._FlightNo; } set { this._FlightNo = value; } }

        private string _FromShortName;
        public string FromShortName { get { return this._FromShortName; } set { this._FromShortName = value; } }

        private string _ToShortName;
        public string ToShortName { get { return this._ToShortName; } set { this._ToShortName = value; } }

        private string _FromLocation;
        public string FromLocation { get { return this._FromLocation; } set { this._FromLocation = value; } }

        private string _ToLocation;
        public string ToLocation { get { return this._ToLocation; } set { this._ToLocation = value; } }

        private string _FlightDeptDate;
        public string FlightDeptDate { get { return this._FlightDeptDate; } set { this._FlightDeptDate = value; } }

        private string _FlightDeptTime;
        public string FlightDeptTime { get { return this._FlightDeptTime; } set { this._FlightDeptTime = value; } }

        private string _FlightArrvDate;
        public string FlightArrvDate { get { return this._FlightArrvDate; } set { this._FlightArrvDate = value; } }

        private string _FlightArrvTime;
        public string FlightArrvTime { get { return this._FlightArrvTime; } set { this._FlightArrvTime = value; } }

        private string _ClassName;
        public string ClassName { get { return this._ClassName; } set { this._ClassName = value; } }

        private string _DeptAirportName;
        public string DeptAirportName { get { return this._DeptAirportName; } set { this._DeptAirportName = value; } }

        private string _ArravAirportName;
        public string ArravAirportName { get { return this._ArravAirportName; } set { this._ArravAirportName = value; } }

        private string _DeptGateNo;
        public string DeptGateNo { get { return this._DeptGateNo; } set { this._DeptGateNo = value; } }

        private string _ArrvGateNo;
        public string ArrvGateNo { get { return this._ArrvGateNo; } set { this._ArrvGateNo = value; } }

        private string _TicketNo;
        public string TicketNo { get { return this._TicketNo; } set { this._TicketNo = value; } }

        private string _SeatNo;
        public string SeatNo { get { return this._SeatNo; } set { this._SeatNo = value; } }

        private string _Image;
        public string Image { get { return this._Image; } set { this._Image = value; } }
    }
    #endregion Get Flight Booking Contract


    #region Available Date Contract
    /// <summary>
    /// Envelope for available dates, with the same status and message pattern as the booking
    /// envelopes; its rows are MonthYeardata items.
    /// </summary>
    [DataContract]
    public class AvailableDateContract
    {
        private int _status;
        [DataMember]
        public int status { get { return this._status; } set { this._status = value; } }

        private string _message;
        [DataMember]
        public string message { get { return this._message; } set { this._message = value; } }

        /// <summary>
        /// Starts empty, so a period with no available dates still serializes as an empty list.
        /// </summary>
        [DataMember]
        public List<MonthYeardata> data = new List<MonthYeardata>();
    }
    #endregion Available Date Contract
}
