/*
 * Carries a status code, a message and a data string as a serializable response body; each
 * property only reads or writes its private field, with no checks.
 */
using System.Runtime.Serialization;
using System.Web;

namespace CyroVik
{
    /// <summary>
    /// Every property is marked DataMember with no Name, so the serialized names are the lowercase
    /// status, message and data.
    /// </summary>
    [DataContract()]
    public class AskQuoteRemoveContract
    {
        private int _status;
        private string _message;
        private string _data;

        [DataMember]
        public int status
        {
            get { return this._status; }
            set { this._status = value; }
        }

        [DataMember]
        public string message
        {
            get { return this._message; }
            set { this._message = value; }
        }

        [DataMember]
        public string data
        {
            get { return this._data; }
            set { this._data = value; }
        }

    }
}
