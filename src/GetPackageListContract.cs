/*
 * Response contract for a package list: an integer status, a message, and a list of package rows.
 * Each row carries the package ID and name, its destination ID, day and night counts, and a like
 * count. It also holds several rates and a discount, currency and group-package flags, person
 * type, image, rating and currency image, all held as strings.
 */
using System.Collections.Generic;
using System.Web;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Activation;

namespace CyroVik
{
    [DataContract]
    public class GetGetPackageListContract
    {
        [DataMember]
        public int status { get; set; }

        [DataMember]
        public string message { get; set; }

        /// <summary>
        /// Initialized empty so rows can be appended without a null check, and a response with no
        /// packages still serializes a list.
        /// </summary>
        [DataMember]
        public List<PackageDetailsList> data = new List<PackageDetailsList>();


    }
    /// <summary>
    /// Has no DataContract attribute, so the data contract serializer includes each public
    /// read/write property by its own name.
    /// </summary>
    public class PackageDetailsList
    {
        private string id;
        private string packageName;
        private string destinationID;
        /// <summary>
        /// Day and Night are text, so a five-day, four-night package arrives as "5" and "4" and
        /// must be parsed before any arithmetic.
        /// </summary>
        private string day;
        private string night;
        private string likeCount;
        private string rate;
        /// <summary>
        /// OriginalRate sits beside Rate and DiscountedAmount, but nothing here computes one from
        /// the others, so each must be set by whoever builds the row.
        /// </summary>
        private string originalRate;
        private string childrate_bed;
        private string childRate;
        private string infant;
        private string discountedAmount;
        /// <summary>
        /// IsRupees and IsGroupPackage are flags held as strings with no value set enforced here,
        /// so producer and consumer must agree on the text used.
        /// </summary>
        private string isRupees;
        private string personType;
        private string image;
        private string rating;
        private string isGroupPackage;
        private string currencyImage;

        public string ID
        {
            get { return id; }
            set { id = value; }
        }

        public string PackageName
        {
            get { return packageName; }
            set { packageName = value; }
        }

        public string DestinationID
        {
            get { return destinationID; }
            set { destinationID = value; }
        }

        public string Day
        {
            get { return day; }
            set { day = value; }
        }

        public string Night
        {
            get { return night; }
            set { night = value; }
        }

        public string LikeCount
        {
            get { return likeCount; }
            set { likeCount = value; }
        }

        public string Rate
        {
            get { return rate; }
            set { rate = value; }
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

        public string PersonType
        {
            get { return personType; }
            set { personType = value; }
        }

        public string Image
        {
            get { return image; }
            set { image = value; }
        }
        public string Rating
        {
            get { return rating; }
            set { rating = value; }
        }

        public string IsGroupPackage
        {
            get { return isGroupPackage; }
            set { isGroupPackage = value; }
        }

        public string CurrencyImage
        {
            get { return currencyImage; }
            set { currencyImage = value; }
        }


    }
}
