/*
 * Declares the JSON shapes the admin panel service reads and writes. Most entities come as a pair:
 * a request that carries every value as a string plus OperationType, and a contract that answers
 * with status, message and the rows in data. The row types have no [DataContract], so the
 * serializer writes all of their public read-write properties. Their member names and types often
 * differ from the request's, for example a string IsActive sent and a short one returned.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace CyroVik
{
    /// <summary>
    /// Status values of the package-content operations (AdminPanel.PackageContent.cs), the same codes the other operations write as numbers.
    /// </summary>
    public enum ResponseStatus
    {
        /// <summary>
        /// Error is 201, whereas StatusOK uses 400 for a bad request, so a client must know which
        /// set an operation answers with before it reads status.
        /// </summary>
        Success = 200,
        Error = 201,
        NoData = 404
    }

    /// <summary>
    /// Status values of the website's package page (AdminPanel.PackagePage.cs).
    /// </summary>
    public class StatusOK
    {
        /// <summary>
        /// These are int constants rather than enum members, so they go into an int status field as
        /// they are; for example, status = StatusOK.NOT_FOUND writes 404.
        /// </summary>
        public const int OK = 200;
        public const int BAD_REQUEST = 400;
        public const int NOT_FOUND = 404;
    }

    /// <summary>
    /// Holds only an empty nested type named data, which serializes as an empty JSON object.
    /// </summary>
    public class Common
    {
        public class data
        {
        }
    }

    /// <summary>
    /// Has no data members, so nothing in the request body is read into it.
    /// </summary>
    [DataContract]
    public class NotificationTestRequest
    {
    }

    /// <summary>
    /// As in every request type here, all members are strings, including the numeric IDs and the
    /// IsActive flag. Any conversion to numbers happens after deserialization.
    /// </summary>
    [DataContract]
    public class StateRequest
    {
        [DataMember] public string ID { get; set; }
        [DataMember] public string CountryID { get; set; }
        [DataMember] public string Name { get; set; }
        [DataMember] public string IsActive { get; set; }
        [DataMember] public string OperationType { get; set; }
    }

    /// <summary>
    /// The answer shape that most contracts here repeat: status and message, then the rows in data.
    /// </summary>
    [DataContract]
    public class StateContract
    {
        [DataMember] public int status { get; set; }
        [DataMember] public string message { get; set; }
        /// <summary>
        /// A field, not a property, yet [DataMember] serializes it. The initializer makes an answer
        /// with no rows write data as [] instead of null.
        /// </summary>
        [DataMember] public List<stateList> data = new List<stateList>();
    }

    /// <summary>
    /// Has no [DataContract], so all of its public read-write properties are written under their
    /// own names. IsActive is a short here, although StateRequest sends it as a string.
    /// </summary>
    public class stateList
    {
        public int ID { get; set; }
        public int countryID { get; set; }
        public string Name { get; set; }
        public short IsActive { get; set; }
    }

    /// <summary>
    /// Has the same members as StateRequest, with StateID in place of CountryID.
    /// </summary>
    [DataContract]
    public class CityRequest
    {
        [DataMember] public string ID { get; set; }
        [DataMember] public string StateID { get; set; }
        [DataMember] public string Name { get; set; }
        [DataMember] public string IsActive { get; set; }
        [DataMember] public string OperationType { get; set; }
    }

    [DataContract]
    public class CityContract
    {
        [DataMember] public int status { get; set; }
        [DataMember] public string message { get; set; }
        [DataMember] public List<CityList> data = new List<CityList>();
    }

    /// <summary>
    /// The key is stateID here but StateID in CityRequest. JSON member names are matched
    /// case-sensitively, so these are two different keys.
    /// </summary>
    public class CityList
    {
        public int ID { get; set; }
        public int stateID { get; set; }
        public string Name { get; set; }
        public short IsActive { get; set; }
    }

    /// <summary>
    /// Carries BannerImage, which BannersList has no member for. IsPackage and BannerFor arrive as
    /// strings and are written back as int and short.
    /// </summary>
    [DataContract]
    public class BannersRequest
    {
        [DataMember] public string ID { get; set; }
        [DataMember] public string BannerID { get; set; }
        [DataMember] public string BannerKey { get; set; }
        [DataMember] public string BannerTitle { get; set; }
        [DataMember] public string BannerImage { get; set; }
        [DataMember] public string FromDate { get; set; }
        [DataMember] public string ToDate { get; set; }
        [DataMember] public string IsPackage { get; set; }
        [DataMember] public string BannerFor { get; set; }
        [DataMember] public string AltTag { get; set; }
        [DataMember] public string TitleTag { get; set; }
        [DataMember] public string IsActive { get; set; }
        [DataMember] public string OperationType { get; set; }
    }

    [DataContract]
    public class BannersContract
    {
        [DataMember] public int status { get; set; }
        [DataMember] public string message { get; set; }
        [DataMember] public List<BannersList> data = new List<BannersList>();
    }

    public class BannersList
    {
        public int ID { get; set; }
        public int BannerID { get; set; }
        public string BannerKey { get; set; }
        public string BannerTitle { get; set; }
        public string FromDate { get; set; }
        public string ToDate { get; set; }
        public int IsPackage { get; set; }
        public short BannerFor { get; set; }
        public string AltTag { get; set; }
        public string TitleTag { get; set; }
        public short IsActive { get; set; }
    }

    /// <summary>
    /// The IDs it links to (TourTypeID, CountryID, HotelID) and the TourCategory value are all
    /// single strings.
    /// </summary>
    [DataContract]
    public class DestinationMasterRequest
    {
        [DataMember] public string ID { get; set; }
        [DataMember] public string TourTypeID { get; set; }
        [DataMember] public string TourCategory { get; set; }
        [DataMember] public string CountryID { get; set; }
        [DataMember] public string DestinationName { get; set; }
        [DataMember] public string BestTimeToVisit { get; set; }
        [DataMember] public string Description { get; set; }
        [DataMember] public string HotelID { get; set; }
        [DataMember] public string Document { get; set; }
        [DataMember] public string IsCustomize { get; set; }
        [DataMember] public string IsActive { get; set; }
        [DataMember] public string OperationType { get; set; }
    }

    /// <summary>
    /// Besides status, message and data, it carries AutoID, an int kept outside the row list.
    /// </summary>
    [DataContract]
    public class DestinationMasterContract
    {
        [DataMember] public int status { get; set; }
        [DataMember] public string message { get; set; }
        [DataMember] public int AutoID { get; set; }
        [DataMember] public List<DestinationMasterList> data = new List<DestinationMasterList>();
    }

    /// <summary>
    /// CashbackValue, MaxCashbackValue, RedimDays and MinPackageAmount are strings here but ints in
    /// CashbackManagementList. Their keys also differ in case there, for example CashBackValue and
    /// ReDimDays.
    /// </summary>
    [DataContract]
    public class CashbackRequest
    {
        [DataMember] public string ID { get; set; }
        [DataMember] public string Name { get; set; }
        [DataMember] public string CashbackValueType { get; set; }
        [DataMember] public string CashbackValue { get; set; }
        [DataMember] public string MaxCashbackValue { get; set; }
        [DataMember] public string RedimDays { get; set; }
        [DataMember] public string MinPackageAmount { get; set; }
        [DataMember] public string FromDate { get; set; }
        [DataMember] public string ToDate { get; set; }
        [DataMember] public string IsActive { get; set; }
        [DataMember] public string OperationType { get; set; }
    }

    [DataContract]
    public class CashbackManagementContract
    {
        [DataMember] public int status { get; set; }
        [DataMember] public string message { get; set; }
        [DataMember] public List<CashbackManagementList> data = new List<CashbackManagementList>();
    }

    public class CashbackManagementList
    {
        public int ID { get; set; }
        public string Name { get; set; }
        public int CashBackValueType { get; set; }
        public int CashBackValue { get; set; }
        public int MaxCashBackValue { get; set; }
        public int ReDimDays { get; set; }
        public int MinPackageAmount { get; set; }
        public string FromDate { get; set; }
        public string ToDate { get; set; }
        /// <summary>
        /// A string here, unlike the short IsActive of the other row types.
        /// </summary>
        public string IsActive { get; set; }
    }

    /// <summary>
    /// HotelDataList answers with ZipCode, Mobile and FacilityId where this request has Zipcode,
    /// MobileNo and FacilityType, so the keys sent and the keys read back differ.
    /// </summary>
    [DataContract]
    public class HotelRequest
    {
        [DataMember] public string ID { get; set; }
        [DataMember] public string Name { get; set; }
        [DataMember] public string PackageID { get; set; }
        [DataMember] public string DestinationID { get; set; }
        [DataMember] public string Description { get; set; }
        [DataMember] public string Address { get; set; }
        [DataMember] public string Landmark { get; set; }
        [DataMember] public string CountryID { get; set; }
        [DataMember] public string CityID { get; set; }
        [DataMember] public string Zipcode { get; set; }
        [DataMember] public string MobileNo { get; set; }
        [DataMember] public string Website { get; set; }
        [DataMember] public string Landline { get; set; }
        [DataMember] public string Email { get; set; }
        [DataMember] public string Rating { get; set; }
        [DataMember] public string Star { get; set; }
        [DataMember] public string FacilityType { get; set; }
        [DataMember] public string IsActive { get; set; }
        [DataMember] public string OperationType { get; set; }
    }

    [DataContract]
    public class HotelContract
    {
        [DataMember] public int status { get; set; }
        [DataMember] public string message { get; set; }
        [DataMember] public List<HotelDataList> data = new List<HotelDataList>();
    }

    public class HotelDataList
    {
        public int ID { get; set; }
        public string Name { get; set; }
        public int PackageID { get; set; }
        public int DestinationID { get; set; }
        public string Description { get; set; }
        public string Address { get; set; }
        public string Landmark { get; set; }
        public int CountryID { get; set; }
        public int CityID { get; set; }
        public string ZipCode { get; set; }
        public string Mobile { get; set; }
        public string Website { get; set; }
        public string Landline { get; set; }
        public string Email { get; set; }
        public int Rating { get; set; }
        public int Star { get; set; }
        public string FacilityId { get; set; }
        public short IsActive { get; set; }
        /// <summary>
        /// Initialized, so a hotel without pictures writes HotelImage as [], and rows can be added
        /// without a null check.
        /// </summary>
        public List<HotelImageList> HotelImage { get; set; } = new List<HotelImageList>();
    }

    /// <summary>
    /// This is what the HotelImage upload answers with. Its rows use the same HotelImageList type
    /// as the list nested in HotelDataList.
    /// </summary>
    [DataContract]
    public class HotelImageContract
    {
        [DataMember] public int status { get; set; }
        [DataMember] public string message { get; set; }
        [DataMember] public List<HotelImageList> data = new List<HotelImageList>();
    }

    public class HotelImageList
    {
        public int ID { get; set; }
        public int HotelID { get; set; }
        public string ImageTitle { get; set; }
        public string ImageName { get; set; }
        /// <summary>
        /// An int here, while the uploads receive IsMain as a string path segment.
        /// </summary>
        public int IsMain { get; set; }
        public string AltTag { get; set; }
        public string TitleTag { get; set; }
    }

    /// <summary>
    /// CityID here appears as City in EmployeeList. DOB, JoiningDate, DateofReleaving and
    /// AnnivrsaryDate are strings on both sides, so the serializer enforces no date format.
    /// </summary>
    [DataContract]
    public class EmployeeRequest
    {
        [DataMember] public string ID { get; set; }
        [DataMember] public string FirstName { get; set; }
        [DataMember] public string LastName { get; set; }
        [DataMember] public string EmailID { get; set; }
        [DataMember] public string Password { get; set; }
        [DataMember] public string Address { get; set; }
        [DataMember] public string AlternetEmailID { get; set; }
        [DataMember] public string MobileNo { get; set; }
        [DataMember] public string CityID { get; set; }
        [DataMember] public string Pincode { get; set; }
        [DataMember] public string SecurityQuestion { get; set; }
        [DataMember] public string SecurityAnswer { get; set; }
        [DataMember] public string RoleID { get; set; }
        [DataMember] public string DepartmetID { get; set; }
        [DataMember] public string DesignationID { get; set; }
        [DataMember] public string DOB { get; set; }
        [DataMember] public string JoiningDate { get; set; }
        [DataMember] public string DateofReleaving { get; set; }
        [DataMember] public string IsLeft { get; set; }
        [DataMember] public string BloodGroup { get; set; }
        [DataMember] public string IsMarried { get; set; }
        [DataMember] public string AnnivrsaryDate { get; set; }
        [DataMember] public string IsActive { get; set; }
        [DataMember] public string OperationType { get; set; }
    }

    [DataContract]
    public class EmployeeContract
    {
        [DataMember] public int status { get; set; }
        [DataMember] public string message { get; set; }
        [DataMember] public List<EmployeeList> data = new List<EmployeeList>();
    }

    public class EmployeeList
    {
        public int ID { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string EmailID { get; set; }
        public string Password { get; set; }
        public string Address { get; set; }
        public string AlternetEmailID { get; set; }
        public string MobileNo { get; set; }
        public string City { get; set; }
        public string Pincode { get; set; }
        public string SecurityQuestion { get; set; }
        public string SecurityAnswer { get; set; }
        public string RoleID { get; set; }
        public string DepartmetID { get; set; }
        public string DesignationID { get; set; }
        public string DOB { get; set; }
        public string JoiningDate { get; set; }
        public string DateofReleaving { get; set; }
        public string IsLeft { get; set; }
        public string BloodGroup { get; set; }
        public string IsMarried { get; set; }
        public string AnnivrsaryDate { get; set; }
        public short IsActive { get; set; }
    }

    /// <summary>
    /// Carries only ID, UserID and OperationType. Each WishlistList row pairs a person's name and
    /// e-mail with a Name and a Type.
    /// </summary>
    [DataContract]
    public class WishlistViewRequest
    {
        [DataMember] public string ID { get; set; }
        [DataMember] public string UserID { get; set; }
        [DataMember] public string OperationType { get; set; }
    }

    [DataContract]
    public class WishlistContract
    {
        [DataMember] public int status { get; set; }
        [DataMember] public string message { get; set; }
        [DataMember] public List<WishlistList> data = new List<WishlistList>();
    }

    public class WishlistList
    {
        public int ID { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string EmailID { get; set; }
        public string Name { get; set; }
        public string Type { get; set; }
    }

    /// <summary>
    /// Carries no image bytes and refers to an image by ImageID. The answer rows add ImageTitle and
    /// ImageName.
    /// </summary>
    [DataContract]
    public class PackageImageRequest
    {
        [DataMember] public string ID { get; set; }
        [DataMember] public string PackageID { get; set; }
        [DataMember] public string ImageID { get; set; }
        [DataMember] public string IsMain { get; set; }
        [DataMember] public string OperationType { get; set; }
    }

    [DataContract]
    public class PackageImageContract
    {
        [DataMember] public int status { get; set; }
        [DataMember] public string message { get; set; }
        [DataMember] public List<PackageImageList> data = new List<PackageImageList>();
    }

    public class PackageImageList
    {
        public int ID { get; set; }
        public int PackageID { get; set; }
        public int ImageID { get; set; }
        public string ImageTitle { get; set; }
        public string ImageName { get; set; }
        public int IsMain { get; set; }
    }

    /// <summary>
    /// Adds a BannerImage string next to status and message. Each BlogList row nests its own
    /// BlogImage list.
    /// </summary>
    [DataContract]
    public class BlogDataContract
    {
        [DataMember] public int status { get; set; }
        [DataMember] public string message { get; set; }
        [DataMember] public string BannerImage { get; set; }
        [DataMember] public List<BlogList> data = new List<BlogList>();
    }

    public class BlogList
    {
        public int ID { get; set; }
        public string Title { get; set; }
        public string BlogDate { get; set; }
        public string ShortDescription { get; set; }
        public string LongDescription { get; set; }
        /// <summary>
        /// A short, so the count it can hold tops out at 32767.
        /// </summary>
        public short ViewCount { get; set; }
        public string MetaTitle { get; set; }
        public string MetaDescription { get; set; }
        public string MetaKeywords { get; set; }
        public string UserImage { get; set; }
        /// <summary>
        /// Starts empty, so a post without pictures writes BlogImage as [].
        /// </summary>
        public List<BlogImageList> BlogImage { get; set; } = new List<BlogImageList>();
    }

    public class BlogImageList
    {
        public int ID { get; set; }
        public int BlogID { get; set; }
        public string Description { get; set; }
        public string AltTag { get; set; }
        public string TitleTag { get; set; }
        public string Image { get; set; }
    }

    [DataContract]
    public class OfferDataContract
    {
        [DataMember] public int status { get; set; }
        [DataMember] public string message { get; set; }
        [DataMember] public List<OfferList> data = new List<OfferList>();
    }

    public class OfferList
    {
        public int ID { get; set; }
        public string Name { get; set; }
        public string FromDate { get; set; }
        public string ToDate { get; set; }
        public string Link { get; set; }
        public string Image { get; set; }
    }

    /// <summary>
    /// Unlike the other requests, it has no ID and no OperationType; its four members are all the
    /// WebInquiry operation receives.
    /// </summary>
    [DataContract]
    public class InquiryRequest
    {
        [DataMember] public string Name { get; set; }
        [DataMember] public string Email { get; set; }
        [DataMember] public string Phone { get; set; }
        [DataMember] public string Message { get; set; }
    }

    /// <summary>
    /// Same shape as BlogDataContract: status, message, a BannerImage string, and then the rows in
    /// data.
    /// </summary>
    [DataContract]
    public class DashboardContract
    {
        [DataMember] public int status { get; set; }
        [DataMember] public string message { get; set; }
        [DataMember] public string BannerImage { get; set; }
        [DataMember] public List<Dashboard> data = new List<Dashboard>();
    }
}
