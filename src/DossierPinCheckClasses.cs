/*
 * Defines the data shapes exchanged by a WCF service for international tour data and dossier PIN
 * checks. GetAllInternationalRequest carries the caller's user and tour type IDs in.
 * GetAllInternationalContract returns a status, message and user flag with two lists of results.
 * DossierPinRequestContract returns a status, message and numeric PIN. GetDossierPinCheckList is a
 * plain holder of string fields for one booking row.
 */
using System.Collections.Generic;
using System.Web;
using System.Runtime.Serialization;
using System.Data.SqlClient;
using System.ServiceModel;
using System.ServiceModel.Web;
using System.ServiceModel.Activation;

namespace CyroVik
{
    #region GetAllInternationalData


    /// <summary>
    /// Incoming request body. Both IDs are ints, so a value the client leaves out deserializes as
    /// 0, not null.
    /// </summary>
    [DataContract]
    public class GetAllInternationalRequest
    {
        private int _UserID;
        [DataMember]
        public int UserID
        {
            get { return _UserID; }
            set { _UserID = value; }
        }


        private int _TourTypeID;
        [DataMember]
        public int TourTypeID
        {
            get { return _TourTypeID; }
            set { _TourTypeID = value; }
        }

    }


    /// <summary>
    /// Response body. Status and message travel with the lists so a caller can read an outcome even
    /// when the lists are empty.
    /// </summary>
    [DataContract]
    public class GetAllInternationalContract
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
        /// Held as a string rather than a bool, so its accepted values are set by whatever code
        /// fills it.
        /// </summary>
        private string _IsUser;
        [DataMember]
        public string IsUser
        {
            get { return _IsUser; }
            set { _IsUser = value; }
        }

        /// <summary>
        /// Both lists start empty so server code can Add to them without a null check.
        /// DataContractSerializer skips field initializers when it deserializes, so on a receiving
        /// side a list missing from the payload may be null.
        /// </summary>
        [DataMember]
        public List<GetAllInternationalList> data = new List<GetAllInternationalList>();
        [DataMember]
        public List<CurrencyImage> CurrencyImage = new List<CurrencyImage>();
    }

    [DataContract]
    public class DossierPinRequestContract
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
        /// Always 0: the PIN reaches the user only by SMS and mail, and DossierPinCheck checks it.
        /// </summary>
        private int _pin;
        /// <summary>
        /// Being an int, a PIN keeps no leading zeros, so 0427 is held and sent as 427.
        /// </summary>
        [DataMember]
        public int pin
        {
            get { return _pin; }
            set { _pin = value; }
        }

    }

    /// <summary>
    /// Carries no DataContract or DataMember attributes, unlike the other classes here. Dates and
    /// times are kept as strings, so their format is set by the code that fills them.
    /// </summary>
    public class GetDossierPinCheckList
    {
        private string _TourBookingID;
        public string TourBookingID
        {
            get { return _TourBookingID; }
            set { _TourBookingID = value; }
        }

        private string _DestinationName;
        public string DestinationName
        {
            get { return _DestinationName; }
            set { _DestinationName = value; }
        }

        private string _PackageName;
        public string PackageName
        {
            get { return _PackageName; }
            set { _PackageName = value; }
        }

        private string _IsGroupPackage;
        public string IsGroupPackage
        {
            get { return _IsGroupPackage; }
            set { _IsGroupPackage = value; }
        }

        private string _Image;
        public string Image
        {
            get { return _Image; }
            set { _Image = value; }
        }

        private string _EndDate;
        public string EndDate
        {
            get { return _EndDate; }
            set { _EndDate = value; }
        }
        
        private string _EndTime;
        public string EndTime
        {
            get { return _EndTime; }
            set { _EndTime = value; }
        }
    }


    #endregion


}
