/*
 * Carries a user ID and a verification code as two string DataMember properties, serialized under
 * those names. Neither is checked here, and because the code is a string, not a number, leading
 * zeros such as in "0042" are kept.
 */
using System.Runtime.Serialization;

namespace CyroVik
{
    [DataContract]
    public class VerificationCodeRequest
    {
        private string _userID;
        private string _verificationCode;

        #region PublicProperties

        [DataMember]
        public string UserID
        {
            get
            {
                return _userID;
            }
            set
            {
                _userID = value;
            }
        }

        [DataMember]
        public string VerificationCode
        {
            get
            {
                return _verificationCode;
            }
            set
            {
                _verificationCode = value;
            }
        }
        
        #endregion
    }
}
