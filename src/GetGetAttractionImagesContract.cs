/*
 * Response contract for attraction images: an integer status, a message, and a list of rows. Each
 * row gives an attraction ID, an image and a title, all as strings.
 */
using System.Collections.Generic;
using System.Web;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Activation;

namespace CyroVik
{
    [DataContract]
    public class GetGetAttractionImagesContract
    {
        [DataMember]
        public int status { get; set; }

        [DataMember]
        public string message { get; set; }

        /// <summary>
        /// Starts empty. One attraction ID may appear in several rows, because nothing here
        /// enforces uniqueness or groups the rows.
        /// </summary>
        [DataMember]
        public List<AttractionImage> data = new List<AttractionImage>();
    }

    public class AttractionImage
    {
        private string attractionID;
        private string image;
        private string title;

        public string AttractionID
        {
            get { return attractionID; }
            set { attractionID = value; }
        }

        public string Image
        {
            get { return image; }
            set { image = value; }
        }

        public string Title
        {
            get { return title; }
            set { title = value; }
        }
    }
}
