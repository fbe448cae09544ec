/*
 * Holds one flight booking entry as a plain set of read/write properties, each backed by a private
 * field. No setter checks, converts or links values. Any property can be set in any order and any
 * number of times, and each getter returns whatever was last stored. Unset strings stay null and
 * unset ints stay 0.
 */
using System.Data.SqlClient;
using System.ServiceModel;
using System.Web;

namespace CyroVik
{
    /// <summary>
    /// The class has no serialization attributes. A serializer that works from public read/write
    /// properties therefore picks up all twenty-six of them.
    /// </summary>
    public class FlightBookingEntryList
    {
        /// <summary>
        /// The four int keys default to 0 until set, so an ID that was never set cannot be told
        /// apart from a stored 0.
        /// </summary>
        private int _id;
        private int _userId;
        private int _bookingId;
        private int _classId;
        /// <summary>
        /// ClassName is stored separately from ClassID. Setting one never updates the other, so
        /// they can disagree unless the caller sets both.
        /// </summary>
        private string _className;
        private string _airline;
        private string _pnr;
        private string _flightNo;
        private string _fromShortName;
        private string _toShortName;
        private string _fromLocation;
        private string _toLocation;
        /// <summary>
        /// Departure and arrival dates and times are four separate unparsed strings. Their format
        /// is whatever the caller stores, and comparing them compares text rather than time. For
        /// example, "9:00" sorts after "10:00".
        /// </summary>
        private string _flightDeptDate;
        private string _flightArrvDate;
        private string _flightDeptTime;
        private string _flightArrvTime;
        private string _terminal;
        private string _deptAirportName;
        private string _arravAirportName;
        private string _deptGateNo;
        private string _arrvGateNo;
        private string _ticketNo;
        private string _seatNo;
        private string _remarks;
        private string  _image;
        /// <summary>
        /// IsActive is an int rather than a bool, so nothing here limits it to 0 or 1, and any int
        /// is stored as given.
        /// </summary>
        private int _isActive;  

        // setting the property values

        public int ID
        {
            get { return _id; }
            set { _id = value; }
        }

        public int UserID
        {
            get { return _userId; }
            set { _userId = value; }
        }

        public int BookingID
        {
            get { return _bookingId; }
            set { _bookingId = value; }
        }

        public int ClassID
        {
            get { return _classId; }
            set { _classId = value; }
        }
         public string ClassName
        {
            get { return _className; }
            set { _className = value; }
        }

        public string Airline
        {
            get { return _airline; }
            set { _airline = value; }
        }

        public string PNR
        {
            get { return _pnr; }
            set { _pnr = value; }
        }

        public string FlightNo
        {
            get { return _flightNo; }
            set { _flightNo = value; }
        }
        public string FromShortName
        {
            get { return _fromShortName; }
            set { _fromShortName = value; }
        }
        public string ToShortName
        {
            get { return _toShortName; }
            set { _toShortName = value; }
        }
         public string FromLocation
        {
            get { return _fromLocation; }
            set { _fromLocation = value; }
        }
        public string ToLocation
        {
            get { return _toLocation; }
            set { _toLocation = value; }
        }
        public string FlightDeptDate
        {
            get { return _flightDeptDate; }
            set { _flightDeptDate = value; }
        }
        public string FlightArrvDate
        {
            get { return _flightArrvDate; }
            set { _flightArrvDate = value; }
        }
         public string FlightDeptTime
        {
            get { return _flightDeptTime; }
            set { _flightDeptTime = value; }
        }
        public string FlightArrvTime
        {
            get { return _flightArrvTime; }
            set { _flightArrvTime = value; }
        }
        public string Terminal
        {
            get { return _terminal; }
            set { _terminal = value; }
        }
        public string DeptAirportName
        {
            get { return _deptAirportName; }
            set { _deptAirportName = value; }
        }
         public string ArravAirportName
        {
            get { return _arravAirportName; }
            set { _arravAirportName = value; }
        }
        public string DeptGateNo
        {
            get { return _deptGateNo; }
            set { _deptGateNo = value; }
        }
        public string ArrvGateNo
        {
            get { return _arrvGateNo; }
            set { _arrvGateNo = value; }
        }
        public string TicketNo
        {
            get { return _ticketNo; }
            set { _ticketNo = value; }
        }
        public string SeatNo
        {
            get { return _seatNo; }
            set { _seatNo = value; }
        }
        public string Remarks
        {
            get { return _remarks; }
            set { _remarks = value; }
        }
        /// <summary>
        /// Image is a plain string with no length limit or format check.
        /// </summary>
        public string Image
        {
            get { return _image; }
            set { _image = value; }
        }
        public int IsActive
        {
            get { return _isActive; }
            set { _isActive = value; }
        }
    }
}
