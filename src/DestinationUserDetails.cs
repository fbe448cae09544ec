/*
 * Carries one destination's display data: name, best visiting time, review text, image and package
 * count. It also holds the Rate, OriginalRate, Childrate_bed, ChildRate and Infant price fields, a
 * discount amount, and an IsRupees indicator. Every property is a string over a plain backing
 * field with no attributes, so no number or currency rule is applied here, and any arithmetic on
 * the rates needs parsing first.
 */
using System.ServiceModel;
using System.Web;

namespace CyroVik
{
    public class DestinationUserDetails
    {
        string _ID;
        public string ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        string _DestinationName;
        public string DestinationName
        {
            get { return _DestinationName; }
            set { _DestinationName = value; }
        }
        string _BestTimeToVisit;
        public string BestTimeToVisit
        {
            get { return _BestTimeToVisit; }
            set { _BestTimeToVisit = value; }
        }
        string _Review;
        public string Review
        {
            get { return _Review; }
            set { _Review = value; }
        }
        string _Rate;
        public string Rate
        {
            get { return _Rate; }
            set { _Rate = value; }
        }
        /// <summary>
        /// Rate, OriginalRate and DiscountedAmount are independent strings; nothing here keeps them
        /// consistent with each other, so that relation belongs to the code that fills them.
        /// </summary>
        string _OriginalRate;
        public string OriginalRate
        {
            get { return _OriginalRate; }
            set { _OriginalRate = value; }
        }

        string _Childrate_bed;
        public string Childrate_bed
        {
            get { return _Childrate_bed; }
            set { _Childrate_bed = value; }
        }
        string _ChildRate;
        public string ChildRate
        {
            get { return _ChildRate; }
            set { _ChildRate = value; }
        }
        string _Infant;
        public string Infant
        {
            get { return _Infant; }
            set { _Infant = value; }
        }

        string _DiscountedAmount;
        public string DiscountedAmount
        {
            get { return _DiscountedAmount; }
            set { _DiscountedAmount = value; }
        }
        /// <summary>
        /// IsRupees is a string rather than a bool; its accepted values are set by the code that
        /// fills it.
        /// </summary>
        string _IsRupees;
        public string IsRupees
        {
            get { return _IsRupees; }
            set { _IsRupees = value; }
        }
        string _PersonType;
        public string PersonType
        {
            get { return _PersonType; }
            set { _PersonType = value; }
        }
        string _Image;
        public string Image
        {
            get { return _Image; }
            set { _Image = value; }
        }
        string _PackageCount;
        public string PackageCount
        {
            get { return _PackageCount; }
            set { _PackageCount = value; }
        }

        string _CurrencyImage;
        public string CurrencyImage
        {
            get { return _CurrencyImage; }
            set { _CurrencyImage = value; }
        }
    }
}
