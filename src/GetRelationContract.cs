/*
 * Defines the relations response, carrying a numeric status, a message and a list of RelationList
 * items that starts out empty.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Web;

namespace CyroVik
{
    [DataContract]
    public class GetRelationContract
    {
        [DataMember]
        public int status { get; set; }

        [DataMember]
        public string message { get; set; }

        [DataMember]
        public List<RelationList> data = new List<RelationList>();

    }
}
