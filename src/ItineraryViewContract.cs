/*
 * Response shape for the data-contract serializer: an integer status, a message and three typed
 * lists, all marked as data members.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Web;

namespace CyroVik
{
    [DataContract]
    public class ItineraryViewContract
    {
        [DataMember]
        public int status { get; set; }
        [DataMember]
        public String message { get; set; }

        /// <summary>
        /// These lists start empty when built with new, so callers can add items without a null
        /// check.
        /// </summary>
        [DataMember]
        public List<ItineraryViewList> data = new List<ItineraryViewList>();
        [DataMember]
        public List<DocumentList> Document = new List<DocumentList>();
        [DataMember]
        public List<GroupList> GroupContact = new List<GroupList>();
    }
}
