/*
 * Defines the shapes for general bookings: a request object, and a response envelope whose data
 * list holds booking rows. Every request property is marked DataMember, so a data-contract
 * serializer writes each of them. The row class has no attributes, so such a serializer falls back
 * to its public read-write properties. The shapes differ: the request has one BookingDatetime
 * string, a string Amount and an OperationType. A row instead splits date and time, stores Amount
 * as an int and adds Image.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Web;

namespace CyroVik
{
    /// <summary>
    /// Every property wraps a private field without checks, so unset ints arrive as 0 and unset
    /// strings as null.
    /// </summary>
    [DataContract]
    public class GeneralBookingEntryRequest
    {
        /// <summary>
        /// Numeric keys and the active flag. These default to 0 when absent, so 0 is
        /// indistinguishable from not sent.
        /// </summary>
        int _Id, _UserId, _BookingId, _IsActive;

        /// <summary>
        /// Amount is text in the request, so a value such as "12.50" stays exactly as written.
        /// These classes do no conversion to the row's int Amount.
        /// </summary>
        string _BookingTitle, _BookingRefNo, _BookingDatetime, _FromLocation, _ToLocation, _Amount, _Remarks, _OperationType;


        [DataMember]
        public int ID
        {
            get
            {
                return _Id;
            }
            set
            {
                _Id = value;
            }
        }

        [DataMember]
        public int UserID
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
        [DataMember]
        public int BookingID
        {
            get
            {
                return _BookingId;
            }
            set
            {
                _BookingId = value;
            }
        }
        [DataMember]
        public string BookingTitle
        {
            get
            {
                return _BookingTitle;
            }
            set
            {
                _BookingTitle = value;
            }
        }
        [DataMember]
        public string BookingRefNo
        {
            get
            {
                return _BookingRefNo;
            }
            set
            {
                _BookingRefNo = value;
            }
        }
        /// <summary>
        /// One string holds both date and time here, while a returned row keeps BookingDate and
        /// BookingTime apart.
        /// </summary>
        [DataMember]
        public string BookingDatetime
        {
            get
            {
                return _BookingDatetime;
            }
            set
            {
                _BookingDatetime = value;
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
        public string Amount
        {
            get
            {
                return _Amount;
            }
            set
            {
                _Amount = value;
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
        /// Free text with no restriction in this class on which values are accepted.
        /// </summary>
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
    /// Response envelope with status and message beside a list of zero or more booking rows.
    /// </summary>
    [DataContract]
    public class GeneralBookingEntryContract
    {
        [DataMember]
        public int status { get; set; }
        [DataMember]
        public string message { get; set; }
        /// <summary>
        /// Starts as an empty list on construction, so rows can be added without a null check.
        /// DataContractSerializer skips field initialisers, so after deserialization this can be
        /// null when the payload omits data.
        /// </summary>
        [DataMember]
        public List<GeneralBookingEntryList> data = new List<GeneralBookingEntryList>();
    }

    /// <summary>
    /// Row type with no contract attributes. Its fields are declared one per line, but they behave
    /// like the request's: plain storage with defaults of 0 or null.
    /// </summary>
    public class GeneralBookingEntryList
    {
        int _Id;
        int _UserId;
        int _BookingId;
        /// <summary>
        /// Date and time are separate strings here, unlike the request's single BookingDatetime,
        /// and Image appears only on the row.
        /// </summary>
        string _BookingTitle, _Image, _BookingRefNo, _BookingDate, _BookingTime, _FromLocation, _ToLocation;
        /// <summary>
        /// Whole-number amount. Filling it from the request's string Amount needs an explicit
        /// parse, and a fractional value such as 12.50 cannot be held.
        /// </summary>
        int _Amount;
        string _Remarks;
        int _IsActive;

        public int ID
        {
            get
            {
                return _Id;
            }
            set
            {
                _Id = value;
            }
        } 
        public int UserID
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
                return _BookingId;
            }
            set
            {
                _BookingId = value;
            }
        }
        public string BookingTitle
        {
            get
            {
                return _BookingTitle;
            }
            set
            {
                _BookingTitle = value;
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
        public string BookingRefNo
        {
            get
            {
                return _BookingRefNo;
            }
            set
            {
                _BookingRefNo = value;
            }
        }       
        public string BookingDate
        {
            get
            {
                return _BookingDate;
            }
            set
            {
                _BookingDate = value;
            }
        }
        public string BookingTime
        {
            get
            {
                return _BookingTime;
            }
            set
            {
                _BookingTime = value;
            }
        }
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
        public int Amount
        {
            get
            {
                return _Amount;
            }
            set
            {
                _Amount = value;
            }
        }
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
        /// <summary>
        /// Int flag starting at 0, with no range enforced by the setter.
        /// </summary>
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
}
