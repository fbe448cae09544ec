/*
 * Declares the data shapes that are serialized to and from callers: request objects with string
 * identifiers, credentials and device details, response wrappers that pair a status code and
 * message with a data list of rows, and plain row classes for listings. Each member marked
 * [DataMember] has no Name set, so it is serialized under its exact C# name, and every property
 * name here is also the key a client sends or reads. The classes hold no logic; each property only
 * stores to and reads from its private backing field.
 */
using System.Collections.Generic;
using System.Web;
using System.Web.Services;
using System.Runtime.Serialization;
using System.Web.Script.Services;
using System.Web.Script.Serialization;
using System.Runtime.Serialization.Json;
using System.Linq.Expressions;
using System.Net.Security;
using System.ServiceModel;
using System.ServiceModel.Web;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Serialization;
using System.Net.Mail;
using System.Windows;

namespace CyroVik
{
    #region Contract

    /// <summary>
    /// Response wrapper for a list result: status and message describe the outcome and data holds
    /// the rows. This class never sets status or message itself, so status reads 0 and message null
    /// until something assigns them.
    /// </summary>
    [DataContract]
    public class DestinationNameSearchContract
    {
        private int _status;
        [DataMember]
        public int status
        {
            get { return _status; }
            set { _status = value; }
        }

        private string _message;
        [DataMember]
        public string message
        {
            get { return _message; }
            set { _message = value; }
        }

        /// <summary>
        /// A public field rather than a property, but [DataMember] works on fields too, so it is
        /// still emitted as "data". The initializer gives an empty list on normal construction;
        /// DataContractSerializer skips constructors and initializers when deserializing, so an
        /// incoming payload without "data" leaves this null.
        /// </summary>
        [DataMember]
        public List<DestinationNameList> data = new List<DestinationNameList>(); 
    }

    /// <summary>
    /// Same status, message and data layout as DestinationNameSearchContract, differing only in the
    /// row type CityNameList, so both responses have the same outer JSON shape.
    /// </summary>
    [DataContract]
   public class CitySearchContract
    {
        private int _status;
        [DataMember]
        public int status
        {
            get { return _status; }
            set { _status = value; }
        }

        private string _message;
        [DataMember]
        public string message
        {
            get { return _message; }
            set { _message = value; }
        }

        [DataMember]
        public List<CityNameList> data = new List<CityNameList>(); 
    }

    /// <summary>
    /// Request body for a rate lookup. All four values, the travel date included, arrive as
    /// strings; nothing here parses or validates them, so a malformed date or a non-numeric
    /// identifier still deserializes without error.
    /// </summary>
    [DataContract]
    public class GetLatestPackageRateRequest
    {
        private string _PackageID;
        [DataMember]
        public string PackageID
        {
            get { return _PackageID; }
            set { _PackageID = value; }
        }

        private string _UserID;
        [DataMember]
        public string UserID
        {
            get { return _UserID; }
            set { _UserID = value; }
        }

        private string _TravelDate;
        [DataMember]
        public string TravelDate
        {
            get { return _TravelDate; }
            set { _TravelDate = value; }
        }

        private string _PackageRateTypeID;
        [DataMember]
        public string PackageRateTypeID
        {
            get { return _PackageRateTypeID; }
            set { _PackageRateTypeID = value; }
        }
    }

    /// <summary>
    /// Pairs a booking identifier with a user identifier, both strings; either is null when its key
    /// is absent from the incoming payload.
    /// </summary>
    [DataContract]
    public class TourUserRequest
    {
        private string _TourBookingID;
        [DataMember]
        public string TourBookingID
        {
            get { return _TourBookingID; }
            set { _TourBookingID = value; }
        }

        private string _UserID;
        [DataMember]
        public string UserID
        {
            get { return _UserID; }
            set { _UserID = value; }
        }
    }

    /// <summary>
    /// Sign-in payload. Password is an ordinary serialized member, so it appears as "Password" in
    /// any payload this object is written to or read from.
    /// </summary>
    [DataContract]
    public class LoginRequest
    {
        private string _EmailID;
        [DataMember]
        public string EmailID
        {
            get { return _EmailID; }
            set { _EmailID = value; }
        }

        private string _Password;
        [DataMember]
        public string Password
        {
            get { return _Password; }
            set { _Password = value; }
        }

        private string _DeviceToken;
        [DataMember]
        public string DeviceToken
        {
            get { return _DeviceToken; }
            set { _DeviceToken = value; }
        }

        /// <summary>
        /// DeviceType is a string here but an int in UserFBContract and UserContract, so the
        /// expected JSON type for the same key depends on which request is being sent.
        /// </summary>
        private string _DeviceType;
        [DataMember]
        public string DeviceType
        {
            get { return _DeviceType; }
            set { _DeviceType = value; }
        }
    }

