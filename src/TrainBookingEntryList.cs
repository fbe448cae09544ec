/*
 * Defines the data shapes for train and car booking entries exchanged through the data contract
 * serializer. The request types carry one entry plus an OperationType string. The response
 * contracts pair an int status and a string message with a list of entry rows in data. Every
 * property only stores and returns its backing field, with no validation or conversion. A
 * request's fields come from the caller or the payload, while a response's rows are whatever items
 * are added to data.
 */
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Web;

namespace CyroVik
{
    /// <summary>
    /// The data contract serializer includes only members marked [DataMember], and every property
    /// here carries one. A new property added without the attribute is left out of the serialized
    /// form.
    /// </summary>
    [DataContract]
    public class TrainBookingEntryRequest
    {
        private int _id;
        private int _userId;
        private int _bookingId;
        private string _pnrNo;
        private string _trainNo;
        private string _trainName;
        /// <summary>
        /// Departure and arrival are each one combined string here, while TrainBookingEntryList
        /// splits them into separate date and time strings. Nothing in these types converts between
        /// the two forms.
        /// </summary>
        private string _depDateTime;
        private string _arrDateTime;
        private string _class;
        private string _fromShortCode;
        private string _toShortCode;
        private string _fromLocation;
        private string _toLocation;             
        private string _seatNo;
        private string _stationName;
        private string _toStationName;        
        private string _remarks;
        /// <summary>
        /// Because the serializer does not run constructors when deserializing, a payload that
        /// omits IsActive leaves it at 0. A payload that omits any string member leaves it null.
        /// </summary>
        private int _isActive;
        /// <summary>
        /// OperationType is free-form text. Nothing in this type restricts which values it may
        /// hold.
        /// </summary>
        private string _operationType;

        // setting the property values
        [DataMember]
        public int ID
        {
            // With no Name set on [DataMember], each member is serialized under its C# name.
            // Renaming a property here therefore changes the name that senders and receivers must
            // use.
            get { return _id; }
            set { _id = value; }
        }
        [DataMember]
        public int UserID
        {
            get { return _userId; }
            set { _userId = value; }
        }
        [DataMember]
        public int BookingID
        {
            get { return _bookingId; }
            set { _bookingId = value; }
        }
        [DataMember]
        public string PNRNo
        {
            get { return _pnrNo; }
            set { _pnrNo = value; }
        }
        [DataMember]
        public string TrainNo
        {
            get { return _trainNo; }
            set { _trainNo = value; }
        }
        [DataMember]
        public string TrainName
        {
            get { return _trainName; }
            set { _trainName = value; }
        }
        [DataMember]
        public string DepDateTime
        {
            get { return _depDateTime; } 
            set { _depDateTime = value; }
        }
        [DataMember]
        public string ArrDateTime
        {
            get { return _arrDateTime; }
            set { _arrDateTime = value; }
        }
        [DataMember]
        public string Class
        {
            get { return _class; }
            set { _class = value; }
        }
        [DataMember]
        public string FromShortCode
        {
            get { return _fromShortCode; }
            set { _fromShortCode = value; }
        }
        [DataMember]
        public string ToShortCode
        {
            get { return _toShortCode; }
            set { _toShortCode = value; }
        }
        [DataMember]
        public string FromLocation
        {
            get { return _fromLocation; }
            set { _fromLocation = value; }
        }
        [DataMember]
        public string ToLocation
        {
            get { return _toLocation; }
            set { _toLocation = value; }
        }       
        [DataMember]
        public string SeatNo
        {
            get { return _seatNo; }
            set { _seatNo = value; }
        }
         [DataMember]
         public string StationName
          {
            get { return _stationName ; }
            set { _stationName  = value; }
         }
         [DataMember]
         public string ToStationName
         {
             get { return _toStationName; }
             set { _toStationName = value; }
         }          
        [DataMember]
        public string Remarks
        {
            get { return _remarks; }
            set { _remarks = value; }
        }
        [DataMember]
        public int IsActive
        {
            get { return _isActive; }
            set { _isActive = value; }
        }
        [DataMember]
        public string OperationType
        {
            get { return _operationType; }
            set { _operationType = value; }
        }       
    }

