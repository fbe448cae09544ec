/*
 * Holds one rate entry together with its display text, all as strings. The base, three-sharing and
 * four-sharing rates each have a matching description, and the rate type comes as an ID, a name
 * and a description.
 */
using System.Web;

namespace CyroVik
{
    public class PriceMonthYear
    {
        public string Rate { get; set; }
        public string OriginalRate { get; set; }
        public string Infant { get; set; }
        public string ChildRate { get; set; }
        public string Childrate_bed { get; set; }
        public string DiscountedAmount { get; set; }
        public string IsRupees { get; set; }
        public string PersonType { get; set; }
        public string CurrencyImage { get; set; }
        public string RateDescription { get; set; }
        public string ThreeSharingRate { get; set; }
        public string ThreeSharingRateDescription { get; set; }
        public string FourSharingRate { get; set; }
        public string FourSharingRateDescription { get; set; }
        /// <summary>
        /// The rate type ID is a string, so comparing it with a numeric ID needs a conversion
        /// first.
        /// </summary>
        public string PackageRateTypeID { get; set; }
        public string PackageRateTypeDescription { get; set; }
        public string PackageRateTypeName { get; set; }
    }
}