    /// <summary>
    /// Carries only UserID; an empty request body deserializes to an instance whose UserID is null.
    /// </summary>
    [DataContract]
    public class UserIDRequest
    {
        private string _UserID;
        [DataMember]
        public string UserID
        {
            get { return _UserID; }
            set { _UserID = value; }
        }
    }

    /// <summary>
    /// Unlike UserContract this has no Password member; it carries UniqueKey and LoginType instead,
    /// alongside the same name, email, mobile and device fields.
    /// </summary>
    [DataContract]
    public class UserFBContract
    {
        private string _UserName;
        [DataMember]
        public string UserName
        {
            get { return _UserName; }
            set { _UserName = value; }
        }

        private string _Email;
        [DataMember]
        public string Email
        {
            get { return _Email; }
            set { _Email = value; }
        }

        private string _UniqueKey;
        [DataMember]
        public string UniqueKey
        {
            get { return _UniqueKey; }
            set { _UniqueKey = value; }
        }

        private string _MobileNo;
        [DataMember]
        public string MobileNo
        {
            get { return _MobileNo; }
            set { _MobileNo = value; }
        }

        private string _DeviceToken;
        [DataMember]
        public string DeviceToken
        {
            get { return _DeviceToken; }
            set { _DeviceToken = value; }
        }

        /// <summary>
        /// DeviceType and LoginType are ints with no range or enumeration check; when a key is
        /// missing from the payload the value stays at its default 0, which cannot be told apart
        /// from a caller sending 0.
        /// </summary>
        private int _DeviceType;
        [DataMember]
        public int DeviceType
        {
            get { return _DeviceType; }
            set { _DeviceType = value; }
        }

        private int _LoginType;
        [DataMember]
        public int LoginType
        {
            get { return _LoginType; }
            set { _LoginType = value; }
        }
    }

    /// <summary>
    /// Registration payload including a password; Email and MobileNo are free-form strings with no
    /// format check in this class.
    /// </summary>
    [DataContract]
    public class UserContract
    {
        private string _UserName;
        [DataMember]
        public string UserName
        {
            get { return _UserName; }
            set { _UserName = value; }
        }

        private string _Email;
        [DataMember]
        public string Email
        {
            get { return _Email; }
            set { _Email = value; }
        }

        private string _Password;
        [DataMember]
        public string Password
        {
            get { return _Password; }
            set { _Password = value; }
        }

        private string _MobileNo;
        [DataMember]
        public string MobileNo
        {
            get { return _MobileNo; }
            set { _MobileNo = value; }
        }

        private string _DeviceToken;
        [DataMember]
        public string DeviceToken
        {
            get { return _DeviceToken; }
            set { _DeviceToken = value; }
        }

        private int _DeviceType;
        [DataMember]
        public int DeviceType
        {
            get { return _DeviceType; }
            set { _DeviceType = value; }
        }
    }

    #region

    /// <summary>
    /// Row for one banner entry. The class has no [DataContract], so opt-in member rules do not
    /// apply and serializers that accept plain types read its public properties by name; every
    /// value is kept as a string.
    /// </summary>
    public class BennerList
    {
        private string _ID;
        public string ID
        {
            get { return this._ID; }
            set { this._ID = value; }
        }

        private string _DestinationID;
        public string DestinationID
        {
            get { return this._DestinationID; }
            set { this._DestinationID = value; }
        }

        private string _DestinationName;
        public string DestinationName
        {
            get { return this._DestinationName; }
            set { this._DestinationName = value; }
        }

        private string _PackageID;
        public string PackageID
        {
            get { return this._PackageID; }
            set { this._PackageID = value; }
        }

        private string _PackageName;
        public string PackageName
        {
            get { return this._PackageName; }
            set { this._PackageName = value; }
        }

        private string _BannerTitle;
        public string BannerTitle
        {
            get { return this._BannerTitle; }
            set { this._BannerTitle = value; }
        }

        private string _BannerKey;
        public string BannerKey
        {
            get { return this._BannerKey; }
            set { this._BannerKey = value; }
        }

        /// <summary>
        /// FromDate and ToDate hold text, not DateTime values; no parsing and no check that one
        /// precedes the other happens here.
        /// </summary>
        private string _FromDate;
        public string FromDate
        {
            get { return this._FromDate; }
            set { this._FromDate = value; }
        }

        private string _ToDate;
        public string ToDate
        {
            get { return this._ToDate; }
            set { this._ToDate = value; }
        }

