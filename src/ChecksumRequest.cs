/*
 * Serializable request holding order, customer, contact, channel, amount, website and callback
 * values as strings, each a data-member property over a private field. No value is validated,
 * trimmed or converted here, so callers must supply each one already in the form the receiver
 * expects.
 */
using System.Runtime.Serialization;

namespace CyroVik
{
    [DataContract]
    public class ChecksumRequest
    {
        string _ORDER_ID;


        [DataMember]
        public string ORDER_ID
        {
            get { return _ORDER_ID; }
            set { _ORDER_ID = value; }
        }
        
        

        string _EMAIL;


        [DataMember]
        public string EMAIL
        {
            get { return _EMAIL; }
            set { _EMAIL = value; }
        }

        string _MOBILE_NO;


        [DataMember]
        public string MOBILE_NO
        {
            get { return _MOBILE_NO; }
            set { _MOBILE_NO = value; }
        }


        string _CUST_ID;


        [DataMember]
        public string CUST_ID
        {
            get { return _CUST_ID; }
            set { _CUST_ID = value; }
        }

        string _CHANNEL_ID;


        [DataMember]
        public string CHANNEL_ID
        {
            get { return _CHANNEL_ID; }
            set { _CHANNEL_ID = value; }
        }

        /// <summary>
        /// The amount stays a string, so its decimal form and separators pass through exactly as
        /// assigned.
        /// </summary>
        string _TXN_AMOUNT;


        [DataMember]
        public string TXN_AMOUNT
        {
            get { return _TXN_AMOUNT; }
            set { _TXN_AMOUNT = value; }
        }

        string _WEBSITE;


        [DataMember]
        public string WEBSITE
        {
            get { return _WEBSITE; }
            set { _WEBSITE = value; }
        }

        string _CALLBACK_URL;


        /// <summary>
        /// The wire name is the property name as written, so renaming it changes the serialized
        /// key.
        /// </summary>
        [DataMember]
        public string CALLBACK_URL
        {
            get { return _CALLBACK_URL; }
            set { _CALLBACK_URL = value; }
        }


    }
}
