/*
 * Wraps a list of GroupList contact rows in the same status, message and data envelope used by the
 * other contracts. Only the three DataMember members are serialized, and data starts empty when
 * the object is built with new.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace CyroVik
{
    [DataContractAttribute]
    public class GetGroupContactContract
    {
        int _status;
        [DataMemberAttribute]
        public int status
        {
            get { return _status; }
            set { _status = value; }
        }
        string _message;
        [DataMemberAttribute]
        public string message
        {
            get { return _message; }
            set { _message = value; }
        }
        [DataMemberAttribute]
        public List<GroupList> data = new List<GroupList>();
    }
}
