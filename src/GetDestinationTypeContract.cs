/*
 * Describes the response for destination types: a numeric status, a message and a list of
 * DestinationTypeList entries that starts out empty.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Web;

namespace CyroVik
{
    [DataContract]
    public class GetDestinationTypeContract
    {
        [DataMember]
        public int status { get; set; }

        [DataMember]
        public string message { get; set; }

        [DataMember]
        public List<DestinationTypeList> data = new List<DestinationTypeList>();
    }
}
