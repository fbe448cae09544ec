/*
 * Carries both login inputs (an email and a password) and result data (an admin id, two counts, a
 * success flag, a message and profile strings) as one serializable record. Each private field
 * backs one public property marked as a data member, so all twelve values are sent and received.
 * Nothing in this type fills, checks or links these values.
 */
using System.Runtime.Serialization;

namespace CyroVik
{
    [DataContract]
    public class AgentLoginContract
    {   
        /// <summary>
        /// The backing fields carry no attribute. On a [DataContract] type only marked members are
        /// serialized, so the wire names are the property names, with case kept.
        /// </summary>
        string _EmailID;
        string _Password;
        /// <summary>
        /// Members missing from an incoming payload keep their defaults: 0 for the ints, false for
        /// IsSuccess and null for the strings.
        /// </summary>
        int _AdminId;
        int _AffectedRows;
        int _TotalRecords;
        bool _IsSuccess;
        string _Message;
        string _FirstName;
        string _LastName;
        string _Address;
        string _MobileNumber;
        string _Image;
        [DataMember]
        public string EmailID
        {
            get { return _EmailID; }
            set { _EmailID = value; }
        }

        [DataMember]
        public string Password
        {
            get { return _Password; }
            set { _Password = value; }
        }

        [DataMember]
        public int AdminId
        {
            get { return _AdminId; }
            set { _AdminId = value; }
        }

        [DataMember]
        public int AffectedRows
        {
            get { return _AffectedRows; }
            set { _AffectedRows = value; }
        }

        [DataMember]
        public int TotalRecords
        {
            get { return _TotalRecords; }
            set { _TotalRecords = value; }
        }

        [DataMember]
        public bool IsSuccess
        {
            get { return _IsSuccess; }
            set { _IsSuccess = value; }
        }

        [DataMember]
        public string Message
        {
            get { return _Message; }
            set { _Message = value; }
        }

        [DataMember]
        public string FirstName
        {
            get { return _FirstName; }
            set { _FirstName = value; }
        }

        [DataMember]
        public string LastName
        {
            get { return _LastName; }
            set { _LastName = value; }
        }

        [DataMember]
        public string Address
        {
            get { return _Address; }
            set { _Address = value; }
        }

        [DataMember]
        public string MobileNumber
        {
            get { return _MobileNumber; }
            set { _MobileNumber = value; }
        }

        [DataMember]
        public string Image
        {
            get { return _Image; }
            set { _Image = value; }
        }
    }
}
