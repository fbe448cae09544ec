/*
 * Describes the messages for one catalogue of named entries, each with an image and an active
 * flag. The request carries a single entry plus an operation selector. The response pairs an int
 * status and a message with a list of entry rows. Every row member is a string, including the
 * active flag that the request sends as an int, so code that moves values between the two shapes
 * must convert it.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Web;

namespace CyroVik
{
    [DataContract]
    public class CarTypeRequest
    {
        string _ID;
        string _Name;
        int _IsActive;
        string _Image;
        /// <summary>
        /// OperationType is a free string. Nothing here restricts its values, so the code that
        /// reads the request decides what each one means.
        /// </summary>
        string _OperationType;
        [DataMember]
        public string ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        [DataMember]
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }

        [DataMember]
        public int IsActive
        {
            get { return _IsActive; }
            set { _IsActive = value; }
        }

        [DataMember]
        public string Image
        {
            get { return _Image; }
            set { _Image = value; }
        }

        [DataMember]
        public string OperationType
        {
            get { return _OperationType; }
            set { _OperationType = value; }
        }
    }

    [DataContract]
    public class CarTypeContract
    {
        int _status;
        string _message;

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
        /// The initializer gives a response built in code an empty list, ready for Add. The data
        /// contract serializer creates objects without running initializers, so a deserialized
        /// response whose payload has no data element holds null here.
        /// </summary>
        [DataMember]
        public List<CarTypeList> data = new List<CarTypeList>();
    }

    public class CarTypeList
    {
        string _ID;
        string _Name;
        string _Image;
        string _IsActive;

        public string ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }

        public string Image
        {
            get { return _Image; }
            set { _Image = value; }
        }

        public string IsActive
        {
            get { return _IsActive; }
            set { _IsActive = value; }
        }
    }
}