    /// <summary>
    /// The lower-case status and message properties are serialized under exactly those names.
    /// </summary>
    [DataContract]
    public class TrainBookingEntryContract
    {
        /// <summary>
        /// Status has no fixed set of values in this type and is 0 until set.
        /// </summary>
        private int _status;
        private string _message;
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
        /// Data is a public field rather than a property, and [DataMember] applies to fields too,
        /// so it is serialized. A newly constructed contract starts with an empty list.
        /// Deserialization skips the field initializer, so data is null after reading a payload
        /// that omits it.
        /// </summary>
        [DataMember]
        public List<TrainBookingEntryList> data = new List<TrainBookingEntryList>();
    }
    /// <summary>
    /// This type has no [DataContract]. When it is serialized as an item of data, the serializer
    /// falls back to all public read/write members, so Image and every other property here is
    /// included.
    /// </summary>
    public class TrainBookingEntryList
    {
        private int _id;
        private int _userId;
        private int _bookingId;
        private string _pnrNo;
        private string _trainNo;
        private string _trainName;
        /// <summary>
        /// The dates and times are kept as given. An arrival date earlier than the departure date,
        /// or an empty time, is stored without complaint.
        /// </summary>
        private string _deptDate;
        private string _arrvDate;
        private string _deptTime;
        private string _arrvTime;
        private string _class;
        private string _fromShortCode;
        private string _toShortCode;
        private string _fromLocation;
        private string _toLocation;      
        private string _seatNo;
        private string _stationName;
        private string _toStationName;
        /// <summary>
        /// Image exists on this row type but not on TrainBookingEntryRequest, so a request cannot
        /// carry an image value.
        /// </summary>
        private string _image;
        private string _remarks;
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

        public string PNRNo
        {
            get { return _pnrNo; }
            set { _pnrNo = value; }
        }

        public string TrainNo
        {
            get { return _trainNo; }
            set { _trainNo = value; }
        }
        public string TrainName
        {
            get { return _trainName; }
            set { _trainName = value; }
        }
        public string DeptDate
        {
            get { return _deptDate; }
            set { _deptDate = value; }
        }
        public string ArrvDate
        {
            get { return _arrvDate; }
            set { _arrvDate = value; }
        }
         public string DeptTime
        {
            get { return _deptTime; }
            set { _deptTime = value; }
        }
        public string ArrvTime
        {
            get { return _arrvTime; }
            set { _arrvTime = value; }
        }
       
        public string Class
        {
            get { return _class; }
            set { _class = value; }
        }
        public string FromShortCode
        {
            get { return _fromShortCode; }
            set { _fromShortCode = value; }
        }
        public string ToShortCode
        {
            get { return _toShortCode; }
            set { _toShortCode = value; }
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
        public string SeatNo
        {
            get { return _seatNo; }
            set { _seatNo = value; }
        }
         public string StationName
        {
            get { return _stationName; }
            set { _stationName = value; }
        }
         public string ToStationName
        {
            get { return _toStationName; }
            set { _toStationName = value; }
        }
        public string Image
         {
            get { return _image; }
            set { _image = value; }
          }
        public string Remarks
        {
            get { return _remarks; }
            set { _remarks = value; }
        }
        public int IsActive
        {
            get { return _isActive; }
            set { _isActive = value; }
        }
    }
    /// <summary>
    /// Follows the same pattern as TrainBookingEntryRequest: private fields behind [DataMember]
    /// properties plus an OperationType string, with no checks on any value.
    /// </summary>
    [DataContract]
    public class CarBookingEntryRequest
    { 
          private int _id;
        private int _userId;
        private int _bookingId; 
        private string _carCompanyName;
        private string _carBookingRefNo;
        private string _driverName;
        /// <summary>
        /// Phone and licence numbers are strings, so leading zeros, spaces and symbols are kept
        /// exactly as sent.
        /// </summary>
        private string _driverMobileNo;
        private string _bookDatetime;
        private string _carNumber;
        private string _fromLocation;
        private string _toLocation;
        /// <summary>
        /// CarTypeID is a string, unlike the int ID fields, so no numeric comparison happens. For
        /// example, "12" and "012" are different values.
        /// </summary>
        private string _carTypeID;
        /// <summary>
        /// Pickup and drop are split into separate date and time strings, while BookDatetime is one
        /// combined string. None of them are parsed.
        /// </summary>
        private string _pickupTime;
        private string _dropTime;
        private string _driverLicenseNO;
        private string _pickupDate;
        private string _dropDate;
        private string _remarks;
        private int _isActive;
        private string _operationType;

