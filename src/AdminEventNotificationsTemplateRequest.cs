/*
 * Holds an admin request about event notification templates as a serializable data contract. It
 * carries an operation type, template and event IDs, a user type, a subject, and a flag plus
 * message text for each of email, SMS and push notification. Each value is a string kept in a
 * private field and read or written only through its property.
 */
using System.Web;

namespace CyroVik
{
    /// <summary>
    /// Only the properties carry DataMember, so the serializer works through them rather than the
    /// fields. No Name is given, so each property's own name becomes the serialized member name,
    /// and renaming a property changes the wire format.
    /// </summary>
    [System.Runtime.Serialization.DataContract]
    public class AdminEventNotificationsTemplateRequest
    {
        string oprationType;
        string notificationTemplateID;
        string notificationUserType;
        string eventID;
        string subjectName;
        /// <summary>
        /// The Is* flags are strings, not booleans, so nothing here checks their content; a member
        /// absent from the input stays null after deserialization.
        /// </summary>
        string isEmail;
        string emailText;
        string isSMS;
        string smsText;
        string isPushNotification;
        string pushNotificationText;

        [System.Runtime.Serialization.DataMember]
        public string OprationType { get { return this.oprationType; } set { this.oprationType = value; } }
        [System.Runtime.Serialization.DataMember]
        public string NotificationTemplateID { get { return this.notificationTemplateID; } set { this.notificationTemplateID = value; } }
        [System.Runtime.Serialization.DataMember]
        public string NotificationUserType { get { return this.notificationUserType; } set { this.notificationUserType = value; } }
        [System.Runtime.Serialization.DataMember]
        public string EventID { get { return this.eventID; } set { this.eventID = value; } }
        [System.Runtime.Serialization.DataMember]
        public string SubjectName { get { return this.subjectName; } set { this.subjectName = value; } }
        [System.Runtime.Serialization.DataMember]
        public string IsEmail { get { return this.isEmail; } set { this.isEmail = value; } }
        [System.Runtime.Serialization.DataMember]
        public string EmailText { get { return this.emailText; } set { this.emailText = value; } }
        [System.Runtime.Serialization.DataMember]
        public string IsSMS { get { return this.isSMS; } set { this.isSMS = value; } }
        [System.Runtime.Serialization.DataMember]
        public string SMSText { get { return this.smsText; } set { this.smsText = value; } }
        [System.Runtime.Serialization.DataMember]
        public string IsPushNotification { get { return this.isPushNotification; } set { this.isPushNotification = value; } }
        [System.Runtime.Serialization.DataMember]
        public string PushNotificationText { get { return this.pushNotificationText; } set { this.pushNotificationText = value; } }
    }
}
