/*
 * Defines the destinations response, a status code and message wrapping a list of DestinationList
 * rows, each giving an integer ID, a name and an integer TourTypeID.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Web;

namespace CyroVik
{
    [DataContract]
    public class GetDestinationContract
    {
        [DataMember]
        public int status { get; set; }

        [DataMember]
        public string message { get; set; }

        [DataMember]
        public List<DestinationList> data = new List<DestinationList>();

    }

    public class DestinationList
    {
        public int ID { get; set; }
        public string DestinationName { get; set; }
        public int TourTypeID { get; set; }

    }
}
