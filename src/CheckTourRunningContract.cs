/*
 * Defines two wire types. CheckTourRunningContract is an envelope with a status code, a message,
 * and a data list of CheckTourRunningList rows describing a user's tour booking and its rating
 * state. AddstatusRequest is a request carrying a user id and four notification or sharing
 * settings. Both marked classes expose only their DataMember properties; CheckTourRunningList
 * itself has no attributes and appears here as the element type of data.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace CyroVik
{
    [DataContractAttribute]
    public class CheckTourRunningContract
    {
        int _status;
        [DataMemberAttribute]
        public int status
        {
            get { return _status; }
            set { _status = value; }
        }
        string _message;
        [DataMemberAttribute]
        public string message
        {
            get { return _message; }
            set { _message = value; }
        }
        /// <summary>
        /// Starts as an empty list when built with new, so a response with no booking rows still
        /// has a list rather than null.
        /// </summary>
        [DataMemberAttribute]
        public List<CheckTourRunningList> data = new List<CheckTourRunningList>();
    }
    public class CheckTourRunningList
    {
         string _UserID;
        public string UserID
        {
            get { return _UserID; }
            set { _UserID = value; }
        }
        int _TourBookingID;
        public int TourBookingID
        {
            get { return _TourBookingID; }
            set { _TourBookingID = value; }
        }
        /// <summary>
        /// Tour_Ongoing, FinalRatingStatus and IsTodayRatingAdded are plain ints with no range
        /// enforced here; whatever codes the filling code writes pass through unchanged.
        /// </summary>
        int _Tour_Ongoing;
        public int Tour_Ongoing
        {
            get { return _Tour_Ongoing; }
            set { _Tour_Ongoing = value; }
        }
        /// <summary>
        /// EndDate and EndTime are two separate strings, not a DateTime, so no format is checked or
        /// converted here; consumers must parse them in whatever form the producer wrote.
        /// </summary>
        string _EndDate;
        public string EndDate
        {
            get { return _EndDate; }
            set { _EndDate = value; }
        }
        string _EndTime;
        public string EndTime
        {
            get { return _EndTime; }
            set { _EndTime = value; }
        }
        int _FinalRatingStatus;
        public int FinalRatingStatus
        {
            get { return _FinalRatingStatus; }
            set { _FinalRatingStatus = value; }
        }
        int _IsTodayRatingAdded;
        public int IsTodayRatingAdded
        {
            get { return _IsTodayRatingAdded; }
            set { _IsTodayRatingAdded = value; }
        }
        string _IsGroupPackage;
        public string IsGroupPackage
        {
            get { return _IsGroupPackage; }
            set { _IsGroupPackage = value; }
        }
    }

    [DataContractAttribute]
    public class AddstatusRequest
    {
        string _UserID;
        [DataMemberAttribute]
        public string UserID
        {
            get { return _UserID; }
            set { _UserID = value; }
        }
        /// <summary>
        /// Each setting is a string rather than a bool, so this type accepts any text; interpreting
        /// the value is left to the code that handles the request.
        /// </summary>
        string _EmailNotification;
        [DataMemberAttribute]
        public string EmailNotification
        {
            get { return _EmailNotification; }
            set { _EmailNotification = value; }
        }
        string _SMSNotification;
        [DataMemberAttribute]
        public string SMSNotification
        {
            get { return _SMSNotification; }
            set { _SMSNotification = value; }
        }
        string _PushNotification;
        [DataMemberAttribute]
        public string PushNotification
        {
            get { return _PushNotification; }
            set { _PushNotification = value; }
        }
        string _ShareContact;
        [DataMemberAttribute]
        public string ShareContact
        {
            get { return _ShareContact; }
            set { _ShareContact = value; }
        }
    }
}
