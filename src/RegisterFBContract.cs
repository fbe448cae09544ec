/*
 * Envelope for a registration response holding a status, a message and a data list of
 * GetUserLoginList rows. Only these three DataMember members are serialized, and data begins empty
 * when the object is created with new.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace CyroVik
{
    [DataContractAttribute]
    public class RegisterFBContract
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
        public List<GetUserLoginList> data=new List<GetUserLoginList>();
    }
}
