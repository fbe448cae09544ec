/*
 * Carries an agent's password change input: a numeric agent id plus old, new and confirmation
 * password strings, all marked for serialization.
 */
using System.Runtime.Serialization;
using System.Web;


namespace CyroVik
{
    [DataContract]
    public class AgentChangePasswordRequest
    {
        /// <summary>
        /// AgentID is an int, so an absent value reads as 0. The class itself does not compare
        /// NewPassword with ConfirmPassword.
        /// </summary>
        private int _AgentID;
        private string _OldPassword;
        private string _NewPassword;
        private string _ConfirmPassword;

        [DataMember]
        public int AgentID
        {
            get { return _AgentID; }
            set { _AgentID = value; }
        }

        [DataMember]
        public string OldPassword
        {
            get { return _OldPassword; }
            set { _OldPassword = value; }
        }

        [DataMember]
        public string NewPassword
        {
            get { return _NewPassword; }
            set { _NewPassword = value; }
        }

        [DataMember]
        public string ConfirmPassword
        {
            get { return _ConfirmPassword; }
            set { _ConfirmPassword = value; }
        }
    }
}
