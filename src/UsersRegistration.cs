/*
 * Defines the request and response shapes for user profile records, covering contact, office,
 * travel-preference and personal fields, all held as strings. The request carries one profile plus
 * an operation selector. The response wraps a string status, a message and a list of rows for
 * returned profiles. The two profile shapes are nearly parallel but differ in three places: the
 * email member is EmailID on the request and Email on the row, only the row has ProfileImage, and
 * only the request has OperationType. Any copying between them by property name must handle those
 * three members by hand.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Web;

namespace CyroVik
{
    /// <summary>
    /// Every value is a string, including dates, pincodes, phone numbers and the active flag, so
    /// format and range checks are left to whoever fills or reads the object.
    /// </summary>
    public class UsersRegistrationRequest
    {
        string _ID;
        string _FirstName;
        string _LastName;
        string _EmailID;
        /// <summary>
        /// Password is stored exactly as it was set. How it is compared or stored is decided
        /// outside this type.
        /// </summary>
        string _Password;
        string _Address1;
        string _Address2;
        string _CityName;
        /// <summary>
        /// Pincode and OfficePincode are strings, so leading zeros survive. Converting them to
        /// numbers would drop those zeros, for example "011" would become 11.
        /// </summary>
        string _Pincode;
        string _MobileNo;
        string _LandlineNo;
        string _OfficeAddress1;
        string _OfficeAddress2;
        string _OfficeCity;
        string _OfficePincode;
        string _TypeofMeal;
        string _SeatPreference;
        /// <summary>
        /// DOB and Anniversary have no fixed format here. A date written day-first and one written
        /// month-first are both accepted, and the difference only matters where they are parsed.
        /// </summary>
        string _DOB;
        string _Anniversary;
        /// <summary>
        /// MyInterest and OtherInterest each hold one string, so several interests can only travel
        /// packed into a single text value.
        /// </summary>
        string _MyInterest;
        string _OtherInterest;
        string _Allergy;
        /// <summary>
        /// IsActive is a string here, unlike the int flag on the catalogue request types. Both "1"
        /// and "true" are accepted, and the reader decides what each one means.
        /// </summary>
        string _IsActive;
        /// <summary>
        /// OperationType exists only on the request. It has no counterpart on the row type, so it
        /// is not returned with profiles.
        /// </summary>
        string _OperationType;

        [DataMember]
        public string ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        [DataMember]
        public string FirstName
        {
            get { return _FirstName; }
            set { _FirstName = value; }
        }

        [DataMember]
        public string LastName
        {
            get { return _LastName; }
            set { _LastName = value; }
        }

        [DataMember]
        public string EmailID
        {
            get { return _EmailID; }
            set { _EmailID = value; }
        }

        [DataMember]
        public string Password
        {
            get { return _Password; }
            set { _Password = value; }
        }

        [DataMember]
        public string Address1
        {
            get { return _Address1; }
            set { _Address1 = value; }
        }

        [DataMember]
        public string Address2
        {
            get { return _Address2; }
            set { _Address2 = value; }
        }

        [DataMember]
        public string CityName
        {
            get { return _CityName; }
            set { _CityName = value; }
        }

        [DataMember]
        public string Pincode
        {
            get { return _Pincode; }
            set { _Pincode = value; }
        }

        [DataMember]
        public string MobileNo
        {
            get { return _MobileNo; }
            set { _MobileNo = value; }
        }

        [DataMember]
        public string LandlineNo
        {
            get { return _LandlineNo; }
            set { _LandlineNo = value; }
        }

        [DataMember]
        public string OfficeAddress1
        {
            get { return _OfficeAddress1; }
            set { _OfficeAddress1 = value; }
        }

        [DataMember]
        public string OfficeAddress2
        {
            get { return _OfficeAddress2; }
            set { _OfficeAddress2 = value; }
        }

        [DataMember]
        public string OfficeCity
        {
            get { return _OfficeCity; }
            set { _OfficeCity = value; }
        }

        [DataMember]
        public string OfficePincode
        {
            get { return _OfficePincode; }
            set { _OfficePincode = value; }
        }

        [DataMember]
        public string TypeofMeal
        {
            get { return _TypeofMeal; }
            set { _TypeofMeal = value; }
        }

        [DataMember]
        public string SeatPreference
        {
            get { return _SeatPreference; }
            set { _SeatPreference = value; }
        }

        [DataMember]
        public string DOB
        {
            get { return _DOB; }
            set { _DOB = value; }
        }

        [DataMember]
        public string Anniversary
        {
            get { return _Anniversary; }
            set { _Anniversary = value; }
        }

        [DataMember]
        public string MyInterest
        {
            get { return _MyInterest; }
            set { _MyInterest = value; }
        }

        [DataMember]
        public string OtherInterest
        {
            get { return _OtherInterest; }
            set { _OtherInterest = value; }
        }

        [DataMember]
        public string Allergy
        {
            get { return _Allergy; }
            set { _Allergy = value; }
        }

        [DataMember]
        public string IsActive
        {
            get { return _IsActive; }
            set { _IsActive = value; }
        }

        [DataMember]
        public string OperationType
        {
            get { return _OperationType; }
            set { _OperationType = value; }
        }
    }

    [DataContract]
    public class UsersRegistrationContract
    {
        /// <summary>
        /// status is a string here, as in the flight class response, while the car type and room
        /// type responses use an int.
        /// </summary>
        string _status;
        string _message;

        [DataMember]
        public string status
        {
            get { return _status; }
            set { _status = value; }
        }

        [DataMember]
        public string message
        {
            get { return _message; }
            set { _message = value; }
        }

        /// <summary>
        /// Starts as an empty list for responses built in code. A response read back through the
        /// serializer with no data element gets null instead, because initializers do not run
        /// during deserialization.
        /// </summary>
        [DataMember]
        public List<GetUsersRegistrationList> data = new List<GetUsersRegistrationList>();
    }

    /// <summary>
    /// This is the row shape for a returned profile. It has no [DataContract] attribute, so it is
    /// serialized through all of its public read/write properties.
    /// </summary>
    public class GetUsersRegistrationList
    {
        string _ID;
        string _FirstName;
        string _LastName;
        string _Email;
        /// <summary>
        /// Password is part of the row, so every profile listed in data carries whatever value the
        /// code filling it puts here.
        /// </summary>
        string _Password;
        string _Address1;
        string _Address2;
        string _CityName;
        string _Pincode;
        string _MobileNo;
        string _LandlineNo;
        string _OfficeAddress1;
        string _OfficeAddress2;
        string _OfficeCity;
        string _OfficePincode;
        string _TypeofMeal;
        string _SeatPreference;
        string _DOB;
        string _Anniversary;
        string _MyInterest;
        string _OtherInterest;
        string _Allergy;
        string _IsActive;
        /// <summary>
        /// ProfileImage exists only on the row. The request has no image member, so this value is
        /// set by the code that builds responses.
        /// </summary>
        string _ProfileImage;

        public string ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        public string FirstName
        {
            get { return _FirstName; }
            set { _FirstName = value; }
        }

        public string LastName
        {
            get { return _LastName; }
            set { _LastName = value; }
        }

        public string Email
        {
            get { return _Email; }
            set { _Email = value; }
        }

        public string Password
        {
            get { return _Password; }
            set { _Password = value; }
        }

        public string Address1
        {
            get { return _Address1; }
            set { _Address1 = value; }
        }

        public string Address2
        {
            get { return _Address2; }
            set { _Address2 = value; }
        }

        public string CityName
        {
            get { return _CityName; }
            set { _CityName = value; }
        }

        public string Pincode
        {
            get { return _Pincode; }
            set { _Pincode = value; }
        }

        public string MobileNo
        {
            get { return _MobileNo; }
            set { _MobileNo = value; }
        }

        public string LandlineNo
        {
            get { return _LandlineNo; }
            set { _LandlineNo = value; }
        }

        public string OfficeAddress1
        {
            get { return _OfficeAddress1; }
            set { _OfficeAddress1 = value; }
        }

        public string OfficeAddress2
        {
            get { return _OfficeAddress2; }
            set { _OfficeAddress2 = value; }
        }

        public string OfficeCity
        {
            get { return _OfficeCity; }
            set { _OfficeCity = value; }
        }

        public string OfficePincode
        {
            get { return _OfficePincode; }
            set { _OfficePincode = value; }
        }

        public string TypeofMeal
        {
            get { return _TypeofMeal; }
            set { _TypeofMeal = value; }
        }

        public string SeatPreference
        {
            get { return _SeatPreference; }
            set { _SeatPreference = value; }
        }

        public string DOB
        {
            get { return _DOB; }
            set { _DOB = value; }
        }

        public string Anniversary
        {
            get { return _Anniversary; }
            set { _Anniversary = value; }
        }

        public string MyInterest
        {
            get { return _MyInterest; }
            set { _MyInterest = value; }
        }

        public string OtherInterest
        {
            get { return _OtherInterest; }
            set { _OtherInterest = value; }
        }

        public string Allergy
        {
            get { return _Allergy; }
            set { _Allergy = value; }
        }

        public string IsActive
        {
            get { return _IsActive; }
            set { _IsActive = value; }
        }

        public string ProfileImage
        {
            get { return _ProfileImage; }
            set { _ProfileImage = value; }
        }
    }
}
