/*
 * Holds one car booking row as plain get/set properties over private backing fields, with no
 * validation or conversion in any accessor. The IDs and the active flag are int and default to 0.
 * Every other value, dates and times included, is a string that defaults to null until assigned.
 * Pickup and drop each split into a date string and a time string, while the booking moment is one
 * BookDatetime string.
 */
using System.Web;

namespace CyroVik
{
    public class CarBookingEntryList
    {
        /// <summary>
        /// Numeric keys. An instance reports 0 until a value is assigned, so an unset ID looks the
        /// same as an ID of 0.
        /// </summary>
        int _Id, _UserId, _BookingId;

        /// <summary>
        /// Text fields are stored exactly as assigned. Any date, time, phone or licence format is
        /// whatever the caller puts in, and nothing here trims or checks it.
        /// </summary>
        string _CarCompanyName, _CarBookingRefNo, _Image, _DriverName, _DriverMobileNo, _BookDatetime, _CarNumber, _FromLocation, _ToLocation, _CarTypeID, _CarTypeName, _PickupTime, _DropTime, _DriverLicenseNO;
        /// <summary>
        /// Pickup and drop dates and the remarks are strings like the rest, so reading them gives
        /// back the text that was set, or null.
        /// </summary>
        string _PickupDate, _DropDate, _Remarks;
        /// <summary>
        /// The active flag is an int here, while the department and designation rows keep IsActive
        /// as a string.
        /// </summary>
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
        public string CarCompanyName
        {
            get
            {
                return _CarCompanyName;
            }
            set
            {
                _CarCompanyName = value;
            }
        }      
        public string CarBookingRefNo
        {
            get
            {
                return _CarBookingRefNo;
            }
            set
            {
                _CarBookingRefNo = value;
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
        public string DriverName
        {
            get
            {
                return _DriverName;
            }
            set
            {
                _DriverName = value;
            }
        }
        public string DriverMobileNo
        {
            get
            {
                return _DriverMobileNo;
            }
            set
            {
                _DriverMobileNo = value;
            }
        }
        /// <summary>
        /// One string for the whole booking moment. Nothing parses it or compares it with
        /// PickupDate or PickupTime.
        /// </summary>
        public string BookDatetime
        {
            get
            {
                return _BookDatetime;
            }
            set
            {
                _BookDatetime = value;
            }
        }
        public string CarNumber
        {
            get
            {
                return _CarNumber;
            }
            set
            {
                _CarNumber = value;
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
        /// <summary>
        /// Held as a string even though ID, UserID and BookingID are int. Comparing it with a
        /// numeric ID needs an explicit conversion, and a value such as "07" will not equal "7" as
        /// text.
        /// </summary>
        public string CarTypeID
        {
            get
            {
                return _CarTypeID;
            }
            set
            {
                _CarTypeID = value;
            }
        }
        public string CarTypeName
        {
            get
            {
                return _CarTypeName;
            }
            set
            {
                _CarTypeName = value;
            }
        }
        /// <summary>
        /// Pickup and drop times are stored apart from their dates. Joining a date and a time into
        /// one moment is left to whoever reads the row.
        /// </summary>
        public string PickupTime
        {
            get
            {
                return _PickupTime;
            }
            set
            {
                _PickupTime = value;
            }
        }
        public string DropTime
        {
            get
            {
                return _DropTime;
            }
            set
            {
                _DropTime = value;
            }
        }    
        public string DriverLicenseNO
        {
            get
            {
                return _DriverLicenseNO;
            }
            set
            {
                _DriverLicenseNO = value;
            }
        }   
        /// <summary>
        /// Kept as a string and never parsed, so an invalid or empty date is accepted as is.
        /// </summary>
        public string PickupDate
        {
            get
            {
                return _PickupDate;
            }
            set
            {
                _PickupDate = value;
            }
        }   
        public string DropDate
        {
            get
            {
                return _DropDate;
            }
            set
            {
                _DropDate = value;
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
        /// Int flag that starts at 0. The setter takes any integer, so no range is enforced.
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
