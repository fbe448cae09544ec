/*
 * Reports the outcome of an image operation through a success flag, a message, an error message
 * and a path string, all serialized as DataMembers under their property names.
 */
using System.Runtime.Serialization;

namespace CyroVik
{
    [DataContract]
    public class ImageReturnContract
    {
        private string _message;
        /// <summary>
        /// Defaults to false, so a result whose flag is never set reads as a failure.
        /// </summary>
        private bool _isSuccess;
        private string _profilePath;
        /// <summary>
        /// Backing field for ErrorMessage; only the property name ErrorMessage is used in
        /// serialization, not this field's name.
        /// </summary>
        private string _erroMessage;

        #region PublicProperties

        [DataMember]
        public string Message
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

        [DataMember]
        public bool IsSuccess
        {
            get
            {
                return _isSuccess;
            }
            set
            {
                _isSuccess = value;
            }
        }

        [DataMember]
        public string ProfilePath
        {
            get
            {
                return _profilePath;
            }
            set
            {
                _profilePath = value;
            }
        }

        [DataMember]
        public string ErrorMessage
        {
            get
            {
                return _erroMessage;
            }
            set
            {
                _erroMessage = value;
            }
        }

        #endregion
    }
}
