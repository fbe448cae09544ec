/*
 * Response contract for attraction names: an integer status, a message, and rows that each pair an
 * attraction type ID with a name.
 */
using System.Collections.Generic;
using System.Web;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Activation;

namespace CyroVik
{
    [DataContract]
    public class GetAttractionNameContract
    {
        [DataMember]
        public int status { get; set; }

        [DataMember]
        public string message { get; set; }

        /// <summary>
        /// Starts as an empty list, so rows can be added without a null check and a result with no
        /// rows still serializes as a list.
        /// </summary>
        [DataMember]
        public List<AttractionName> data = new List<AttractionName>();
    }

    public class AttractionName
    {
        private string attractionTypeID;
        private string name;

        public string AttractionTypeID
        {
            get { return attractionTypeID; }
            set { attractionTypeID = value; }
        }

        public string Name
        {
            get { return name; }
            set { name = value; }
        }
    }
}
