/*
 * Carries destination image operations: a request with an ID, DestinationID, title, file name,
 * IsMain flag and OperationType string, and a response with status, message and a list of image
 * rows.
 */
using System.Runtime.Serialization;
using System.Collections.Generic;
using System.Web;

namespace CyroVik
{
    [DataContract]
    public class DestinationImageRequest
    {
        [DataMember]
        public int ID { get; set; }
        [DataMember]
        public int DestinationID { get; set; }
        [DataMember]
        public string ImageTitle { get; set; }
        [DataMember]
        public string ImageName { get; set; }
        [DataMember]
        public string OperationType { get; set; }
        [DataMember]
        public int IsMain { get; set; }
    }
    [DataContract]
    public class DestinationImageContract
    {
        [DataMember]
        public int status { get; set; }
        [DataMember]
        public string message { get; set; }
        /// <summary>
        /// Starts as an empty list when constructed in code, so callers can append rows directly
        /// and an empty result is still a list.
        /// </summary>
        [DataMember]
        public List<DestinationImageList> data = new List<DestinationImageList>();

    }

    public class DestinationImageList
    {
        public int ID { get; set; }
        public string ImageName { get; set; }
        public string ImageTitle { get; set; }
        public int IsMain { get; set; }
        public int DestinationID { get; set; }
       
    }

   
}