        /// <summary>
        /// IsPackage is a string rather than a bool, so whatever text is assigned is passed through
        /// unchanged when serialized.
        /// </summary>
        private string _IsPackage;
        public string IsPackage
        {
            get { return this._IsPackage; }
            set { this._IsPackage = value; }
        }


        private string _BannerImage;
        public string BannerImage
        {
            get { return this._BannerImage; }
            set { this._BannerImage = value; }
        }
    }

    /// <summary>
    /// Plain row of four string values: identifier, name, description and image; unassigned ones
    /// serialize as null.
    /// </summary>
    public class TourTypeBannerList
    {
        private string _ID;
        public string ID
        {
            get { return this._ID; }
            set { this._ID = value; }
        }

        private string _Name;
        public string Name
        {
            get { return this._Name; }
            set { this._Name = value; }
        }

        private string _Description;
        public string Description
        {
            get { return this._Description; }
            set { this._Description = value; }
        }

        private string _Image;
        public string Image
        {
            get { return this._Image; }
            set { this._Image = value; }
        }
    }

    /// <summary>
    /// Unlike the banner row, ID and TourTypeID are ints here, so they serialize as JSON numbers
    /// and read 0 when never assigned.
    /// </summary>
    public class HotDestinationList
    {
        private int _ID;
        public int ID
        {
            get { return this._ID; }
            set { this._ID = value; }
        }

        private string _DestinationName;
        public string DestinationName
        {
            get { return this._DestinationName; }
            set { this._DestinationName = value; }
        }

        private int _TourTypeID;
        public int TourTypeID
        {
            get { return this._TourTypeID; }
            set { this._TourTypeID = value; }
        }

        private string _Image;
        public string Image
        {
            get { return this._Image; }
            set { this._Image = value; }
        }
    }

    /// <summary>
    /// Row with an int key and three text fields; it has the same description and image pair as
    /// TourTypeBannerList but names its label CategoryName.
    /// </summary>
    public class PopuplarPackageList
    {
        private int _ID;
        public int ID
        {
            get { return this._ID; }
            set { this._ID = value; }
        }

        private string _CategoryName;
        public string CategoryName
        {
            get { return this._CategoryName; }
            set { this._CategoryName = value; }
        }

        private string _Description;
        public string Description
        {
            get { return this._Description; }
            set { this._Description = value; }
        }

        private string _Image;
        public string Image
        {
            get { return this._Image; }
            set { this._Image = value; }
        }
    }

    /// <summary>
    /// Response wrapper in the same status, message and data layout as the search contracts,
    /// holding dataitinenray rows.
    /// </summary>
    [DataContract]
    public class getItineraryDetailsContract
    {
        private int _status;
        [DataMember]
        public int status
        {
            get { return _status; }
            set { _status = value; }
        }

        private string _message;
        [DataMember]
        public string message
        {
            get { return _message; }
            set { _message = value; }
        }

        /// <summary>
        /// Initialized to an empty list so a response built in code without adding rows serializes
        /// "data" as an empty array rather than null.
        /// </summary>
        [DataMember]
        public List<dataitinenray> data = new List<dataitinenray>();

    }

    /// <summary>
    /// Row for one itinerary entry. Every member, Day and FacilityID included, is a string with no
    /// parsing or checking here, so for example a Day of "3" is stored and emitted as the text "3".
    /// </summary>
    public class ItineraryDetailsray
    {

        private string _ID;
        public string ID
        {
            get { return this._ID; }
            set { this._ID = value; }
        }

        private string _Day;
        public string Day
        {
            get { return this._Day; }
            set { this._Day = value; }
        }

        private string _Title;
        public string Title
        {
            get { return this._Title; }
            set { this._Title = value; }
        }

        private string _CityName;
        public string CityName
        {
            get { return this._CityName; }
            set { this._CityName = value; }
        }



        private string _Description;
        public string Description
        {
            get { return this._Description; }
            set { this._Description = value; }
        }

        private string _Image;
        public string Image
        {
            get { return this._Image; }
            set { this._Image = value; }
        }

        private string _FacilityID;
        public string FacilityID
        {
            get { return this._FacilityID; }
            set { this._FacilityID = value; }
        }
    }

    /// <summary>
    /// Minimal row of identifier, title and image, all strings that stay null until assigned.
    /// </summary>
    public class ItineraryPhotosray
    {

        private string _ID;
        public string ID
        {
            get { return this._ID; }
            set { this._ID = value; }
        }

        private string _Title;
        public string Title
        {
            get { return this._Title; }
            set { this._Title = value; }
        }

        private string _Image;
        public string Image
        {
            get { return this._Image; }
            set { this._Image = value; }
        }
    }

    #endregion
    #endregion
}
