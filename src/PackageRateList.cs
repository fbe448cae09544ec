/*
 * Holds one package's pricing entirely as strings, including rates per traveller type, discount,
 * tax percentages, wallet and minimum payable amounts, and three- and four-sharing rates.
 */
using System.Web;

namespace CyroVik
{
    public class PackageRateList
    {
        public string PackageRate { get; set; }
        public string OriginalRate { get; set; }
        public string Childrate_bed { get; set; }
        public string ChildRate { get; set; }
        public string Infant { get; set; }
        public string DiscountedAmount { get; set; }
        public string IsRupees { get; set; }
        public string PersonType { get; set; }
        /// <summary>
        /// Tax percentages are text, so callers must parse them before doing any arithmetic.
        /// </summary>
        public string CGSTPer { get; set; }
        public string SGSTPer { get; set; }
        public string IGSTPer { get; set; }
        public string WalletAmount { get; set; }
        public string MinAmountPaid { get; set; }
        public string CurrencyImage { get; set; }
        public string ThreeSharingRate { get; set; }
        public string FourSharingRate { get; set; }
        public string ShortCode { get; set; }
    }
}
