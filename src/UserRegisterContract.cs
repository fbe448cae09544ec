/*
 * Defines the registration reply and the user row it shares with the login reply.
 * UserRegisterContract has the same members as UserLoginContract, a status int, a message string
 * and a data list of GetUserLoginList items, so both replies serialize to the same shape.
 * GetUserLoginList is a flat profile record of string properties, each reading and writing its own
 * field without checks.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace CyroVik
{
    [DataContract]
    public class UserRegisterContract
    {
        private int _status;
        private string _message;
        /// <summary>
        /// Starts as an empty list, so a new reply can take rows at once and serializes an empty
        /// list rather than null when none are added.
        /// </summary>
        [DataMember]
        public List<GetUserLoginList> data = new List<GetUserLoginList>();

        #region PublicProperties
        /// <summary>
        /// Lowercase names are the serialized member names; renaming them changes the wire format
        /// shared with the login reply.
        /// </summary>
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

    /// <summary>
    /// Not marked DataContract, so inside the DataMember data list a data-contract serializer
    /// writes it as a plain type from all its public read/write properties, named exactly as the
    /// properties are.
    /// </summary>
    public class GetUserLoginList
    {
        /// <summary>
        /// ID is a string here, unlike the int ID of ChnagePasswordRequest, so moving an ID between
        /// the two needs a conversion.
        /// </summary>
        private string _id;
        private string _userName;
        private string _mobileNo;
        /// <summary>
        /// Date of birth is kept as a string; no date format is parsed or enforced.
        /// </summary>
        private string _dOB;
        private string _email;
        private string _cityName;
        private string _loginType;
        private string _dossierPin;
        /// <summary>
        /// Tour_Ongoing, ShareContact and IsReferCode are strings with no fixed set of values
        /// enforced here, so a caller testing them must match the exact text they were set with.
        /// </summary>
        private string _tour_Ongoing;
        private string _adminMobileNo;
        private string _shareContact;
        private string _deviceType;
        private string _isReferCode;
        /// <summary>
        /// The profile image is carried as a string, like ProfilePath in ImageReturnContract; its
        /// form is not checked.
        /// </summary>
        private string _profileImage;
        public string ID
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
        public string UserName
        {
            get
            {
                return _userName;
            }
            set
            {
                _userName = value;
            }
        }
        public string MobileNo
        {
            get
            {
                return _mobileNo;
            }
            set
            {
                _mobileNo = value;
            }
        }

        public string DOB
        {
            get
            {
                return _dOB;
            }
            set
            {
                _dOB = value;
            }
        }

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

        public string CityName
        {
            get
            {
                return _cityName;
            }
            set
            {
                _cityName = value;
            }
        }

        public string LoginType
        {
            get
            {
                return _loginType;
            }
            set
            {
                _loginType = value;
            }
        }

        public string DossierPin
        {
            get
            {
                return _dossierPin;
            }
            set
            {
                _dossierPin = value;
            }
        }

        public string Tour_Ongoing
        {
            get
            {
                return _tour_Ongoing;
            }
            set
            {
                _tour_Ongoing = value;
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

        public string ShareContact
        {
            get
            {
                return _shareContact;
            }
            set
            {
                _shareContact = value;
            }
        }

        public string DeviceType
        {
            get
            {
                return _deviceType;
            }
            set
            {
                _deviceType = value;
            }
        }

        public string IsReferCode
        {
            get
            {
                return _isReferCode;
            }
            set
            {
                _isReferCode = value;
            }
        }

        public string ProfileImage
        {
            get
            {
                return _profileImage;
            }
            set
            {
                _profileImage = value;
            }
        }
    }
}