        // setting the property values
        [DataMember]
        public int ID
        {
            get { return _id; }
            set { _id = value; }
        }
        [DataMember]
        public int UserID
        {
            get { return _userId; }
            set { _userId = value; }
        }
        [DataMember]
        public int BookingID
        {
            get { return _bookingId; }
            set { _bookingId = value; }
        }
         [DataMember]
        public string CarCompanyName
        {
            get { return _carCompanyName; }
            set { _carCompanyName = value; }
        }
        [DataMember]
        public string CarBookingRefNo
        {
            get { return _carBookingRefNo; }
            set { _carBookingRefNo = value; }
        }
        [DataMember]
        public string DriverName
        {
            get { return _driverName; }
            set { _driverName = value; }
        }
        [DataMember]
        public string DriverMobileNo
        {
            get { return _driverMobileNo; }
            set { _driverMobileNo = value; }
        }
        [DataMember]
        public string BookDatetime
        {
            get { return _bookDatetime; }
            set { _bookDatetime = value; }
        }
        [DataMember]
        public string CarNumber
        {
            get { return _carNumber; }
            set { _carNumber = value; }
        }
        [DataMember]
        public string FromLocation
        {
            get { return _fromLocation; }
            set { _fromLocation = value; }
        }
        [DataMember]
        public string ToLocation
        {
            get { return _toLocation; }
            set { _toLocation = value; }
        }
        [DataMember]
        public string CarTypeID
        {
            get { return _carTypeID; }
            set { _carTypeID = value; }
        }
        [DataMember]
        public string PickupTime
        {
            get { return _pickupTime; }
            set { _pickupTime = value; }
        }
        [DataMember]
        public string DropTime
        {
            get { return _dropTime; }
            set { _dropTime = value; }
        }
        [DataMember]
        public string DriverLicenseNO
        {
            get { return _driverLicenseNO; }
            set { _driverLicenseNO = value; }
        }
        [DataMember]
        public string PickupDate
        {
            get { return _pickupDate; }
            set { _pickupDate = value; }
        }
        [DataMember]
        public string DropDate
        {
            get { return _dropDate; }
            set { _dropDate = value; }
        }
        [DataMember]
        public string Remarks
        {
             get { return _remarks; }
            set { _remarks = value; }
        }
        [DataMember]
        public int IsActive
        {
            get { return _isActive; }
            set { _isActive = value; }
        }
        [DataMember]
        public string OperationType
        {
            get { return _operationType; }
            set { _operationType = value; }
        }

    }

    /// <summary>
    /// Mirrors TrainBookingEntryContract but holds CarBookingEntryList rows in data.
    /// </summary>
    [DataContract]
    public class CarBookingEntryContract
    {
        private int _status;
        private string _message;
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
        /// Data starts as an empty list when constructed, but it is null after deserializing a
        /// payload that omits it, because the initializer does not run then.
        /// </summary>
        [DataMember]
        public List<CarBookingEntryList> data = new List<CarBookingEntryList>();
    }
}
