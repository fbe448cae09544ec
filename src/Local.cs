/*
 * Plain data-transfer types for branch offices, country-wise travel packages and their rate
 * options, destinations with images, and a home-screen response envelope. No type has any logic.
 * Nearly every value, including IDs, rates, counts and flags, is held as a string, so parsing and
 * validation happen wherever these objects are filled or read. Each collection member is a public
 * field set to an empty list, so it is never null unless code assigns it, and callers can add to
 * it directly.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Web;

namespace CyroVik
{
    /// <summary>
    /// One branch record. CityID refers to a city only by its string value. IsLocal and IsFranchise
    /// are text, so their format depends on the data source.
    /// </summary>
    public class Local
    {
        public string ID { get; set; }
        public string CityID { get; set; }
        public string Address1 { get; set; }
        public string Address2 { get; set; }
        public string Pincode { get; set; }
        public string MobileNo { get; set; }
        public string Landline { get; set; }
        public string Email { get; set; }
        public string ContactPerson { get; set; }
        public string BranchName { get; set; }
        public string IsLocal { get; set; }
        public string AreaName { get; set; }
        public string Image { get; set; }
        public string IsFranchise { get; set; }
    }
    /// <summary>
    /// Under DataContractSerializer only these three marked properties take part in serialization.
    /// Isindividual travels as text, not a bool.
    /// </summary>
    [DataContract]
    public class ViewcountrywisepackagesRequest
    {
        [DataMember]
        public string UserID { get; set; }
        [DataMember]
        public string CountryID { get; set; }
        [DataMember]
        public string Isindividual { get; set; }
    }
    /// <summary>
    /// One package summary. Rate sits beside OriginalRate and DiscountedAmount, and all three are
    /// strings, so no arithmetic links them here.
    /// </summary>
    public class Viewcountrywisepackages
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
        [DataMember]
        public List<viewPackageRateTypeList> PackageRateType = new List<viewPackageRateTypeList>();
    }
    /// <summary>
    /// One rate option. It repeats the package-level fields and adds three-sharing and four-sharing
    /// rates, each with its own description string.
    /// </summary>
    public class viewPackageRateTypeList
    {
        public string ID { get; set; }
        public string Rate { get; set; }
        public string RateDescription { get; set; }
        public string ThreeSharingRate { get; set; }
        public string ThreeSharingRateDescription { get; set; }
        public string FourSharingRate { get; set; }
        public string FourSharingRateDescription { get; set; }
        public string PackageRateTypeID { get; set; }
        public string RateTypeName { get; set; }
        public string Description { get; set; }
        public string PackageRateTypeDescription { get; set; }
        public string CurrencyImage { get; set; }
        public string OriginalRate { get; set; }
        public string Childrate_bed { get; set; }
        public string ChildRate { get; set; }
        public string Infant { get; set; }
        public string DiscountedAmount { get; set; }
        public string IsRupees { get; set; }
        public string PersonType { get; set; }
        public string Review { get; set; }
        public string PackageName { get; set; }
        public string Day { get; set; }
        public string Night { get; set; }
        public string wishlist { get; set; }
    }
    public class WebDestinationData
    {
        public string ID { get; set; }
        public string DestinationName { get; set; }
        public string Description { get; set; }
        public string TourTypeID { get; set; }
        [DataMember]
        public List<DestinationImages> DestinationImageList = new List<DestinationImages>();
    }
    public class DestinationImages
    {
        /// <summary>
        /// ImageID is the only numeric member among the image fields.
        /// </summary>
        public int ImageID { get; set; }
        public string ImageName { get; set; }
        public string Title { get; set; }
        public string AltTag { get; set; }
        public string TitleTag { get; set; }
    }
    /// <summary>
    /// Reply envelope that pairs an int status and a message with the payload list and app store
    /// links.
    /// </summary>
    [DataContract]
    public class WebHomeDataContract
    {
        [DataMember]
        public int status { get; set; }
        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public string AndroidURL { get; set; }
        [DataMember]
        public string IOSURL { get; set; }
        [DataMember]
        public string message { get; set; }
        [DataMember]
        public List<WebHomeData> data = new List<WebHomeData>();
    }
}
