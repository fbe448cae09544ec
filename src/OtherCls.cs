/*
 * Declares serializable request and response shapes that have no logic of their own. Two requests
 * each carry an identifier and a cancel flag. Three responses share one envelope of an integer
 * status, a message and a string payload. One request carries only an email address. Values pass
 * through unchanged, with no validation here.
 */
using System.ServiceModel.Channels;
using System.Runtime.Serialization;
using System.Data.SqlClient;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.ServiceModel;
using System.ServiceModel.Web;
using System.Web.UI.HtmlControls;
using System.Web.Script.Serialization;
using System.Drawing.Imaging;
using System.Security.Cryptography;

using Newtonsoft.Json;

namespace CyroVik
{
    /// <summary>
    /// Under [DataContract], only members marked [DataMember] are serialized, so the private
    /// backing fields stay off the wire while their properties appear on it.
    /// </summary>
    [DataContract]
    public class RequestTourCancelContractRequest
    {


        string requestTourID;
        /// <summary>
        /// With no Name given, the property name becomes the serialized member name, so renaming
        /// RequestTourID changes what callers must send.
        /// </summary>
        [DataMember]
        public string RequestTourID
        {
            get { return requestTourID; }
            set { requestTourID = value; }
        }
        /// <summary>
        /// The flag is a plain string, so any text deserializes here, and deciding which values
        /// mean cancel is left to whatever reads it.
        /// </summary>
        string isCancel;
        [DataMember]
        public string IsCancel
        {
            get { return isCancel; }
            set { isCancel = value; }
        }
    }
    [DataContract]
    public class RequestTourCancelContract
    {
        int statusValue;
        /// <summary>
        /// The lower-case names status, message and data are the wire names, and the other envelope
        /// contracts below share them.
        /// </summary>
        [DataMember]
        public int status
        {
            get { return statusValue; }
            set { statusValue = value; }
        }
        string messageValue;
        [DataMember]
        public string message
        {
            get { return messageValue; }
            set { messageValue = value; }
        }

        string dataValue;
        [DataMember]
        public string data
        {
            get { return dataValue; }
            set { dataValue = value; }
        }
    }

    [DataContract]
    public class TourCancelRequest
    {
        string tourBookingID;
        [DataMember]
        public string TourBookingID
        {
            get { return tourBookingID; }
            set { tourBookingID = value; }
        }
        /// <summary>
        /// This is the same string flag as in RequestTourCancelContractRequest, paired here with a
        /// booking identifier.
        /// </summary>
        string isCancel;
        [DataMember]
        public string IsCancel
        {
            get { return isCancel; }
            set { isCancel = value; }
        }

    }
    [DataContract]
    public class TourCancelContract
    {
        int statusValue;
        [DataMember]
        public int status
        {
            get { return statusValue; }
            set { statusValue = value; }
        }
        string messageValue;
        [DataMember]
        public string message
        {
            get { return messageValue; }
            set { messageValue = value; }
        }

        string dataValue;
        [DataMember]
        public string data
        {
            get { return dataValue; }
            set { dataValue = value; }
        }
    }

    [DataContract]
    public class WebInvoiceDetailsJsonContract
    {
        int statusValue;
        [DataMember]
        public int status
        {
            get { return statusValue; }
            set { statusValue = value; }
        }

        string messageValue;
        [DataMember]
        public string message
        {
            get { return messageValue; }
            set { messageValue = value; }
        }

        /// <summary>
        /// The payload is a single string, so structured results have to be turned into text before
        /// being placed here.
        /// </summary>
        string dataValue;
        [DataMember]
        public string data
        {
            get { return dataValue; }
            set { dataValue = value; }
        }
    }
    [DataContract]
    public class WebInvoiceVerificationRequest
    {
        /// <summary>
        /// This is the only member, so the contract carries nothing but the email text.
        /// </summary>
        string emailID;
        [DataMember]
        public string EmailID
        {
            get { return emailID; }
            set { emailID = value; }
        }

    }
}
