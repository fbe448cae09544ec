/*
 * Wraps the result of an operation with a success flag, a message, short and detailed error texts,
 * affected-row and total-record counts, and a list of MailCredentialsContract entries in data.
 * Every member is DataMember-tagged, so the whole set is serialized; the counts default to 0 and
 * the flag to false until set.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace CyroVik
{
    [DataContract]
    public class NResultSet
    {
        private string _message;
        private bool _isSuccess;
        private int _affectedRows;
        private int _totalRecords;
        private string _errorMessage;
        /// <summary>
        /// Kept apart from ErrorMessage so a short and a detailed error text can be carried side by
        /// side; both are null until set.
        /// </summary>
        private string _detailedErrorMessage;
        /// <summary>
        /// Initialised to an empty list so a new result serializes an empty list, not null, when
        /// nothing is added; TotalRecords is not derived from its count and must be set separately.
        /// </summary>
        [DataMember]
        public List<MailCredentialsContract> data = new List<MailCredentialsContract>();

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
        public int AffectedRows
        {
            get
            {
                return _affectedRows;
            }
            set
            {
                _affectedRows = value;
            }
        }

        [DataMember]
        public int TotalRecords
        {
            get
            {
                return _totalRecords;
            }
            set
            {
                _totalRecords = value;
            }
        }

        [DataMember]
        public string ErrorMessage
        {
            get
            {
                return _errorMessage;
            }
            set
            {
                _errorMessage = value;
            }
        }

        [DataMember]
        public string DetailedErrorMessage
        {
            get
            {
                return _detailedErrorMessage;
            }
            set
            {
                _detailedErrorMessage = value;
            }
        }

        #endregion
    }
}
