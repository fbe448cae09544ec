/*
 * Defines the same three-part message set for a second catalogue. The request carries one entry
 * and an operation selector, and the response holds a status, a message and a list of row objects.
 * Unlike the car type and room type responses, the status here is a string rather than an int, so
 * shared handling code must convert between the two.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Web;

namespace CyroVik
{
    [DataContract]
    public class FlightClassRequest
    {
        string _ID;
        string _Name;
        int _IsActive;
        string _Image;
        string _OperationType;
        [DataMember]
        public string ID
        {
            get { return _ID; }
            set { _ID= value; }
        }

        [DataMember]
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }

        /// <summary>
        /// IsActive is an int here but a string on GetFlightClassList, so the value needs
        /// converting when one shape feeds the other.
        /// </summary>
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
    public class FlightClassContract
    {
        string _status;
        string _message;

        [DataMember]
        public string status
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
        public List<GetFlightClassList> data = new List<GetFlightClassList>();
    }

    /// <summary>
    /// This type has no [DataContract] attribute. When it is serialized inside data, the serializer
    /// falls back to including every public read/write property, which here means all four strings.
    /// </summary>
    public class GetFlightClassList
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
