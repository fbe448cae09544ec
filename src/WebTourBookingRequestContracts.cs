/*
 * Defines the wire shapes for booking a tour on the web. WebTourBookingRequest carries the booking
 * input, and WebTourBookingContract returns a status code, a message text and a list of
 * WebTourBookingInsertList rows. Each row holds TourBookingFamilyList entries with personal and
 * passport details. Every value besides status is a string, including dates, head counts, rates
 * and amounts, so parsing and arithmetic belong to the code that fills or reads them. Nothing here
 * checks that the parts add up to the total.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Data.SqlClient;
using System.Net.NetworkInformation;
using System.Management;
using System.ServiceModel.Channels;
using System.Runtime;
using System.Web.Configuration;
using System.Net.Mail;
using System.Net.WebSockets;
using System.Web.UI;
using System.Web.SessionState;
using System.Security.Cryptography;
using System.Security.AccessControl;
using System.Web.Services;
using System.Data.SqlTypes;
using System.Security.Cryptography.X509Certificates;

namespace CyroVik
{
    /// <summary>
    /// Request body. Each [DataMember] property goes on the wire under its own name, and a member
    /// missing from an incoming message stays null because the serializer does not assign it.
    /// </summary>
    [DataContract]
    public class WebTourBookingRequest
    {
        /// <summary>
        /// These fields hold the identity and the operation selector. OprationType keeps its
        /// spelling because that spelling is the serialized name.
        /// </summary>
        private string _UserID;
        private string _OprationType;

        /// <summary>
        /// These fields hold the package, the route and the date range of the trip. The dates are
        /// kept as text, and no format is fixed here.
        /// </summary>
        private string _TourBookingID;
        private string _PackageID;
        private string _FromLocation;
        private string _PickupLocation;
        private string _DepartureDate;
        private string _EndDate;

        /// <summary>
        /// These fields hold the contact details and the head counts per age group, all held as
        /// text.
        /// </summary>
        private string _EmailID;
        private string _MobileNo;
        private string _NoOfAdults;
        private string _NoOfChild;
        private string _NoOfInfants;

        /// <summary>
        /// These fields hold the per-group amounts and the total. TotalAmount is stored as given,
        /// and nothing in this class derives it from the other amounts.
        /// </summary>
        private string _AdultsAmount;
        private string _ChildAmount;
        private string _InfantAmount;
        private string _TotalAmount;

        /// <summary>
        /// These fields hold the extra bed and room sharing counts with their rates. Each count
        /// pairs with a rate field, such as NoofThreeSharing with ThreeSharingRate.
        /// </summary>
        private string _NoofChildrenwithBed;
        private string _ChildWithBedRate;
        private string _NoofThreeSharing;
        private string _NoofFourSharing;

        private string _ThreeSharingRate;
        private string _FourSharingRate;

        [DataMember]
        public string UserID
        {
            get { return _UserID; }
            set { _UserID = value; }
        }
        [DataMember]
        public string OprationType
        {
            get { return _OprationType; }
            set { _OprationType = value; }
        }

        [DataMember]
        public string TourBookingID
        {
            get { return _TourBookingID; }
            set { _TourBookingID = value; }
        }
        [DataMember]
        public string PackageID
        {
            get { return _PackageID; }
            set { _PackageID = value; }
        }
        [DataMember]
        public string FromLocation
        {
            get { return _FromLocation; }
            set { _FromLocation = value; }
        }
        [DataMember]
        public string PickupLocation
        {
            get { return _PickupLocation; }
            set { _PickupLocation = value; }
        }
        [DataMember]
        public string DepartureDate
        {
            get { return _DepartureDate; }
            set { _DepartureDate = value; }
        }
        [DataMember]
        public string EndDate
        {
            get { return _EndDate; }
            set { _EndDate = value; }
        }

        [DataMember]
        public string EmailID
        {
            get { return _EmailID; }
            set { _EmailID = value; }
        }
        [DataMember]
        public string MobileNo
        {
            get { return _MobileNo; }
            set { _MobileNo = value; }
        }
        [DataMember]
        public string NoOfAdults
        {
            get { return _NoOfAdults; }
            set { _NoOfAdults = value; }
        }
        [DataMember]
        public string NoOfChild
        {
            get { return _NoOfChild; }
            set { _NoOfChild = value; }
        }
        [DataMember]
        public string NoOfInfants
        {
            get { return _NoOfInfants; }
            set { _NoOfInfants = value; }
        }


        [DataMember]
        public string AdultsAmount
        {
            get { return _AdultsAmount; }
            set { _AdultsAmount = value; }
        }
        [DataMember]
        public string ChildAmount
        {
            get { return _ChildAmount; }
            set { _ChildAmount = value; }
        }
        [DataMember]
        public string InfantAmount
        {
            get { return _InfantAmount; }
            set { _InfantAmount = value; }
        }
        [DataMember]
        public string TotalAmount
        {
            get { return _TotalAmount; }
            set { _TotalAmount = value; }
        }

        /// <summary>
        /// The casing of Noof in these names is part of the wire contract, so changing it renames
        /// the serialized element.
        /// </summary>
        [DataMember]
        public string NoofChildrenwithBed
        {
            get { return _NoofChildrenwithBed; }
            set { _NoofChildrenwithBed = value; }
        }
        [DataMember]
        public string ChildWithBedRate
        {
            get { return _ChildWithBedRate; }
            set { _ChildWithBedRate = value; }
        }
        [DataMember]
        public string NoofThreeSharing
        {
            get { return _NoofThreeSharing; }
            set { _NoofThreeSharing = value; }
        }
        [DataMember]
        public string NoofFourSharing
        {
            get { return _NoofFourSharing; }
            set { _NoofFourSharing = value; }
        }

        [DataMember]
        public string ThreeSharingRate
        {
            get { return _ThreeSharingRate; }
            set { _ThreeSharingRate = value; }
        }
        [DataMember]
        public string FourSharingRate
        {
            get { return _FourSharingRate; }
            set { _FourSharingRate = value; }
        }
    }
    /// <summary>
    /// Reply envelope with lowercase status and message members, and those same names appear in the
    /// serialized output.
    /// </summary>
    [DataContract]
    public class WebTourBookingContract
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
        /// The list starts empty when the object is built in code, so rows can be added. When a
        /// reply is deserialized the initializer does not run, so this field is null if the data
        /// element is missing.
        /// </summary>
        [DataMember]
        public List<WebTourBookingInsertList> data = new List<WebTourBookingInsertList>();
    }
    /// <summary>
    /// One booking row in the reply. Without [DataContract], the serializer infers the members from
    /// the public read/write properties and public fields, so every property below is part of the
    /// output. DepartureDatetime and EndDate are strings with no format fixed here.
    /// </summary>
    public class WebTourBookingInsertList
    {
        #region variable initialization

        private string _ID;
        private string _PackageName;
        private string _Email;
        private string _UserName;
        private string _BookingRefNo;
        private string _DepartureDatetime;
        private string _EndDate;
        /// <summary>
        /// IsActive is text, not bool, so callers compare string values.
        /// </summary>
        private string _IsActive;
        #endregion
        public string ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        public string PackageName
        {
            get { return _PackageName; }
            set { _PackageName = value; }
        }
        public string Email
        {
            get { return _Email; }
            set { _Email = value; }
        }
        public string UserName
        {
            get { return _UserName; }
            set { _UserName = value; }
        }
        public string BookingRefNo
        {
            get { return _BookingRefNo; }
            set { _BookingRefNo = value; }
        }
        public string DepartureDatetime
        {
            get { return _DepartureDatetime; }
            set { _DepartureDatetime = value; }
        }
        public string EndDate
        {
            get { return _EndDate; }
            set { _EndDate = value; }
        }
        public string IsActive
        {
            get { return _IsActive; }
            set { _IsActive = value; }
        }

        /// <summary>
        /// Holds the family entries for this booking and starts as an empty list, so entries can be
        /// added without creating it first.
        /// </summary>
        [DataMember]
        public List<TourBookingFamilyList> TourBookingFamily = new List<TourBookingFamilyList>();
    }
    /// <summary>
    /// Person record with identity and passport data. DOB and PassportExpiryDate are strings, so no
    /// date validation or expiry check happens in this class.
    /// </summary>
    public class TourBookingFamilyList
    {
        #region variable initialization

        private string _ID;
        private string _PersonName;
        private string _Gender;
        private string _DOB;
        private string _PassportNo;
        private string _PassportExpiryDate;

        #endregion

        public string ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        public string PersonName
        {
            get { return _PersonName; }
            set { _PersonName = value; }
        }
        public string Gender
        {
            get { return _Gender; }
            set { _Gender = value; }
        }
        public string DOB
        {
            get { return _DOB; }
            set { _DOB = value; }
        }
        public string PassportNo
        {
            get { return _PassportNo; }
            set { _PassportNo = value; }
        }
        public string PassportExpiryDate
        {
            get { return _PassportExpiryDate; }
            set { _PassportExpiryDate = value; }
        }
    }
}
