/*
 * Groups the settings for sending mail: a sender address, company and signature names, support and
 * admin contacts, and an SMTP host, port and password, each a string property over its own field.
 * It has no DataContract attribute, yet NResultSet exposes a list of it as a DataMember, so a
 * data-contract serializer writes it as a plain type from its public read/write properties.
 * Nothing here validates or converts any value.
 */
namespace CyroVik
{
    public class MailCredentialsContract
    {
        #region PublicProperties
        /// <summary>
        /// Every field here holds null until its property is set.
        /// </summary>
        private string _fromEmailID;
        private string _companyName;
        private string _supportMobileNo;
        private string _signatureName;
        private string _supportEmailID;
        /// <summary>
        /// Any text is accepted; no address format is checked.
        /// </summary>
        private string _sMTPIpAddress;
        /// <summary>
        /// The port is a string, so it must be parsed before it can be used as a number; an empty
        /// or non-numeric value is stored without complaint.
        /// </summary>
        private string _sMTPPort;
        private string _password;
        private string _adminMobileNo;
        private string _adminEmailID;

        public string FromEmailID
        {
            get
            {
                return _fromEmailID;
            }

            set
            {
                _fromEmailID = value;
            }
        }

        public string CompanyName
        {
            get
            {
                return _companyName;
            }

            set
            {
                _companyName = value;
            }
        }

        public string SupportMobileNo
        {
            get
            {
                return _supportMobileNo;
            }

            set
            {
                _supportMobileNo = value;
            }
        }

        public string SignatureName
        {
            get
            {
                return _signatureName;
            }

            set
            {
                _signatureName = value;
            }
        }

        public string SupportEmailID
        {
            get
            {
                return _supportEmailID;
            }

            set
            {
                _supportEmailID = value;
            }
        }

        public string SMTPIpAddress
        {
            get
            {
                return _sMTPIpAddress;
            }

            set
            {
                _sMTPIpAddress = value;
            }
        }

        public string SMTPPort
        {
            get
            {
                return _sMTPPort;
            }

            set
            {
                _sMTPPort = value;
            }
        }

        public string Password
        {
            get
            {
                return _password;
            }

            set
            {
                _password = value;
            }
        }

        public string AdminMobileNo
        {
            get
            {
                return _adminMobileNo;
            }

            set
            {
                _adminMobileNo = value;
            }
        }

        public string AdminEmailID
        {
            get
            {
                return _adminEmailID;
            }

            set
            {
                _adminEmailID = value;
            }
        }
        #endregion
    }
}
