/*
 * Defines response shapes for a WCF service. Each class is a data contract, so only members marked
 * as data members are serialized. Two contracts pair an integer status with a text message, and
 * the booking contract groups several typed lists. The classes only hold values that callers fill
 * before serialization, so no call order is needed.
 */
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Data.SqlClient;
using System.Security.Cryptography;
using System.Web;
using Newtonsoft.Json;
using SqlHelper;



namespace CyroVik
{
    /// <summary>
    /// Result of a password change: besides status and message it carries a banner image, a
    /// free-form data string and meta keywords.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute()]
    public class UserChangePasswordContract
    {
        private int _status;
        private string _message;
        private string _bannerImage;
        private string _data;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int status
        {
            get { return _status; }
            set { _status = value; }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string message
        {
            get { return _message; }
            set { _message = value; }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BannerImage
        {
            get { return _bannerImage; }
            set { _bannerImage = value; }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string data
        {
            get { return _data; }
            set { _data = value; }
        }

        /// <summary>
        /// A public field rather than a property, yet still serialized because of its attribute.
        /// The initializer means a newly constructed instance sends an empty list rather than null.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public List<WebMetaKeyword> MetaKeyword = new List<WebMetaKeyword>();

      

    }

  
    /// <summary>
    /// Result of a password-reset request, carrying status, message and a DossierPin value.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute()]
    public class ForgotPasswordContract
    {
        private int _status;
        private string _message;
        private string _dossierPin;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int status
        {
            get { return _status; }
            set { _status = value; }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string message
        {
            get { return _message; }
            set { _message = value; }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DossierPin
        {
            get { return _dossierPin; }
            set { _dossierPin = value; }
        }

    }

  

    /// <summary>
    /// Holds the request, current booking, past booking and meta keyword lists for one response;
    /// each list starts empty when the object is created with new.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute()]
    public class BookingData
    {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public List<RequestList> Request = new List<RequestList>();

        [System.Runtime.Serialization.DataMemberAttribute()]
        public List<BookingList> Bookings = new List<BookingList>();

        [System.Runtime.Serialization.DataMemberAttribute()]
        public List<BookingPastBookingList> PastBookings = new List<BookingPastBookingList>();

        [System.Runtime.Serialization.DataMemberAttribute()]
        public List<WebMetaKeyword> MetaKeyword = new List<WebMetaKeyword>();
    }

}
