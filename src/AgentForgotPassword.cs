/*
 * Carries a single email address for a forgot password request, serialized as Email.
 */
using System.Runtime.Serialization;
using System.Web;

namespace CyroVik
{
    [DataContract]
    public class AgentForgotPassword
    {
        string _Email;

        [DataMember]
        public string Email
        {
            get { return _Email; }
            set { _Email = value; }
        }
    }
}
