/*
 * Serializable response shape for destination package listings: a status, a message and a banner
 * image, plus a list of destinations and a list of WebMetaKeyword entries. Each destination
 * carries an identifier, a name and its own list of FromDatepackages entries.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace CyroVik
{
    [DataContract]
    public class ViewdestinationwisepackagesContract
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


        string _BannerImage;


        [DataMember]
        public string BannerImage
        {
            get { return _BannerImage; }
            set { _BannerImage = value; }
        }


        /// <summary>
        /// Initialized empty so a new instance serializes an empty list rather than null;
        /// data-contract deserialization does not run this initializer.
        /// </summary>
        [DataMember]
        public List<FromDatepackagesDestination> data = new List<FromDatepackagesDestination>();
        
        [DataMember]
        public List<WebMetaKeyword> MetaKeyword = new List<WebMetaKeyword>();
        
    }

    public class FromDatepackagesDestination
    {
        string _DestinationID;


        public string DestinationID
        {
            get { return _DestinationID; }
            set { _DestinationID = value; }
        }

        string _DestinationName;


        public string DestinationName
        {
            get { return _DestinationName; }
            set { _DestinationName = value; }
        }


        /// <summary>
        /// Also starts empty for each new destination.
        /// </summary>
        [DataMember]
        public List<FromDatepackages> MonthYear = new List<FromDatepackages>();
        
    }
}
