/*
 * Carries a booking image result as a data contract: an integer status, a message and an image
 * path, each a plain property over a private field.
 */
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace CyroVik
{
    [DataContract]
    public class BookingImageContract
    {
        int _status;
        string _message;
        string _imagepath;

        /// <summary>
        /// With no Name given, DataMember serializes the lowercase property name as written.
        /// </summary>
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

        [DataMember]
        public string ImagePath
        {
            get { return _imagepath; }
            set { _imagepath = value; }
        }
    }
}
