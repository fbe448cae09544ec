/*
 * Defines the login reply: a status int, a message string and a data list of GetUserLoginList
 * rows, all DataMembers serialized as lowercase status, message and data. Its shape matches
 * UserRegisterContract, which uses the same row type.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace CyroVik
{
    [DataContract]
    public class UserLoginContract
    {
        private int _status;
        private string _message;
        [DataMember]
        public List<GetUserLoginList> data = new List<GetUserLoginList>();

        #region PublicProperties
        [DataMember]
        public int status
        {
            get
            {
                return _status;
            }
            set
            {
                _status = value;
            }
        }

        [DataMember]
        public string message
        {
            get
            {
                return _message;
            }
            set
            {
                _message = value;
            }
        }
        #endregion
    }
}
