/*
 * Defines the wire shapes for an admin inbox operation. AdminInboxRequest carries the caller's
 * input, and AdminInboxContract carries the reply as a status code, a message text and a list of
 * AdminInboxList rows. Each of those rows can hold its own InboxDocumentList entries. Every member
 * except status is a string, so any numbers, dates or flags arrive as text, and whoever reads them
 * must convert them. The classes hold no logic; the code that sends or answers the request fills
 * them.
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
    /// Request body. Only members marked [DataMember] are serialized, and each goes on the wire
    /// under its property name, so renaming a property changes the contract that clients see.
    /// </summary>
    [DataContract]
    public class AdminInboxRequest
    {
        /// <summary>
        /// The backing fields are private and carry no attribute, so they are not serialized
        /// themselves; the properties below are serialized instead.
        /// </summary>
        private string _OprationType;
        private string _AdminID;
        private string _UserID;
        private string _SubjectName;
        private string _Message;
        private string _InboxKey;
        private string _InboxID;
        private string _IsKey;

        /// <summary>
        /// OprationType keeps its spelling because that spelling is the serialized name, and
        /// clients send that exact name.
        /// </summary>
        [DataMember]
        public string OprationType
        {
            get { return _OprationType; }
            set { _OprationType = value; }
        }

        [DataMember]
        public string AdminID
        {
            get { return _AdminID; }
            set { _AdminID = value; }
        }

        [DataMember]
        public string UserID
        {
            get { return _UserID; }
            set { _UserID = value; }
        }

        [DataMember]
        public string SubjectName
        {
            get { return _SubjectName; }
            set { _SubjectName = value; }
        }

        [DataMember]
        public string Message
        {
            get { return _Message; }
            set { _Message = value; }
        }

        [DataMember]
        public string InboxKey
        {
            get { return _InboxKey; }
            set { _InboxKey = value; }
        }

        [DataMember]
        public string InboxID
        {
            get { return _InboxID; }
            set { _InboxID = value; }
        }

        [DataMember]
        public string IsKey
        {
            get { return _IsKey; }
            set { _IsKey = value; }
        }
    }

    /// <summary>
    /// Reply envelope. The status and message names are lowercase here, and those exact names
    /// appear in the serialized output, so they differ in case from the request members.
    /// </summary>
    [DataContract]
    public class AdminInboxContract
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
        /// The initializer gives a fresh empty list when the object is built in code, so rows can
        /// be added directly. DataContractSerializer does not run field initializers when it reads
        /// a message, so after deserialization data is null if the element was absent.
        /// </summary>
        [DataMember]
        public List<AdminInboxList> data = new List<AdminInboxList>();
    }

    /// <summary>
    /// One inbox row. This class has no [DataContract], so the contract serializer treats it as a
    /// plain type and includes its public read/write properties and public fields, not only the
    /// marked one.
    /// </summary>
    public class AdminInboxList
    {
        #region variable initialization. 
        private string _ID;
        private string _UserID;
        private string _AdminID;
        private string _KeyID;
        private string _ToUserName;
        private string _FromUserName;
        private string _SubjectName;
        private string _MessageDate;
        private string _MessageTime;
        private string _UniqueKey;
        private string _MailText;
        private string _IsAttached;
        private string _IsAdmin;
        #endregion

        public string ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        public string UserID
        {
            get { return _UserID; }
            set { _UserID = value; }
        }

        public string AdminID
        {
            get { return _AdminID; }
            set { _AdminID = value; }
        }

        public string KeyID
        {
            get { return _KeyID; }
            set { _KeyID = value; }
        }

        public string ToUserName
        {
            get { return _ToUserName; }
            set { _ToUserName = value; }
        }

        public string FromUserName
        {
            get { return _FromUserName; }
            set { _FromUserName = value; }
        }
        public string SubjectName
        {
            get { return _SubjectName; }
            set { _SubjectName = value; }
        }
        /// <summary>
        /// Date and time are kept as two separate strings, and nothing here combines them or checks
        /// their format.
        /// </summary>
        public string MessageDate
        {
            get { return _MessageDate; }
            set { _MessageDate = value; }
        }
        public string MessageTime
        {
            get { return _MessageTime; }
            set { _MessageTime = value; }
        }
        public string UniqueKey
        {
            get { return _UniqueKey; }
            set { _UniqueKey = value; }
        }
        public string MailText
        {
            get { return _MailText; }
            set { _MailText = value; }
        }
        /// <summary>
        /// IsAttached and IsAdmin are strings, not bool, so their values are whatever text the code
        /// that fills the row puts in.
        /// </summary>
        public string IsAttached
        {
            get { return _IsAttached; }
            set { _IsAttached = value; }
        }
        public string IsAdmin
        {
            get { return _IsAdmin; }
            set { _IsAdmin = value; }
        }

        [DataMember]
        public List<InboxDocumentList> InboxDocument = new List<InboxDocumentList>();
    }
}
