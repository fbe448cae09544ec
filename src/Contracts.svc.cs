/*
 * Defines the data shapes a service exchanges: two request types carry coupon and
 * event-notification operations in, and five response envelopes carry an int status, a text
 * message and a list of row objects out. The envelopes and requests are data contracts, so only
 * their DataMember-marked members are serialized, while the row classes carry no attributes and go
 * out with all their public properties. Every value in the requests and rows is a string, so
 * nothing here fixes the format of amounts, dates, IDs or flags.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Web.UI;
using Newtonsoft.Json;

namespace CyroVik
{
    /// <summary>
    /// Marking the class as a data contract makes serialization opt-in: a member added without
    /// DataMember is silently left out of the output. Json.NET honors the same opt-in rule for
    /// classes carrying this attribute.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute]
    public class WebInvoiceVerificationContract
    {
        /// <summary>
        /// An int left unset stays 0, so an envelope built without assigning status reports 0.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int status { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string message { get; set; }

        /// <summary>
        /// The list is created with each instance, so a new envelope serializes data as an empty
        /// list, not null, unless code assigns null. It is a public field rather than a property;
        /// DataMember applies to fields as well, so it is still sent.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public List<InvoiceVerificationList> data = new List<InvoiceVerificationList>();
    }

    /// <summary>
    /// No DataContract attribute, so DataContractSerializer handles it as a plain type and writes
    /// every public read/write property. Adding the attribute would switch it to opt-in and drop
    /// every property not marked DataMember.
    /// </summary>
    public class InvoiceVerificationList
    {
        public string UserName { get; set; }
        public string MobileNo { get; set; }
        public string EmailID { get; set; }
        public string BalanceDue { get; set; }
        public string InvoiceNo { get; set; }
        public string DueDate { get; set; }
        public string InvoiceDate { get; set; }
    }

    /// <summary>
    /// Request carried into the service for coupon operations; every field arrives as text and none
    /// is checked here.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute]
    public class WebCouponCodeRequest
    {
        /// <summary>
        /// DataMember without a Name uses the property name as the wire key, so this spelling is
        /// what clients send, and renaming the property changes the contract.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OprationType { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CouponCodeID { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Title { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CouponCode { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Type { get; set; }

        /// <summary>
        /// Amount and Percentage both exist as separate strings; nothing in this class ties either
        /// one to the value of Type.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Amount { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Percentage { get; set; }

        /// <summary>
        /// Dates travel as plain strings, so their format is whatever sender and receiver agree on.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FromDate { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ToDate { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MaxAmount { get; set; }

    }

    [System.Runtime.Serialization.DataContractAttribute]
    public class WebCouponCodeContract
    {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int status { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string message { get; set; }

        /// <summary>
        /// Same empty-list default as the invoice envelope, here holding coupon rows.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public List<CouponCodeList> data = new List<CouponCodeList>();
    }

    /// <summary>
    /// Row shape for coupon results; it mirrors the request fields but names the key ID instead of
    /// CouponCodeID.
    /// </summary>
    public class CouponCodeList
    {
        public string ID { get; set; }
        public string Title { get; set; }
        public string CouponCode { get; set; }
        public string Type { get; set; }
        public string Amount { get; set; }
        public string Percentage { get; set; }
        public string FromDate { get; set; }
        public string ToDate { get; set; }
        public string MaxAmount { get; set; }
    }

    [System.Runtime.Serialization.DataContractAttribute]
    public class AdminEventNotificationsTemplateContract
    {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int status { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string message { get; set; }

        /// <summary>
        /// Starts as an empty list per instance, like the other envelopes.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public List<AdminEventNotificationsTemplateList> data = new List<AdminEventNotificationsTemplateList>();
    }

    public class AdminEventNotificationsTemplateList
    {
        public string ID { get; set; }
        public string NotificationUserType { get; set; }
        public string EventID { get; set; }
        /// <summary>
        /// The Is flags are strings rather than bool, so any text can appear and readers must
        /// compare it as text.
        /// </summary>
        public string IsEmail { get; set; }
        public string SubjectName { get; set; }
        public string EmailText { get; set; }
        public string IsSMS { get; set; }
        public string SMSText { get; set; }
        public string IsPushNotification { get; set; }
        public string PushNotificationText { get; set; }
    }

    /// <summary>
    /// Request for event-notification operations; like the coupon request, its keys follow the
    /// property names exactly.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute]
    public class AdminEventNotificationsRequest
    {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OprationType { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NotificationID { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UserID { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SubjectName { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string IsEmail { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EmailText { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string IsSMS { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SMSText { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string IsPushNotification { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PushNotificationText { get; set; }


    }

    /// <summary>
    /// Envelope for notification rows; unlike the template envelope, its rows carry UserID instead
    /// of NotificationUserType and EventID.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute]
    public class AdminEventNotificationsContract
    {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int status { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string message { get; set; }

        /// <summary>
        /// Initialized per instance, so an unfilled response sends an empty array.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public List<EventNotificationsList> data = new List<EventNotificationsList>();
    }

    public class EventNotificationsList
    {
        public string ID { get; set; }
        public string UserID { get; set; }
        public string IsEmail { get; set; }
        public string SubjectName { get; set; }
        public string EmailText { get; set; }
        public string IsSMS { get; set; }
        public string SMSText { get; set; }
        public string IsPushNotification { get; set; }
        public string PushNotificationText { get; set; }
    }

    /// <summary>
    /// Envelope returning itinerary rows for a package, with the same status and message pair as
    /// the other envelopes.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute]
    public class AdminPackageItineraryContract
    {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int status { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string message { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public List<AdminPackageItinerary> data = new List<AdminPackageItinerary>();
    }

    /// <summary>
    /// Each row ties a day of a package to a city, facility and hotel by string IDs; Day is text
    /// too, so ordering by it compares strings, where "10" sorts before "2".
    /// </summary>
    public class AdminPackageItinerary
    {
        public string ID { get; set; }
        public string PackageID { get; set; }
        public string FacilityID { get; set; }
        public string Location { get; set; }
        public string Title { get; set; }
        public string CityID { get; set; }
        public string Day { get; set; }
        public string Description { get; set; }
        public string HotelID { get; set; }

    }


}
