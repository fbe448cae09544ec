/*
 * Serializable response wrapper with an integer status, a message and one string payload, each a
 * marked property over a private field.
 */
using System.Runtime.Serialization;

namespace CyroVik
{
    [DataContract]
    public class PaytmpaymentgatewayContract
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
        /// The payload is one opaque string; any structure inside it is left to the reader.
        /// </summary>
        string _data;
        
        
        [DataMember]
        public string data
        {
            get { return _data; }
            set { _data = value; }
        }


        
    }
}
