/*
 * Serializable result carrying a status code, message, checksum hash, order identifier and payment
 * status, each a data-member property over a private field. Only the properties are marked, so the
 * wire names are the property names in their exact casing.
 */
using System.Runtime.Serialization;

namespace CyroVik
{
    [DataContract]
    public class ChecksumContract
    {
        int _status;


        [DataMember]
        public int status
        {
            get { return _status; }
            set { _status = value; }
        }

        string _message;


        [DataMember]
        public string message
        {
            get { return _message; }
            set { _message = value; }
        }


        /// <summary>
        /// Stored and returned as given; nothing here computes or checks the hash.
        /// </summary>
        string _CHECKSUMHASH;


        [DataMember]
        public string CHECKSUMHASH
        {
            get { return _CHECKSUMHASH; }
            set { _CHECKSUMHASH = value; }
        }

        string _ORDER_ID;


        [DataMember]
        public string ORDER_ID
        {
            get { return _ORDER_ID; }
            set { _ORDER_ID = value; }
        }

        string _payt_STATUS;


        [DataMember]
        public string payt_STATUS
        {
            get { return _payt_STATUS; }
            set { _payt_STATUS = value; }
        }


    }
}
