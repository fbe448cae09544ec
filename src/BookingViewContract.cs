/*
 * Defines the shapes used to view a user's bookings. BookingViewRequest carries only a user
 * identifier in. BookingViewContract wraps the reply as a status code, a message, a banner image
 * string and a list of BookingData items. BookingPastBookingList is a flat row for one past
 * booking: destination, package, tour date, party counts, per-person rates, a day and night span,
 * and a list of PackageFacilityList entries. Each property simply reads and writes its own backing
 * field, so nothing here validates, converts or relates the values.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.Serialization;

namespace CyroVik
{
    /// <summary>
    /// Because the class is marked DataContract, only members tagged DataMember take part in
    /// data-contract serialization; here that is the single UserID property, written under exactly
    /// that name.
    /// </summary>
    [DataContract]
    public class BookingViewRequest
    {
        /// <summary>
        /// Backing field for UserID; it stays null until set, and no default or validation is
        /// applied.
        /// </summary>
        private string _userID;

        [DataMember]
        public string UserID
        {
            get
            {
                return _userID;
            }
            set
            {
                _userID = value;
            }
        }
    }
    /// <summary>
    /// All three properties and the public data field are tagged DataMember, so all four are
    /// serialized; with no Name given, the wire names follow the member names exactly: lowercase
    /// status, message and data alongside BannerImage.
    /// </summary>
    [DataContract]
    public class BookingViewContract
    {
        /// <summary>
        /// The code gives no meaning to particular status values; it reads 0 until set.
        /// </summary>
        private int _status;
        private string _message;
        private string _bannerImage;
        /// <summary>
        /// A public field rather than a property, initialised to an empty list so a newly
        /// constructed reply can take items at once and serializes an empty list, not null, when
        /// none are added.
        /// </summary>
        [DataMember]
        public List<BookingData> data = new List<BookingData>();

        #region PublicProperties
        /// <summary>
        /// The lowercase name becomes the serialized member name, so renaming the property changes
        /// the wire format.
        /// </summary>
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
        /// The banner is held as a string; no format or path rule is enforced.
        /// </summary>
        [DataMember]
        public string BannerImage
        {
            get
            {
                return _bannerImage;
            }
            set
            {
                _bannerImage = value;
            }
        }

        #endregion
    }

    /// <summary>
    /// Carries no DataContract attribute, so a data-contract serializer treats it as a plain type
    /// and writes all its public read/write properties and public fields, PackageFacility included,
    /// under their own names.
    /// </summary>
    public class BookingPastBookingList
    {
        /// <summary>
        /// Identifiers here are strings, so two of them match only when their text is equal: "07"
        /// and "7" differ.
        /// </summary>
        private string _destinationID;
        private string _bookingID;
        private string _userID;
        private string _destinationName;
        private string _packageID;
        private string _packageName;
        /// <summary>
        /// The tour date is text, so ordering rows by it needs parsing first; ordinal string order
        /// puts "10" before "9".
        /// </summary>
        private string _tourDate;
        private string _image;
        /// <summary>
        /// The only int field, so this flag defaults to 0, while the string-typed IsGroupPackage
        /// below defaults to null.
        /// </summary>
        private int _packageIsActive;
        private string _isGroupPackage;
        private string _ratings;
        /// <summary>
        /// Party counts and the rates below are all strings, so any total such as adults times
        /// adult rate needs the caller to parse both first; an empty or non-numeric value is stored
        /// without complaint.
        /// </summary>
        private string _noofAdults;
        private string _noofChildren;
        private string _noOfInfants;
        private string _noofChildrenwithBed;
        private string _adultRate;
        private string _childRate;
        private string _infantRate;
        private string _childWithBedRate;
        /// <summary>
        /// Three- and four-sharing counts each pair with their own rate field; nothing here ties a
        /// count to its rate or to the adult and child counts.
        /// </summary>
        private string _noofThreeSharing;
        private string _noofFourSharing;
        private string _threeSharingRate;
        private string _fourSharingRate;
        /// <summary>
        /// Day and Night are separate strings; no relation between them, such as nights being one
        /// fewer than days, is enforced.
        /// </summary>
        private string _day;
        private string _night;
        public string DestinationID
        {
            get
            {
                return _destinationID;
            }

            set
            {
                _destinationID = value;
            }
        }

        public string BookingID
        {
            get
            {
                return _bookingID;
            }

            set
            {
                _bookingID = value;
            }
        }

        public string UserID
        {
            get
            {
                return _userID;
            }

            set
            {
                _userID = value;
            }
        }

        public string DestinationName
        {
            get
            {
                return _destinationName;
            }

            set
            {
                _destinationName = value;
            }
        }

        public string PackageID
        {
            get
            {
                return _packageID;
            }

            set
            {
                _packageID = value;
            }
        }

        public string PackageName
        {
            get
            {
                return _packageName;
            }

            set
            {
                _packageName = value;
            }
        }

        public string TourDate
        {
            get
            {
                return _tourDate;
            }

            set
            {
                _tourDate = value;
            }
        }

        public string Image
        {
            get
            {
                return _image;
            }

            set
            {
                _image = value;
            }
        }

        public int PackageIsActive
        {
            get
            {
                return _packageIsActive;
            }

            set
            {
                _packageIsActive = value;
            }
        }

        public string IsGroupPackage
        {
            get
            {
                return _isGroupPackage;
            }

            set
            {
                _isGroupPackage = value;
            }
        }

        public string Ratings
        {
            get
            {
                return _ratings;
            }

            set
            {
                _ratings = value;
            }
        }

        public string NoofAdults
        {
            get
            {
                return _noofAdults;
            }

            set
            {
                _noofAdults = value;
            }
        }

        public string NoofChildren
        {
            get
            {
                return _noofChildren;
            }

            set
            {
                _noofChildren = value;
            }
        }

        public string NoOfInfants
        {
            get
            {
                return _noOfInfants;
            }

            set
            {
                _noOfInfants = value;
            }
        }

        public string NoofChildrenwithBed
        {
            get
            {
                return _noofChildrenwithBed;
            }

            set
            {
                _noofChildrenwithBed = value;
            }
        }

        public string AdultRate
        {
            get
            {
                return _adultRate;
            }

            set
            {
                _adultRate = value;
            }
        }

        public string ChildRate
        {
            get
            {
                return _childRate;
            }

            set
            {
                _childRate = value;
            }
        }

        public string InfantRate
        {
            get
            {
                return _infantRate;
            }

            set
            {
                _infantRate = value;
            }
        }

        public string ChildWithBedRate
        {
            get
            {
                return _childWithBedRate;
            }

            set
            {
                _childWithBedRate = value;
            }
        }

        public string NoofThreeSharing
        {
            get
            {
                return _noofThreeSharing;
            }

            set
            {
                _noofThreeSharing = value;
            }
        }

        public string NoofFourSharing
        {
            get
            {
                return _noofFourSharing;
            }

            set
            {
                _noofFourSharing = value;
            }
        }

        public string ThreeSharingRate
        {
            get
            {
                return _threeSharingRate;
            }

            set
            {
                _threeSharingRate = value;
            }
        }

        public string FourSharingRate
        {
            get
            {
                return _fourSharingRate;
            }

            set
            {
                _fourSharingRate = value;
            }
        }

        public string Day
        {
            get
            {
                return _day;
            }

            set
            {
                _day = value;
            }
        }

        public string Night
        {
            get
            {
                return _night;
            }

            set
            {
                _night = value;
            }
        }
        /// <summary>
        /// Public field initialised to an empty list, so each new row starts with no facilities
        /// rather than null and items are added straight to it.
        /// </summary>
        public List<PackageFacilityList> PackageFacility = new List<PackageFacilityList>();
    }
}
