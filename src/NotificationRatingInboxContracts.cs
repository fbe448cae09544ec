/*
 * Holds request and response shapes for notification settings, notification removal, ratings,
 * inbox keys, inbox listing and insertion, and document deletion. No class has logic of its own:
 * each is mostly private backing fields behind plain get/set properties, plus a few public list
 * fields. Most classes carry [DataContract], so data-contract serialization reads and writes only
 * their [DataMember] members. Request types carry identifiers as strings. Response types share an
 * integer status and a message string, and some add a payload such as data, InboxID or UniqueKey.
 */
using System.Collections.Generic;
using System.Web;
using System.Data.SqlClient;
using System.Drawing.Drawing2D;
using System.Web.UI;
using System.Web.Script.Serialization;
using System.Web.UI.WebControls;
using System.Net.Mail;
using SqlHelper;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace CyroVik
{
    /// <summary>
    /// The five settings are held as strings rather than booleans, so whatever text a caller stores
    /// passes through unchanged. MetaKeyword starts as an empty list, so entries can be added
    /// without a null check.
    /// </summary>
    public class GetNotificationList
    {
        private string _newsletter;
        private string _email;
        private string _sms;
        private string _push;
        private string _shareContact;
        public string Newsletter
        {
            get { return _newsletter; }
            set { _newsletter = value; }
        }
        public string EmailNotification
        {
            get { return _email; }
            set { _email = value; }
        }
        public string SMSNotification
        {
            get { return _sms; }
            set { _sms = value; }
        }
        public string PushNotification
        {
            get { return _push; }
            set { _push = value; }
        }
        public string ShareContact
        {
            get { return _shareContact; }
            set { _shareContact = value; }
        }
        [DataMember]
        public List<WebMetaKeyword> MetaKeyword = new List<WebMetaKeyword>();

    }
    [DataContract]
    public class NotificationRequest
    {
        /// <summary>
        /// The identifier is kept as a string, so no numeric parsing or range check happens at this
        /// layer.
        /// </summary>
        private string _id;
        [DataMember]
        public string NotificationID
        {
            get { return _id; }
            set { _id = value; }
        }
    }
    [DataContract]
    public class NotificationRemoveContract
    {
        private int _status;
        private string _msg;
        private string _data;
        /// <summary>
        /// A [DataMember] with no Name uses the member name as its serialized key. Renaming status,
        /// message or data here therefore changes the keys that clients read.
        /// </summary>
        [DataMember]
        public int status
        {
            get { return _status; }
            set { _status = value; }
        }
        [DataMember]
        public string message
        {
            get { return _msg; }
            set { _msg = value; }
        }
        [DataMember]
        public string data
        {
            get { return _data; }
            set { _data = value; }
        }
    }
    /// <summary>
    /// Carries a single booking identifier as a string. Unlike most of its neighbours, it has no
    /// [DataContract] attribute.
    /// </summary>
    public class CheckfinalList
    {
        private string _tourBookingID;
        public string TourBookingID
        {
            get { return _tourBookingID; }
            set { _tourBookingID = value; }
        }
    }
    /// <summary>
    /// Has the same two members as RatingInsertContract, so callers fill both in the same way.
    /// </summary>
    [DataContract]
    public class FinalRatingContract
    {
        private int _status;
        private string _msg;
        [DataMember]
        public int status
        {
            get { return _status; }
            set { _status = value; }
        }
        [DataMember]
        public string message
        {
            get { return _msg; }
            set { _msg = value; }
        }
    }
    [DataContract]
    public class RatingInsertContract
    {
        private int _status;
        private string _msg;
        [DataMember]
        public int status
        {
            get { return _status; }
            set { _status = value; }
        }
        [DataMember]
        public string message
        {
            get { return _msg; }
            set { _msg = value; }
        }
    }
    /// <summary>
    /// Adds a generated key and an admin identifier to the usual status and message. Both are
    /// strings, so their format is set entirely by whoever fills them.
    /// </summary>
    [DataContract]
    public class inbox_key_generateContract
    {
        private int _status;
        private string _msg;
        private string _UniqueKey;
        private string _AdminID;
        [DataMember]
        public int status
        {
            get { return _status; }
            set { _status = value; }
        }
        [DataMember]
        public string message
        {
            get { return _msg; }
            set { _msg = value; }
        }
        [DataMember]
        public string UniqueKey
        {
            get { return _UniqueKey; }
            set { _UniqueKey = value; }
        }
        [DataMember]
        public string AdminID
        {
            get { return _AdminID; }
            set { _AdminID = value; }
        }
    }
    /// <summary>
    /// Names a conversation by sender, recipient and inbox key. None of the three is checked here,
    /// so a member missing from the payload arrives as null.
    /// </summary>
    [DataContract]
    public class InboxDetailsRequest
    {
        private string _FromUserID;
        private string _ToUserID;
        private string _InboxKey;
        [DataMember]
        public string FromUserID
        {
            get { return _FromUserID; }
            set { _FromUserID = value; }
        }
        [DataMember]
        public string ToUserID
        {
            get { return _ToUserID; }
            set { _ToUserID = value; }
        }
        [DataMember]
        public string InboxKey
        {
            get { return _InboxKey; }
            set { _InboxKey = value; }
        }
    }
    [DataContract]
    public class InboxListContract
    {
        private int _status;
        private string _msg;
        private string _BannerImage;
        [DataMember]
        public int status
        {
            get { return _status; }
            set { _status = value; }
        }
        [DataMember]
        public string message
        {
            get { return _msg; }
            set { _msg = value; }
        }
        [DataMember]
        public string BannerImage
        {
            get { return _BannerImage; }
            set { _BannerImage = value; }
        }
        /// <summary>
        /// DataContractSerializer creates objects without running constructors or field
        /// initializers. After deserialization, these lists can be null if the payload omits them;
        /// they start empty only for objects created with new.
        /// </summary>
        [DataMember]
        public List<InboxList> data = new List<InboxList>();
        [DataMember]
        public List<WebMetaKeyword> MetaKeyword = new List<WebMetaKeyword>();
    }
    [DataContract]
    public class InboxInsertContract
    {
        /// <summary>
        /// InboxID returns the identifier of the inserted item as a string, next to status and
        /// message.
        /// </summary>
        private int _status;
        private string _msg;
        private string _Inboxid;
        [DataMember]
        public int status
        {
            get { return _status; }
            set { _status = value; }
        }
        [DataMember]
        public string message
        {
            get { return _msg; }
            set { _msg = value; }
        }
        [DataMember]
        public string InboxID
        {
            get { return _Inboxid; }
            set { _Inboxid = value; }
        }
    }
    /// <summary>
    /// Has the same three members as NotificationRemoveContract. Here, data is a free-form string
    /// payload whose content is set by the caller.
    /// </summary>
    [DataContract]
    public class DeleteDocumentContract
    {
        private int _status;
        private string _msg;
        private string _data;
        [DataMember]
        public int status
        {
            get { return _status; }
            set { _status = value; }
        }
        [DataMember]
        public string message
        {
            get { return _msg; }
            set { _msg = value; }
        }
        [DataMember]
        public string data
        {
            get { return _data; }
            set { _data = value; }
        }
    }
}
