/*
 * Defines the data contract pair for a PIN check: a request carrying an integer user id and a PIN,
 * and a reply with an integer status, a message and a data list.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Web;

namespace CyroVik
{
    [DataContract]
    public class DossierPincheckRequest
    {
        #region properties
        private int UserID_value;
        [DataMember]
        public int UserID
        {
            get { return UserID_value; }
            set { UserID_value = value; }
        }

        private string mypin;
        [DataMember]
        public string Pin
        {
            get { return mypin; }
            set { mypin = value; }
        }
        #endregion
    }

    [DataContract]
    public class DossierPinCheck
    {
        #region properties

        private int status_value;
        [DataMember]
        public int status
        {
            get { return status_value; }
            set { status_value = value; }
        }

        private string message_value;
        [DataMember]
        public string message
        {
            get { return message_value; }
            set { message_value = value; }
        }
        #endregion

        /// <summary>
        /// Only members marked DataMember are serialized, and this public field is one of them. It
        /// starts as an empty list when constructed, but DataContractSerializer skips field
        /// initializers on deserialization, so a received reply without data leaves it null.
        /// </summary>
        [DataMember]
        public List<GetDossierPinCheckList> data = new List<GetDossierPinCheckList>();

    }
}
