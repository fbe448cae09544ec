/*
 * Defines the wire shapes for FAQ and booking calls. Request classes carry one record's fields
 * plus an OperationType string and an IsActive integer. Contract classes wrap a reply as a status
 * code, a message and a data list of row objects. Every property is a plain get and set over a
 * private backing field, with no validation, conversion or shared state, so whatever a caller or a
 * deserializer supplies is kept as given. The request and contract classes opt in with
 * DataContract and DataMember. The row classes carry no attributes and are serialized by inferred
 * rules as the element type of those lists.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace CyroVik
{
    #region Setting 

    /// <summary>
    /// No Name or Namespace is given, so the wire names come from the class name, the property
    /// names and the CyroVik CLR namespace. Renaming any of them, or moving the class to another
    /// namespace, changes the contract that existing callers rely on. Members without an Order
    /// value are written in alphabetical order, so their position in the source does not matter.
    /// </summary>
    [DataContract]
    public class DestinationFAQRequest
    {
        string _ID;
        int _DestinationID;
        /// <summary>
        /// The explicit zero matches the int default, so a new instance starts at 0 either way. On
        /// deserialization the data contract serializer does not run field initializers, and an
        /// OrderNo absent from the payload is also left at 0.
        /// </summary>
        int _OrderNo = 0;
        string _Question;
        string _Answer;
        string _OperationType;
        int _IsActive = 0;

        /// <summary>
        /// ID is a string here but an int in DestinationFAQList, so echoing a row's ID back in a
        /// request needs a conversion such as ToString. An ID missing from the payload arrives as
        /// null.
        /// </summary>
        [DataMember]
        public string ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        [DataMember]
        public int DestinationID
        {
            get { return _DestinationID; }
            set { _DestinationID = value; }
        }
        /// <summary>
        /// OrderNo is an int on the request side and a string in DestinationFAQList. A non-numeric
        /// value for this member in the payload makes deserialization fail rather than being kept
        /// as text.
        /// </summary>
        [DataMember]
        public int OrderNo
        {
            get { return _OrderNo; }
            set { _OrderNo = value; }
        }
        [DataMember]
        public string Question
        {
            get { return _Question; }
            set { _Question = value; }
        }
        [DataMember]
        public string Answer
        {
            get { return _Answer; }
            set { _Answer = value; }
        }
        /// <summary>
        /// The string is stored as sent. No member here checks it against a set of allowed values,
        /// and it is null when the payload omits it.
        /// </summary>
        [DataMember]
        public string OperationType
        {
            get { return _OperationType; }
            set { _OperationType = value; }
        }
        /// <summary>
        /// IsActive travels as an integer, not a bool. Nothing here limits it to 0 or 1, so any int
        /// value is accepted and passed on unchanged.
        /// </summary>
        [DataMember]
        public int IsActive
        {
            get { return _IsActive; }
            set { _IsActive = value; }
        }
    }

    /// <summary>
    /// Reply envelope for destination FAQ calls: status and message describe the outcome and data
    /// carries the rows. With no Order values the members are sorted ordinally by name, so they
    /// appear on the wire as data, message, status.
    /// </summary>
    [DataContract]
    public class DestinationFAQContract
    {
        int _status;
        string _message;

        [DataMember]
        public int status
        {
            get { return _status; }
            set { _status = value; }
        }
        [DataMember]
        public string message
        {
            get { return _message; }
            set { _message = value; }
        }
        /// <summary>
        /// This is a public field rather than a property, but DataMember applies to fields the same
        /// way. The initializer gives a new instance an empty list so rows can be added at once.
        /// Deserialization skips initializers, so after a payload without data this field is null
        /// rather than empty.
        /// </summary>
        [DataMember]
        public List<DestinationFAQList> data = new List<DestinationFAQList>();
    }

    /// <summary>
    /// Row type for DestinationFAQContract.data. Having no DataContract attribute, it is serialized
    /// by inferred rules that take every public read/write property. All six properties below
    /// therefore travel on the wire, and any public property added later joins them without an
    /// attribute.
    /// </summary>
    public class DestinationFAQList
    {
        int _ID;
        string _Question;
        string _Answer;
        /// <summary>
        /// OrderNo is text here, so sorting rows by it compares strings: under an ordinal
        /// comparison "10" sorts before "9".
        /// </summary>
        string _OrderNo;
        int _DestinationID;
        int _IsActive;

        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        public string Question
        {
            get { return _Question; }
            set { _Question = value; }
        }
        public string Answer
        {
            get { return _Answer; }
            set { _Answer = value; }
        }
        public string OrderNo
        {
            get { return _OrderNo; }
            set { _OrderNo = value; }
        }
        public int DestinationID
        {
            get { return _DestinationID; }
            set { _DestinationID = value; }
        }
        public int IsActive
        {
            get { return _IsActive; }
            set { _IsActive = value; }
        }
    }

    /// <summary>
    /// Request that links an FAQ to a package. Both identifiers, PackageID and FAQID, are strings,
    /// so callers send them as text even though PackageFAQContract and PackageFAQList hold
    /// PackageID as an int.
    /// </summary>
    [DataContract]
    public class PackageFAQRequest
    {
        string _ID;
        string _PackageID;
        string _FAQID;
        string _OperationType;
        /// <summary>
        /// Same zero default as in DestinationFAQRequest; deserialization also leaves it at 0 when
        /// the member is absent.
        /// </summary>
        int _IsActive = 0;

        [DataMember]
        public string ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        [DataMember]
        public string PackageID
        {
            get { return _PackageID; }
            set { _PackageID = value; }
        }
        [DataMember]
        public string FAQID
        {
            get { return _FAQID; }
            set { _FAQID = value; }
        }
        [DataMember]
        public string OperationType
        {
            get { return _OperationType; }
            set { _OperationType = value; }
        }
        [DataMember]
        public int IsActive
        {
            get { return _IsActive; }
            set { _IsActive = value; }
        }
    }

    /// <summary>
    /// Reply envelope that adds a single PackageID beside status and message. Under ordinal
    /// ordering the uppercase P sorts before lowercase letters, so the members appear as PackageID,
    /// data, message, status.
    /// </summary>
    [DataContract]
    public class PackageFAQContract
    {
        int _status;
        string _message;
        int _PackageID;
        [DataMember]
        public int status
        {
            get { return _status; }
            set { _status = value; }
        }
        [DataMember]
        public string message
        {
            get { return _message; }
            set { _message = value; }
        }
        /// <summary>
        /// This top-level PackageID is set independently of the PackageID on each row in data;
        /// nothing here ties the two together.
        /// </summary>
        [DataMember]
        public int PackageID
        {
            get { return _PackageID; }
            set { _PackageID = value; }
        }
        /// <summary>
        /// Starts empty on construction but is null after deserializing a payload that omits data,
        /// since initializers are skipped.
        /// </summary>
        [DataMember]
        public List<PackageFAQList> data = new List<PackageFAQList>();
    }

    /// <summary>
    /// Row type for PackageFAQContract.data, serialized by inferred rules like DestinationFAQList.
    /// It carries Question and Answer text and a string OrderNo, but has no FAQID or IsActive
    /// member.
    /// </summary>
    public class PackageFAQList
    {
        int _ID;
        int _PackageID;
        string _Question;
        string _Answer;
        string _OrderNo;

        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        public int PackageID
        {
            get { return _PackageID; }
            set { _PackageID = value; }
        }
        public string Question
        {
            get { return _Question; }
            set { _Question = value; }
        }
        public string Answer
        {
            get { return _Answer; }
            set { _Answer = value; }
        }
        public string OrderNo
        {
            get { return _OrderNo; }
            set { _OrderNo = value; }
        }
    }
    #endregion


    #region Activities 

    /// <summary>
    /// Request carrying one hotel stay within a booking, identified by BookingID and HotelID, with
    /// the same OperationType string and IsActive integer used by the other requests. None of its
    /// members is marked IsRequired, so absent ints arrive as 0 and absent strings as null.
    /// </summary>
    [DataContract]
    public class HotelBookingEntryRequest
    {
        int _ID;
        int _UserID;
        int _BookingID;
        int _HotelID;
        /// <summary>
        /// Check-in and check-out dates are plain strings, so no date format is enforced here;
        /// whatever text the caller sends reaches the consumer unparsed.
        /// </summary>
        string _CheckInDate;
        string _CheckOutDate;
        /// <summary>
        /// Nights is sent as its own value, and no code here computes it from CheckInDate and
        /// CheckOutDate. For a check-in on the 1st and a check-out on the 4th, the caller supplies
        /// 3 itself.
        /// </summary>
        int _Nights;
        int _RoomTypeID;
        /// <summary>
        /// ExtraBed is an int in the request but a string in HotelBookingEntryList, so a value read
        /// from a row needs parsing before it can be sent back here.
        /// </summary>
        int _ExtraBed;
        /// <summary>
        /// The request names this member Notes while the row type uses Note. Because the wire names
        /// differ, a payload built from a row must carry the text under Notes.
        /// </summary>
        string _Notes;
        string _HotelBookingNo;
        int _IsActive;
        string _OperationType;

        [DataMember]
        public int ID
        {
            get
            {
                return _ID;
            }
            set
            {
                _ID = value;
            }
        }
        /// <summary>
        /// UserID here and UserId in HotelBookingEntryList are distinct wire names, because data
        /// contract member names are case-sensitive.
        /// </summary>
        [DataMember]
        public int UserID
        {
            get
            {
                return _UserID;
            }
            set
            {
                _UserID = value;
            }

        }
        [DataMember]
        public int BookingID
        {
            get
            {
                return _BookingID;
            }
            set
            {
                _BookingID = value;
            }
        }
        [DataMember]
        public int HotelID
        {
            get
            {
                return _HotelID;
            }
            set
            {
                _HotelID = value;
            }
        }

        [DataMember]
        public string CheckInDate
        {
            get
            {
                return _CheckInDate;
            }
            set
            {
                _CheckInDate = value;
            }
        }
        [DataMember]
        public string CheckOutDate
        {
            get
            {
                return _CheckOutDate;
            }
            set
            {
                _CheckOutDate = value;
            }
        }
        [DataMember]
        public int Nights
        {
            get
            {
                return _Nights;
            }
            set
            {
                _Nights = value;
            }
        }
        [DataMember]
        public int RoomTypeID
        {
            get
            {
                return _RoomTypeID;
            }
            set
            {
                _RoomTypeID = value;
            }
        }
        [DataMember]
        public int ExtraBed
        {
            get
            {
                return _ExtraBed;
            }
            set
            {
                _ExtraBed = value;
            }
        }
        [DataMember]
        public string Notes
        {
            get
            {
                return _Notes;
            }
            set
            {
                _Notes = value;
            }
        }
        [DataMember]
        public string HotelBookingNo
        {
            get
            {
                return _HotelBookingNo;
            }
            set
            {
                _HotelBookingNo = value;
            }
        }
        [DataMember]
        public int IsActive
        {
            get
            {
                return _IsActive;
            }
            set
            {
                _IsActive = value;
            }
        }
        [DataMember]
        public string OperationType
        {
            get
            {
                return _OperationType;
            }
            set
            {
                _OperationType = value;
            }
        }
    }

    /// <summary>
    /// Reply envelope for hotel booking calls, with the same status, message and data layout as the
    /// FAQ contracts.
    /// </summary>
    [DataContract]
    public class HotelBookingEntryContract
    {
        int _status;
        string _message;
        [DataMember]
        public int status
        {
            get
            {
                return _status;
            }
            set
            {
                _status = value;
            }
        }
        [DataMember]
        public string message
        {
            get
            {
                return _message;
            }
            set
            {
                _message = value;
            }
        }
        /// <summary>
        /// Initialized for new instances only; a deserialized reply without data holds null here.
        /// </summary>
        [DataMember]
        public List<HotelBookingEntryList> data = new List<HotelBookingEntryList>();
    }

    /// <summary>
    /// Row type for HotelBookingEntryContract.data, serialized by inferred rules. It carries
    /// display members the request lacks, such as HotelName, Star, Image and separate check-in and
    /// check-out times. It also stores Star and ExtraBed as strings.
    /// </summary>
    public class HotelBookingEntryList
    {
        int _ID;
        int _HotelID;
        string _HotelName;
        int _UserId;
        int _BookingID;
        string _Star;
        string _CheckInDate;
        /// <summary>
        /// Times are kept apart from the dates as separate strings, so a consumer that needs one
        /// combined value joins CheckInDate and CheckInTime itself.
        /// </summary>
        string _CheckInTime;
        string _CheckOutDate;
        string _CheckOutTime;
        int _Nights;
        int _RoomTypeID;
        string _ExtraBed;
        string _Note;
        string _Image;
        string _HotelBookingNo;
        int _IsActive;

        public int ID
        {
            get
            {
                return _ID;
            }
            set
            {
                _ID = value;
            }
        }

        public int HotelID
        {
            get
            {
                return _HotelID;
            }
            set
            {
                _HotelID = value;
            }
        }

        public string HotelName
        {
            get
            {
                return _HotelName;
            }
            set
            {
                _HotelName = value;
            }
        }

        public int UserId
        {
            get
            {
                return _UserId;
            }
            set
            {
                _UserId = value;
            }
        }

        public int BookingID
        {
            get
            {
                return _BookingID;
            }
            set
            {
                _BookingID = value;
            }
        }

        public string Star
        {
            get
            {
                return _Star;
            }
            set
            {
                _Star = value;
            }
        }

        public string CheckInDate
        {
            get
            {
                return _CheckInDate;
            }
            set
            {
                _CheckInDate = value;
            }
        }

        public string CheckInTime
        {
            get
            {
                return _CheckInTime;
            }
            set
            {
                _CheckInTime = value;
            }
        }

        public string CheckOutDate
        {
            get
            {
                return _CheckOutDate;
            }
            set
            {
                _CheckOutDate = value;
            }
        }

        public string CheckOutTime
        {
            get
            {
                return _CheckOutTime;
            }
            set
            {
                _CheckOutTime = value;
            }
        }

        public int Nights
        {
            get
            {
                return _Nights;
            }
            set
            {
                _Nights = value;
            }
        }

        public int RoomTypeID
        {
            get
            {
                return _RoomTypeID;
            }
            set
            {
                _RoomTypeID = value;
            }
        }

        public string ExtraBed
        {
            get
            {
                return _ExtraBed;
            }
            set
            {
                _ExtraBed = value;
            }
        }

        public string Note
        {
            get
            {
                return _Note;
            }
            set
            {
                _Note = value;
            }
        }

        public string Image
        {
            get
            {
                return _Image;
            }
            set
            {
                _Image = value;
            }
        }

        public string HotelBookingNo
        {
            get
            {
                return _HotelBookingNo;
            }
            set
            {
                _HotelBookingNo = value;
            }
        }
        public int IsActive
        {
            get
            {
                return _IsActive;
            }
            set
            {
                _IsActive = value;
            }
        }
    }

    /// <summary>
    /// Request carrying one flight segment of a booking. It holds carrier and flight identifiers,
    /// origin and destination in short and long form, departure and arrival times, gates, ticket
    /// and seat, plus the shared IsActive and OperationType members. Every text member, the two
    /// date-times included, is a free string with no format check.
    /// </summary>
    [DataContract]
    public class FlightBookingEntryRequest
    {
        int _ID;
        int _UserID;
        int _BookingID;
        int _ClassID;
        string _Airline;
        string _PNR;
        string _FlightNo;
        string _FromShortName;
        string _ToShortName;
        string _FromLocation;
        string _ToLocation;
        /// <summary>
        /// Departure and arrival date-times are strings, so parsing and time-zone handling are left
        /// to the consumer. Nothing here checks that arrival follows departure.
        /// </summary>
        string _FlightDeptDatetime;
        string _FlightArrvDatetime;
        /// <summary>
        /// One Terminal member serves the whole segment, while departure and arrival gates have
        /// separate members.
        /// </summary>
        string _Terminal;
        string _DeptAirportName;
        /// <summary>
        /// The wire name is ArravAirportName exactly as spelled; a payload using any other spelling
        /// leaves this member null.
        /// </summary>
        string _ArravAirportName;
        string _DeptGateNo;
        string _ArrvGateNo;
        string _TicketNo;
        string _SeatNo;
        string _Remarks;
        int _IsActive;
        string _OperationType;

        [DataMember]
        public int ID
        {
            get
            {
                return _ID;
            }
            set
            {
                _ID = value;
            }
        }
        [DataMember]
        public int UserID
        {
            get
            {
                return _UserID;
            }
            set
            {
                _UserID = value;
            }
        }
        [DataMember]
        public int BookingID
        {
            get
            {
                return _BookingID;
            }
            set
            {
                _BookingID = value;
            }
        }
        [DataMember]
        public int ClassID
        {
            get
            {
                return _ClassID;
            }
            set
            {
                _ClassID = value;
            }
        }
        [DataMember]
        public string Airline
        {
            get
            {
                return _Airline;
            }
            set
            {
                _Airline = value;
            }
        }
        [DataMember]
        public string PNR
        {
            get
            {
                return _PNR;
            }
            set
            {
                _PNR = value;
            }
        }
        [DataMember]
        public string FlightNo
        {
            get
            {
                return _FlightNo;
            }
            set
            {
                _FlightNo = value;
            }
        }
        [DataMember]
        public string FromShortName
        {
            get
            {
                return _FromShortName;
            }
            set
            {
                _FromShortName = value;
            }
        }
        [DataMember]
        public string ToShortName
        {
            get
            {
                return _ToShortName;
            }
            set
            {
                _ToShortName = value;
            }
        }
        [DataMember]
        public string FromLocation
        {
            get
            {
                return _FromLocation;
            }
            set
            {
                _FromLocation = value;
            }
        }
        [DataMember]
        public string ToLocation
        {
            get
            {
                return _ToLocation;
            }
            set
            {
                _ToLocation = value;
            }
        }
        [DataMember]
        public string FlightDeptDatetime
        {
            get
            {
                return _FlightDeptDatetime;
            }
            set
            {
                _FlightDeptDatetime = value;
            }
        }
        [DataMember]
        public string FlightArrvDatetime
        {
            get
            {
                return _FlightArrvDatetime;
            }
            set
            {
                _FlightArrvDatetime = value;
            }
        }
        [DataMember]
        public string Terminal
        {
            get
            {
                return _Terminal;
            }
            set
            {
                _Terminal = value;
            }
        }
        [DataMember]
        public string DeptAirportName
        {
            get
            {
                return _DeptAirportName;
            }
            set
            {
                _DeptAirportName = value;
            }
        }
        [DataMember]
        public string ArravAirportName
        {
            get
            {
                return _ArravAirportName;
            }
            set
            {
                _ArravAirportName = value;
            }
        }
        [DataMember]
        public string DeptGateNo
        {
            get
            {
                return _DeptGateNo;
            }
            set
            {
                _DeptGateNo = value;
            }
        }
        [DataMember]
        public string ArrvGateNo
        {
            get
            {
                return _ArrvGateNo;
            }
            set
            {
                _ArrvGateNo = value;
            }
        }
        [DataMember]
        public string TicketNo
        {
            get
            {
                return _TicketNo;
            }
            set
            {
                _TicketNo = value;
            }
        }
        [DataMember]
        public string SeatNo
        {
            get
            {
                return _SeatNo;
            }
            set
            {
                _SeatNo = value;
            }
        }
        [DataMember]
        public string Remarks
        {
            get
            {
                return _Remarks;
            }
            set
            {
                _Remarks = value;
            }
        }
        [DataMember]
        public int IsActive
        {
            get
            {
                return _IsActive;
            }
            set
            {
                _IsActive = value;
            }
        }
        /// <summary>
        /// Same OperationType string as the other requests, stored as given with no allowed-value
        /// check.
        /// </summary>
        [DataMember]
        public string OperationType
        {
            get { return _OperationType; }
            set { _OperationType = value; }
        }
    }

    /// <summary>
    /// Reply envelope for flight booking calls, with the same status, message and data members as
    /// the hotel envelope.
    /// </summary>
    [DataContract]
    public class FlightBookingEntryContract
    {
        int _status;
        string _message;
        [DataMember]
        public int status
        {
            get
            {
                return _status;
            }
            set
            {
                _status = value;
            }
        }
        [DataMember]
        public string message
        {
            get
            {
                return _message;
            }
            set
            {
                _message = value;
            }
        }
        /// <summary>
        /// As with the other envelopes, the list is empty on construction and null after
        /// deserializing a payload that omits data, so code reading a reply checks for null before
        /// iterating.
        /// </summary>
        [DataMember]
        public List<FlightBookingEntryList> data = new List<FlightBookingEntryList>();
    }

    #endregion
}
