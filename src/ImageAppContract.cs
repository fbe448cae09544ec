/*
 * Holds a status code, message and image path as a data contract; the three properties only read
 * and write their backing fields and do no checks.
 */
using System.Runtime.Serialization;

namespace CyroVik

{
    [DataContract]
    public class ImageAppContract
    {

        private int _status;

        /// <summary>
        /// The property names are lowercase, so the serialized member names are status, message and
        /// imagePath.
        /// </summary>
        [DataMember]
        public int status
        {
            get { return _status; }
            set { _status = value; }
        }

        private string _message;

        [DataMember]
        public string message
        {
            get { return _message; }
            set { _message = value; }
        }

        private string _imagePath;

        [DataMember]
        public string imagePath
        {
            get { return _imagePath; }
            set { _imagePath = value; }
        }



    }



}
