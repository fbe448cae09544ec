/*
 * Declares plain data-carrying classes with no behavior of their own. Each holds string-valued
 * properties, and a few also hold lists of other classes declared here: WebInternationalList and
 * WebDomesticList each nest WebDestinationName entries, and FilterContract nests FilterViewList
 * rows. Two request and response pairs, FilterReruest with FilterContract and
 * DocumentuploadReruest with DocumentuploadContract, are marked for data-contract serialization,
 * while the other classes carry no contract attribute. Nothing here enforces formats, ranges or
 * required values, so callers fill and read the properties directly.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Web.Configuration;
using System.Web.Script.Serialization;
using System.Data.SqlClient;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
namespace CyroVik
{
    /// <summary>
    /// Every property, including the date range and the IsPackage flag, is a string, so no date or
    /// boolean parsing happens here; comparing FromDate and ToDate as dates needs a conversion by
    /// the caller.
    /// </summary>
    public class WebBannerList
    {
        public string ID { get; set; }
        public string DestinationID { get; set; }
        public string DestinationName { get; set; }
        public string PackageID { get; set; }
        public string PackageName { get; set; }
        public string BannerTitle { get; set; }
        public string BannerKey { get; set; }
        public string BannerImage { get; set; }
        public string FromDate { get; set; }
        public string ToDate { get; set; }
        public string IsPackage { get; set; }
        public string AltTag { get; set; }
        public string TitleTag { get; set; }
        public string BannerFor { get; set; }
    }
    public class WebInternationalList
    {
        public string ID { get; set; }
        public string DestinationCount { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public string Image { get; set; }
        /// <summary>
        /// A public field rather than a property, initialized to an empty list so code that builds
        /// an instance can call Add at once without a null check.
        /// </summary>
        [DataMember]
        public List<WebDestinationName> DestinationName = new List<WebDestinationName>();
    }
    public class WebDomesticList
    {
        public string ID { get; set; }
        public string DestinationCount { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public string Image { get; set; }
        /// <summary>
        /// Same shape as WebInternationalList, but the two classes share no base type, so a change
        /// to one is not reflected in the other.
        /// </summary>
        [DataMember]
        public List<WebDestinationName> DestinationName = new List<WebDestinationName>();
    }
    public class WebDestinationName
    {
        public string DestinationName { get; set; }
        public string DestinationID { get; set; }
    }
    public class WebCountryList
    {
        public string ID { get; set; }
        public string CountryName { get; set; }
        public string CountryImage { get; set; }
    }
    /// <summary>
    /// Rates, discounts and the day and night counts are stored as strings, so any arithmetic on
    /// them must parse them first, and an empty or non-numeric value fails at that parse rather
    /// than here.
    /// </summary>
    public class WebPackageListDetails
    {
        public string ID { get; set; }
        public string PackageName { get; set; }
        public string Day { get; set; }
        public string Night { get; set; }
        public string Description { get; set; }
        public string wishlist { get; set; }
        public string Rate { get; set; }
        public string OriginalRate { get; set; }
        public string Childrate_bed { get; set; }
        public string ChildRate { get; set; }
        public string Infant { get; set; }
        public string DiscountedAmount { get; set; }
        public string IsRupees { get; set; }
        public string PersonType { get; set; }
        public string Review { get; set; }
        public string Image { get; set; }
        public string IsGroupPackage { get; set; }
        public string CurrencyImage { get; set; }

    }
   
    public class WebWhyElveDex
    {
        public string ID { get; set; }
        public string PageName { get; set; }
        public string Key { get; set; }
        public string Title { get; set; }
        public string SubTitle { get; set; }
        public string Descritption { get; set; }
        public string Image { get; set; }
         
    }
    public class WebMetaKeyword
    {
        public string ID { get; set; }
        public string PageKey { get; set; }
        public string MetaTitle { get; set; }
        public string MetaKeywords { get; set; }
        public string MetaDescription { get; set; }
        public string PageURL { get; set; }
    }

    public class WebReviewList
    {
        public string ReviewID { get; set; }
        public string UserID { get; set; }
        public string ReviewTitle { get; set; }
        public string Description { get; set; }
        public string Rating { get; set; }
        public string UserName { get; set; }
        public string Location { get; set; }
        public string ProfilePic { get; set; }
    }
    /// <summary>
    /// Under [DataContract], the data-contract serializer reads and writes only members marked
    /// [DataMember], so a new property added without the attribute is silently left out of the
    /// message.
    /// </summary>
    [DataContract]
    public class FilterReruest
    {
        [DataMember]
        public string UserID { get; set; }
        [DataMember]
        public string TourTypeID { get; set; }
        [DataMember]
        public string Rate { get; set; }
        [DataMember]
        public string Duration { get; set; }
        [DataMember]
        public string TourCategoryID { get; set; }
        [DataMember]
        public string BestVisit { get; set; }
        [DataMember]
        public string IsGroupPackage { get; set; }
    }
    /// <summary>
    /// status is an int and message is free text; this class assigns no meaning to particular
    /// status values.
    /// </summary>
    [DataContract]
    public class FilterContract
    {
        [DataMember]
        public int status { get; set; }
        [DataMember]
        public string message { get; set; }
        /// <summary>
        /// The inline initializer runs when the object is constructed in code, but the
        /// data-contract serializer creates instances without running constructors or field
        /// initializers, so after deserialization data stays null unless the payload supplies it.
        /// </summary>
        [DataMember]
        public List<FilterViewList> data = new List<FilterViewList>();
    }
    /// <summary>
    /// Unlike the request and response types around it, this row type has no [DataContract], so the
    /// data-contract serializer handles it as a plain type and includes its public read/write
    /// members.
    /// </summary>
    public class FilterViewList
    {
        public string DestinationID { get; set; }
        public string DestinationName { get; set; }
        public string BestTimetoVisit { get; set; }
        public string TourTypeID { get; set; }
        public string CategoryID { get; set; }
        public string Rate { get; set; }
        public string OriginalRate { get; set; }
        public string Childrate_bed { get; set; }
        public string ChildRate { get; set; }
        public string Infant { get; set; }
        public string DiscountedAmount { get; set; }
        public string IsRupees { get; set; }
        public string wishlist { get; set; }
        public string image { get; set; }
        public string Count { get; set; }
        public string PersonType { get; set; }
        public string CurrencyImage { get; set; }
    }
    /// <summary>
    /// [DataMember] without a Name uses the member name, so names such as OprationType appear as
    /// written in the serialized contract, and renaming a property changes the wire format.
    /// </summary>
    [DataContract]
    public class DocumentuploadReruest
    {
        [DataMember]
        public string OprationType { get; set; }
        [DataMember]
        public string DocumentID { get; set; }
        [DataMember]
        public string UserID { get; set; }
        [DataMember]
        public string TourBookingID { get; set; }
        [DataMember]
        public string DocumentTypeID { get; set; }
        [DataMember]
        public string DocumentTitle { get; set; }
        [DataMember]
        public string Description { get; set; }
    }
    /// <summary>
    /// DocumentID comes back as a string next to status and message, matching the string DocumentID
    /// carried in the request.
    /// </summary>
    [DataContract]
    public class DocumentuploadContract
    {
        [DataMember]
        public int status { get; set; }
        [DataMember]
        public string message { get; set; }
        [DataMember]
        public string DocumentID { get; set; }
    }
}
