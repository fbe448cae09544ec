/*
 * Holds one rate type of a package as strings: a base rate, three-sharing and four-sharing rates,
 * and child-with-bed, child and infant rates. Most rates are paired with a description field. The
 * type also carries a rate type ID, name and description, along with the original rate, discount,
 * currency flag, person type and currency image. It has no serialization attributes and no
 * behavior, so the caller sets each value on its own.
 */
using System.Web;
using System.ServiceModel;
using System.ServiceModel.Activation;

namespace CyroVik
{
    /// <summary>
    /// With no DataContract attribute, the data contract serializer, if used, writes every public
    /// read/write property under its property name.
    /// </summary>
    public class PackageRateTypeList
    {
        private string rate;
        private string rateDescription;
        /// <summary>
        /// The backing fields are named threesharing and foursharing, while the properties are
        /// ThreeSharingRate and FourSharingRate. Any serialized names follow the properties.
        /// </summary>
        private string threesharingRate;
        private string threesharingRateDescription;
        private string foursharingRate;
        private string foursharingRateDescription;
        private string packageRateTypeID;
        private string rateTypeName;
        private string description;
        private string packageRateTypeDescription;
        private string currencyImage;
        private string originalRate;
        private string childrate_bed;
        private string childRate;
        private string infant;
        private string discountedAmount;
        private string isRupees;
        private string personType;
        /// <summary>
        /// The description fields pair with Childrate_bed, ChildRate and Infant, but nothing links
        /// them. Setting a rate leaves its description unchanged, so both must be assigned.
        /// </summary>
        private string childrate_bedDescription;
        private string childrateDescription;
        private string infateDescription;

        public string Rate
        {
            get { return rate; }
            set { rate = value; }
        }

        public string RateDescription
        {
            get { return rateDescription; }
            set { rateDescription = value; }
        }

        public string ThreeSharingRate
        {
            get { return threesharingRate; }
            set { threesharingRate = value; }
        }


        public string ThreeSharingRateDescription
        {
            get { return threesharingRateDescription; }
            set { threesharingRateDescription = value; }
        }


        public string FourSharingRate
        {
            get { return foursharingRate; }
            set { foursharingRate = value; }
        }

        public string FourSharingRateDescription
        {
            get { return foursharingRateDescription; }
            set { foursharingRateDescription = value; }
        }

        public string PackageRateTypeID
        {
            get { return packageRateTypeID; }
            set { packageRateTypeID = value; }
        }

        public string RateTypeName
        {
            get { return rateTypeName; }
            set { rateTypeName = value; }
        }

        /// <summary>
        /// Description and PackageRateTypeDescription are separate fields, and neither is filled
        /// from the other.
        /// </summary>
        public string Description
        {
            get { return description; }
            set { description = value; }
        }


        public string PackageRateTypeDescription
        {
            get { return packageRateTypeDescription; }
            set { packageRateTypeDescription = value; }
        }

        public string CurrencyImage
        {
            get { return currencyImage; }
            set { currencyImage = value; }
        }

        public string OriginalRate
        {
            get { return originalRate; }
            set { originalRate = value; }
        }

        public string Childrate_bed
        {
            get { return childrate_bed; }
            set { childrate_bed = value; }
        }

        public string ChildRate
        {
            get { return childRate; }
            set { childRate = value; }
        }

        public string Infant
        {
            get { return infant; }
            set { infant = value; }
        }

        public string DiscountedAmount
        {
            get { return discountedAmount; }
            set { discountedAmount = value; }
        }

        public string IsRupees
        {
            get { return isRupees; }
            set { isRupees = value; }
        }

        /// <summary>
        /// PersonType is free text, so any meaning given to Rate, for example per person or per
        /// group, depends on the value the caller sets here.
        /// </summary>
        public string PersonType
        {
            get { return personType; }
            set { personType = value; }
        }
        public string Childrate_bedDescription
        {
            get { return childrate_bedDescription; }
            set { childrate_bedDescription = value; }
        }
        public string ChildrateDescription
        {
            get { return childrateDescription; }
            set { childrateDescription = value; }
        }
        public string InfateDescription
        {
            get { return infateDescription; }
            set { infateDescription = value; }
        }



    }
}
