/*
 * Carries the input for a forgot-password request, an email address and a request type string, as
 * two DataMember properties stored without validation, so an empty or malformed email is kept as
 * given.
 */
using System.Runtime.Serialization;

namespace CyroVik
{
    [DataContract]
    public class ForgotPasswordRequest
    {
        private string _email;
        private string _requestType;

        #region PublicProperties

        [DataMember]
        public string Email
        {
            get
            {
                return _email;
            }
            set
            {
                _email = value;
            }
        }

        [DataMember]
        public string RequestType
        {
            get
            {
                return _requestType;
            }
            set
            {
                _requestType = value;
            }
        }

        #endregion
    }
}
