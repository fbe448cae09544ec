/*
 * Declares the JSON shapes of the App-facing pages: CMS pages, contact, cancellation rules, FAQs,
 * support, package rates and itineraries. Most answers pair status and message with a list in data
 * that starts empty. Row members here are almost all strings, IDs included.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace CyroVik
{
    /// <summary>
    /// Here data is a single string, not a list of rows.
    /// </summary>
    [DataContract]
    public class AgentForgotPasswordContract
    {
        [DataMember] public int status { get; set; }
        [DataMember] public string message { get; set; }
        [DataMember] public string data { get; set; }
    }

    /// <summary>
    /// Carries only PageName.
    /// </summary>
    [DataContract]
    public class CMSPageRequest
    {
        [DataMember] public string PageName { get; set; }
    }

    /// <summary>
    /// Adds a BannerImage string next to status and message.
    /// </summary>
    [DataContract]
    public class CMSPageContract
    {
        [DataMember] public int status { get; set; }
        [DataMember] public string message { get; set; }
        [DataMember] public string BannerImage { get; set; }
        [DataMember] public List<CMSPageList> data = new List<CMSPageList>();
    }

    public class CMSPageList
    {
        /// <summary>
        /// A string here, unlike the int IDs of the admin row types.
        /// </summary>
        public string ID { get; set; }
        public string PageName { get; set; }
        public string PageURL { get; set; }
        public string Description { get; set; }
        public string Image { get; set; }
        public string AltTag { get; set; }
        public string TitleTag { get; set; }
        public string MetaTitle { get; set; }
        public string MetaKeywords { get; set; }
        public string MetaDescription { get; set; }
    }

    [DataContract]
    public class ContactUsRequest
    {
        [DataMember] public string PageName { get; set; }
    }

    [DataContract]
    public class ContactUsContract
    {
        [DataMember] public int status { get; set; }
        [DataMember] public string message { get; set; }
        [DataMember] public string BannerImage { get; set; }
        [DataMember] public List<ContactUSList> data = new List<ContactUSList>();
    }

    [DataContract]
    public class FranchiseContract
    {
        [DataMember] public int status { get; set; }
        [DataMember] public string message { get; set; }
        [DataMember] public List<Local> data = new List<Local>();
    }

    [DataContract]
    public class GetCancellationChangeContract
    {
        [DataMember] public int status { get; set; }
        [DataMember] public string message { get; set; }
        [DataMember] public List<CancellationChange> data = new List<CancellationChange>();
    }

    /// <summary>
    /// Every member is a string, so OrderNo and CancellationPer reach the client quoted.
    /// </summary>
    public class CancellationChange
    {
        public string ID { get; set; }
        public string OrderNo { get; set; }
        public string CancellationPer { get; set; }
        public string Description { get; set; }
    }

    [DataContract]
    public class GetFAQDataContract
    {
        [DataMember] public int status { get; set; }
        [DataMember] public string message { get; set; }
        [DataMember] public List<FAQDetailsList> data = new List<FAQDetailsList>();
    }

    [DataContract]
    public class GetGetwaytoReachContract
    {
        [DataMember] public int status { get; set; }
        [DataMember] public string message { get; set; }
        [DataMember] public List<WayToReach> data = new List<WayToReach>();
    }

    [DataContract]
    public class GetPackageHotelListContract
    {
        [DataMember] public int status { get; set; }
        [DataMember] public string message { get; set; }
        [DataMember] public List<HotelDetailsList> data = new List<HotelDetailsList>();
    }

    [DataContract]
    public class GetReviewListContract
    {
        [DataMember] public int status { get; set; }
        [DataMember] public string message { get; set; }
        [DataMember] public List<ReviewList> data = new List<ReviewList>();
    }

    [DataContract]
    public class GetSupportContract
    {
        [DataMember] public int status { get; set; }
        [DataMember] public string message { get; set; }
        [DataMember] public List<SupportList> data = new List<SupportList>();
    }

    /// <summary>
    /// Pairs each ID with its name, from DestinationID and DestinationName through CityID and
    /// CityName, all as strings.
    /// </summary>
    public class SupportList
    {
        public string SupportID { get; set; }
        public string DestinationID { get; set; }
        public string DestinationName { get; set; }
        public string PackageID { get; set; }
        public string PackageName { get; set; }
        public string Title { get; set; }
        public string CountryID { get; set; }
        public string CountryName { get; set; }
        public string StateID { get; set; }
        public string StateName { get; set; }
        public string CityID { get; set; }
        public string CityName { get; set; }
        public string MobileNo { get; set; }
        public string Email { get; set; }
        public string Remarks { get; set; }
    }

    [DataContract]
    public class PackageRateRequest
    {
        /// <summary>
        /// Both IDs arrive as strings.
        /// </summary>
        [DataMember] public string PackageID { get; set; }
        [DataMember] public string UserID { get; set; }
    }

    [DataContract]
    public class PackageRateContract
    {
        [DataMember] public int status { get; set; }
        [DataMember] public string message { get; set; }
        [DataMember] public List<PackageRateList> data = new List<PackageRateList>();
    }

    /// <summary>
    /// Each entry carries a Day value with its own city, text and image. facility and Photo start
    /// empty, so an entry with none writes both as [].
    /// </summary>
    public class ItineraryListingArray
    {
        public string ID { get; set; }
        public string Day { get; set; }
        public string Title { get; set; }
        public string Location { get; set; }
        public string CityID { get; set; }
        public string CityName { get; set; }
        public string Description { get; set; }
        public string Image { get; set; }
        public List<itiFacilityList> facility { get; set; } = new List<itiFacilityList>();
        public List<itiPhotoList> Photo { get; set; } = new List<itiPhotoList>();
    }

    /// <summary>
    /// Repeats Day next to its own ID and Title.
    /// </summary>
    public class itiPhotoList
    {
        public string ID { get; set; }
        public string Day { get; set; }
        public string Title { get; set; }
        public string Image { get; set; }
    }

    /// <summary>
    /// Marked [DataContract] but has no members, so an instance serializes as {}.
    /// </summary>
    [DataContract]
    public class DestinationTypeList
    {
    }

    /// <summary>
    /// Like DestinationTypeList, it has no members and serializes as {}.
    /// </summary>
    [DataContract]
    public class RelationList
    {
    }
}
