/*
 * Defines the request and response shapes that a WCF service exchanges for notifications, final
 * tour ratings and the user inbox. The response wrappers (NotificationlistContract,
 * GetNotificationContract, CheckFinalRatingContract and InboxDetailsContract) pair an integer
 * status and a message with a data list of row objects. The request types carry the fields a
 * client posts for a rating, an inbox message or a document deletion. Every scalar member other
 * than status is a string, so nothing here parses or range-checks IDs, ratings or dates; the code
 * that reads them must convert them. The types hold no behaviour beyond getters and setters and
 * share no state.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Activation;
using System.ServiceModel.Web;
using System.Runtime.Serialization;
using System.Collections.Generic;
using System.Web;
using System.Data.SqlClient;
using System.Drawing.Imaging;

namespace CyroVik
{
    /// <summary>
    /// Response envelope for a notification list that also sends a BannerImage string alongside the
    /// rows in data. Because the class is a DataContract, only members tagged DataMember go on the
    /// wire, so the private backing fields are never serialized.
    /// </summary>
    [DataContract]
    public class NotificationlistContract
    {
        #region private fields

        /// <summary>
        /// Defaults to 0 until set; the code here gives no meaning to particular status values.
        /// </summary>
        private int status_;
        private string message_;
        private string BannerImage_;

        #endregion

        #region Public Properties

        /// <summary>
        /// With no explicit Name on the attribute, the member name becomes the XML element or JSON
        /// key, so renaming this property changes what clients must read.
        /// </summary>
        [DataMember]
        public int status
        {
            get { return status_; }
            set { status_ = value; }
        }

        [DataMember]
        public string message
        {
            get { return message_; }
            set { message_ = value; }
        }

        [DataMember]
        public string BannerImage
        {
            get { return BannerImage_; }
            set { BannerImage_ = value; }
        }

        /// <summary>
        /// This is a public field rather than a property, and DataMember still applies to it. Built
        /// in code, it starts as an empty list, so callers can Add rows without a null check. The
        /// DataContractSerializer does not run field initializers when deserializing, so a received
        /// instance that lacks this element holds null here.
        /// </summary>
        [DataMember]
        public List<GetNotificationList> data = new List<GetNotificationList>();
        #endregion
    }

    /// <summary>
    /// Has the same status, message and data envelope as NotificationlistContract but no
    /// BannerImage, and its rows are GetNotification objects.
    /// </summary>
    [DataContract]
    public class GetNotificationContract
    {
        #region private fields

        private int status_;
        private string message_;

        #endregion

        #region Public Properties

        [DataMember]
        public int status
        {
            get { return status_; }
            set { status_ = value; }
        }

        [DataMember]
        public string message
        {
            get { return message_; }
            set { message_ = value; }
        }

        /// <summary>
        /// Its rows are GetNotification, which has no DataContract attribute, so the
        /// DataContractSerializer serializes every public read/write property of each row under
        /// that property's name.
        /// </summary>
        [DataMember]
        public List<GetNotification> data = new List<GetNotification>();
        #endregion
    }


    /// <summary>
    /// One notification row. NotificationDate is a preformatted string, so clients receive whatever
    /// format the filling code wrote, not a DateTime formatted by the serializer.
    /// </summary>
    public class GetNotification
    {
        private string NotificationID_;
        public string NotificationID
        {
            get { return NotificationID_; }
            set { NotificationID_ = value; }
        }

        private string BookingID_;
        public string BookingID
        {
            get { return BookingID_; }
            set { BookingID_ = value; }
        }

        private string PackageID_;
        public string PackageID
        {
            get { return PackageID_; }
            set { PackageID_ = value; }
        }

        private string NotificationDate_;
        public string NotificationDate
        {
            get { return NotificationDate_; }
            set { NotificationDate_ = value; }
        }

        private string NotificationType_;
        public string NotificationType
        {
            get { return NotificationType_; }
            set { NotificationType_ = value; }
        }

        private string NotificationTitle_;
        public string NotificationTitle
        {
            get { return NotificationTitle_; }
            set { NotificationTitle_ = value; }
        }

        private string Description_;
        public string Description
        {
            get { return Description_; }
            set { Description_ = value; }
        }
    }

    /// <summary>
    /// Response envelope for a final-rating check; it has the same status, message and data shape
    /// as the other wrappers, with CheckfinalList rows.
    /// </summary>
    [DataContract]
    public class CheckFinalRatingContract
    {
        #region private fields

        private int status_;
        private string message_;

        #endregion

        #region Public Properties

        [DataMember]
        public int status
        {
            get { return status_; }
            set { status_ = value; }
        }

        [DataMember]
        public string message
        {
            get { return message_; }
            set { message_ = value; }
        }

        /// <summary>
        /// Starts empty when built in code, and the same initializer rule as the other data lists
        /// applies on deserialization.
        /// </summary>
        [DataMember]
        public List<CheckfinalList> data = new List<CheckfinalList>();
        #endregion
    }

    /// <summary>
    /// Request a client posts to give a final rating for one tour booking. Rating is text, so any
    /// numeric range must be enforced by the code that reads it. In XML, members without an Order
    /// are written in alphabetical order, not in declaration order.
    /// </summary>
    [DataContract]
    public class FinalRatingRequest
    {
        private string UserID_;
        [DataMember]
        public string UserID
        {
            get { return UserID_; }
            set { UserID_ = value; }
        }

        private string TourBookingID_;
        [DataMember]
        public string TourBookingID
        {
            get { return TourBookingID_; }
            set { TourBookingID_ = value; }
        }

        private string Rating_;
        [DataMember]
        public string Rating
        {
            get { return Rating_; }
            set { Rating_ = value; }
        }

        private string Comments_;
        [DataMember]
        public string Comments
        {
            get { return Comments_; }
            set { Comments_ = value; }
        }

    }

    /// <summary>
    /// Request for inserting a rating; it has the fields of FinalRatingRequest plus a DateTime
    /// value supplied by the caller.
    /// </summary>
    [DataContract]
    public class RatingInsertRequest
    {
        private string TourBookingID_;
        [DataMember]
        public string TourBookingID
        {
            get { return TourBookingID_; }
            set { TourBookingID_ = value; }
        }

        private string UserID_;
        [DataMember]
        public string UserID
        {
            get { return UserID_; }
            set { UserID_ = value; }
        }

        private string Rating_;
        [DataMember]
        public string Rating
        {
            get { return Rating_; }
            set { Rating_ = value; }
        }

        /// <summary>
        /// The timestamp arrives from the caller as text; nothing here checks its format or fills
        /// it in when it is absent.
        /// </summary>
        private string DateTime_;
        [DataMember]
        public string DateTime
        {
            get { return DateTime_; }
            set { DateTime_ = value; }
        }

        private string Comments_;
        [DataMember]
        public string Comments
        {
            get { return Comments_; }
            set { Comments_ = value; }
        }

    }

    /// <summary>
    /// Response envelope for inbox messages, with InboxDetails rows in data.
    /// </summary>
    [DataContract]
    public class InboxDetailsContract
    {
        #region private fields

        private int status_;
        private string message_;

        #endregion

        #region Public Properties

        [DataMember]
        public int status
        {
            get { return status_; }
            set { status_ = value; }
        }

        [DataMember]
        public string message
        {
            get { return message_; }
            set { message_ = value; }
        }

        /// <summary>
        /// Each row can carry its own nested document list, so the serialized output is two levels
        /// deep.
        /// </summary>
        [DataMember]
        public List<InboxDetails> data = new List<InboxDetails>();
        #endregion
    }

    /// <summary>
    /// One inbox message: sender and recipient IDs, names and images, subject, body, and the date
    /// and time as separate strings. IsAttached and IsAdmin are strings, not bools, so their values
    /// are whatever the filling code writes.
    /// </summary>
    public class InboxDetails
    {
        private string FromUserID_;
        public string FromUserID
        {
            get { return FromUserID_; }
            set { FromUserID_ = value; }
        }

        private string FromUserName_;
        public string FromUserName
        {
            get { return FromUserName_; }
            set { FromUserName_ = value; }
        }

        private string FromUserImage_;
        public string FromUserImage
        {
            get { return FromUserImage_; }
            set { FromUserImage_ = value; }
        }

        private string ToUserID_;
        public string ToUserID
        {
            get { return ToUserID_; }
            set { ToUserID_ = value; }
        }

        private string ToUserName_;
        public string ToUserName
        {
            get { return ToUserName_; }
            set { ToUserName_ = value; }
        }

        private string ToUserImage_;
        public string ToUserImage
        {
            get { return ToUserImage_; }
            set { ToUserImage_ = value; }
        }

        private string subjectName_;
        public string subjectName
        {
            get { return subjectName_; }
            set { subjectName_ = value; }
        }

        private string MailText_;
        public string MailText
        {
            get { return MailText_; }
            set { MailText_ = value; }
        }

        private string MsgDate_;
        public string MsgDate
        {
            get { return MsgDate_; }
            set { MsgDate_ = value; }
        }

        private string MsgTime_;
        public string MsgTime
        {
            get { return MsgTime_; }
            set { MsgTime_ = value; }
        }

        private string FileName_;
        public string FileName
        {
            get { return FileName_; }
            set { FileName_ = value; }
        }

        private string IsAttached_;
        public string IsAttached
        {
            get { return IsAttached_; }
            set { IsAttached_ = value; }
        }

        private string IsAdmin_;
        public string IsAdmin
        {
            get { return IsAdmin_; }
            set { IsAdmin_ = value; }
        }

        private string UniqueKey_;
        public string UniqueKey
        {
            get { return UniqueKey_; }
            set { UniqueKey_ = value; }
        }

        /// <summary>
        /// When built in code, a message without documents serializes as an empty list rather than
        /// null.
        /// </summary>
        [DataMember]
        public List<InboxDocumentList> InboxDocument = new List<InboxDocumentList>();
    }

    /// <summary>
    /// A single entry of InboxDetails.InboxDocument, made of an ID and a Document string.
    /// </summary>
    public class InboxDocumentList
    {
        private string ID_;
        public string ID
        {
            get { return ID_; }
            set { ID_ = value; }
        }

        private string Document_;
        public string Document
        {
            get { return Document_; }
            set { Document_ = value; }
        }
    }

    /// <summary>
    /// Summary row for a message, holding recipient details, subject, date, time and a UniqueKey
    /// but no body or attachments.
    /// </summary>
    public class InboxList
    {
        private string ID_;
        public string ID
        {
            get { return ID_; }
            set { ID_ = value; }
        }

        private string UserID_;
        public string UserID
        {
            get { return UserID_; }
            set { UserID_ = value; }
        }

        private string ToUserID_;
        public string ToUserID
        {
            get { return ToUserID_; }
            set { ToUserID_ = value; }
        }

        private string ToUserName_;
        public string ToUserName
        {
            get { return ToUserName_; }
            set { ToUserName_ = value; }
        }

        private string ToUserImage_;
        public string ToUserImage
        {
            get { return ToUserImage_; }
            set { ToUserImage_ = value; }
        }

        private string SubjectName_;
        public string SubjectName
        {
            get { return SubjectName_; }
            set { SubjectName_ = value; }
        }

        private string MessageDate_;
        public string MessageDate
        {
            get { return MessageDate_; }
            set { MessageDate_ = value; }
        }

        private string MessageTime_;
        public string MessageTime
        {
            get { return MessageTime_; }
            set { MessageTime_ = value; }
        }

        private string UniqueKey_;
        public string UniqueKey
        {
            get { return UniqueKey_; }
            set { UniqueKey_ = value; }
        }
    }

    /// <summary>
    /// Request for sending an inbox message from FromUserID to ToUserID. InboxKey, TourBookingID
    /// and the string flag IsCustomize are passed through as text for the service to interpret.
    /// </summary>
    [DataContract]
    public class InboxInsertRequest
    {
        private string FromUserID_;
        [DataMember]
        public string FromUserID
        {
            get { return FromUserID_; }
            set { FromUserID_ = value; }
        }

        private string ToUserID_;
        [DataMember]
        public string ToUserID
        {
            get { return ToUserID_; }
            set { ToUserID_ = value; }
        }

        private string SubjectName_;
        [DataMember]
        public string SubjectName
        {
            get { return SubjectName_; }
            set { SubjectName_ = value; }
        }

        private string Message_;
        [DataMember]
        public string Message
        {
            get { return Message_; }
            set { Message_ = value; }
        }

        private string IsCustomize_;
        [DataMember]
        public string IsCustomize
        {
            get { return IsCustomize_; }
            set { IsCustomize_ = value; }
        }

        private string InboxKey_;
        [DataMember]
        public string InboxKey
        {
            get { return InboxKey_; }
            set { InboxKey_ = value; }
        }

        private string TourBookingID_;
        [DataMember]
        public string TourBookingID
        {
            get { return TourBookingID_; }
            set { TourBookingID_ = value; }
        }
    }

    /// <summary>
    /// Carries only the ID of the document to delete, as a string.
    /// </summary>
    [DataContract]
    public class DeleteDocumentRequest
    {
        private string DocumentID_;
        [DataMember]
        public string DocumentID
        {
            get { return DocumentID_; }
            set { DocumentID_ = value; }
        }
    }
}
