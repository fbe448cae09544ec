/*
 * Holds the input for a password change: an int ID, the old password, the new password entered
 * twice and a request type string. Each DataMember property stores and returns its value
 * unchanged; nothing here checks that NewPassword equals ConfirmPassword.
 */
using System.Runtime.Serialization;

namespace CyroVik
{
    /// <summary>
    /// All five properties are DataMember-tagged, so each is serialized under its own name; ID is
    /// an int and reads 0 when it is not supplied.
    /// </summary>
    [DataContract]
    public class ChnagePasswordRequest
    {
        private int _id;
        private string _oldPassword;
        private string _newPassword;
        private string _confirmPassword;
        private string _requestType;

        #region PublicProperties

        [DataMember]
        public int ID
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
            }
        }
        [DataMember]
        public string OldPassword
        {
            get
            {
                return _oldPassword;
            }
            set
            {
                _oldPassword = value;
            }
        }

        [DataMember]
        public string NewPassword
        {
            get
            {
                return _newPassword;
            }
            set
            {
                _newPassword = value;
            }
        }

        [DataMember]
        public string ConfirmPassword
        {
            get
            {
                return _confirmPassword;
            }
            set
            {
                _confirmPassword = value;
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
