/*
 * Defines the wire shapes for review operations. ReviewRequest carries the input, and
 * ReviewContract returns a status code, a message text and a list of AgentReviewList rows. All
 * request and row values are strings, Rating included, so no numeric range for a rating is
 * enforced here. The classes hold data only.
 */
using System;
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
using System.ComponentModel;
using System.Data.SqlTypes;
using System.Security.Cryptography.X509Certificates;

namespace CyroVik
{
    /// <summary>
    /// Only the [DataMember] properties are serialized, each under its own name. OprationType keeps
    /// its spelling because that spelling is the wire name.
    /// </summary>
    [DataContract]
    public class ReviewRequest
    {
        private string _OprationType;
        private string _ReviewID;
        private string _ReviewTitle;
        private string _Description;
        private string _Rating;
        private string _PackageID;
        private string _Type;

        [DataMember]
        public string OprationType
        {
            get { return _OprationType; }
            set { _OprationType = value; }
        }

        [DataMember]
        public string ReviewID
        {
            get { return _ReviewID; }
            set { _ReviewID = value; }
        }

        [DataMember]
        public string ReviewTitle
        {
            get { return _ReviewTitle; }
            set { _ReviewTitle = value; }
        }

        [DataMember]
        public string Description
        {
            get { return _Description; }
            set { _Description = value; }
        }

        [DataMember]
        public string Rating
        {
            get { return _Rating; }
            set { _Rating = value; }
        }
        [DataMember]
        public string PackageID
        {
            get { return _PackageID; }
            set { _PackageID = value; }
        }

        /// <summary>
        /// Type is a plain string, and this class defines no set of allowed values for it.
        /// </summary>
        [DataMember]
        public string Type
        {
            get { return _Type; }
            set { _Type = value; }
        }
    }

    [DataContract]
    public class ReviewContract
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
        /// The list is built empty in code so rows can be appended. A deserialized reply without a
        /// data element leaves this field null, because the serializer skips field initializers.
        /// </summary>
        [DataMember]
        public List<AgentReviewList> data = new List<AgentReviewList>();
    }

    /// <summary>
    /// Row type without [DataContract]. The serializer infers its members from the public
    /// read/write properties, which carry the same four names as the matching request fields.
    /// </summary>
    public class AgentReviewList
    {
        #region Variable Initilaization
        private string _ReviewID;
        private string _ReviewTitle;
        private string _Description;
        private string _Rating;

        #endregion

        public string ReviewID
        {
            get { return _ReviewID; }
            set { _ReviewID = value; }
        }
        public string ReviewTitle
        {
            get { return _ReviewTitle; }
            set { _ReviewTitle = value; }
        }
        public string Description
        {
            get { return _Description; }
            set { _Description = value; }
        }
        public string Rating
        {
            get { return _Rating; }
            set { _Rating = value; }
        }
    }
}
