/*
 * Response contract for an attraction list: an integer status, a message, and a list of attraction
 * rows. Each row holds its IDs, type name, name, city name and image as plain strings. The list
 * starts empty, so code that builds a response can append rows straight away.
 */
using System.Collections.Generic;
using System.Web;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Activation;

namespace CyroVik
{
    [DataContract]
    public class GetAttractionListContract
    {
        [DataMember]
        public int status { get; set; }

        [DataMember]
        public string message { get; set; }

        /// <summary>
        /// Initialized here so that a response built in code serializes an empty list rather than
        /// null when no rows are added.
        /// </summary>
        [DataMember]
        public List<GetAttractionList> data = new List<GetAttractionList>();
    }

    /// <summary>
    /// Has no DataContract attribute, so the data contract serializer writes every public
    /// read/write property under its own name.
    /// </summary>
    public class GetAttractionList
    {
        private string attractionID;
        private string destinationID;
        private string attractionTypeID;
        private string typeName;
        private string name;
        private string cityName;
        private string image;


        public string AttractionID
        {
            get { return attractionID; }
            set { attractionID = value; }
        }

        public string DestinationID
        {
            get { return destinationID; }
            set { destinationID = value; }
        }

        public string AttractionTypeID
        {
            get { return attractionTypeID; }
            set { attractionTypeID = value; }
        }

        public string TypeName
        {
            get { return typeName; }
            set { typeName = value; }
        }

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public string CityName
        {
            get { return cityName; }
            set { cityName = value; }
        }

        public string Image
        {
            get { return image; }
            set { image = value; }
        }

    }
}
