/*
 * Response contract for destination details: an integer status, a message, and a list whose
 * element type is data. The file also declares DestinationDetails, a record of destination fields
 * held entirely as strings. These fields cover the name, best time to visit and review, a set of
 * rates, the discount, a currency flag and person type, and image, wishlist, document and
 * currency-image values.
 */
using System.Collections.Generic;
using System.Web;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Activation;
namespace CyroVik
{
    [DataContract]
    public class GetDestinationDetailsContract
    {
        [DataMember]
        public int status { get; set; }

        [DataMember]
        public string message { get; set; }

        /// <summary>
        /// The list starts empty, so callers can add rows directly and an empty result serializes
        /// as an empty list rather than null.
        /// </summary>
        [DataMember]
        public List<data> data = new List<data>();
    }

    /// <summary>
    /// Not marked DataContract, so when serialized every public read/write property is written
    /// under its property name. Every value, including rates and amounts, is held as a string, so
    /// no numeric parsing or format check happens here.
    /// </summary>
    public class DestinationDetails
    {
        private string id;
        private string destinationName;
        private string bestTimeToVisit;
        private string review;
        /// <summary>
        /// Rate, OriginalRate, Childrate_bed, ChildRate, Infant and DiscountedAmount are stored as
        /// text exactly as assigned. Nothing here derives one from another, so each one must be
        /// filled in separately by whoever builds the object.
        /// </summary>
        private string rate;
        private string originalRate;
        private string childrate_bed;
        private string childRate;
        private string infant;
        private string discountedAmount;
        private string isRupees;
        private string personType;
        private string destinationImage;
        private string wishlistStatus;
        private string destinationDocument;
        private string currencyImage;

        public string ID
        {
            get { return id; }
            set { id = value; }
        }

        public string DestinationName
        {
            get { return destinationName; }
            set { destinationName = value; }
        }

        public string BestTimeToVisit
        {
            get { return bestTimeToVisit; }
            set { bestTimeToVisit = value; }
        }

        public string Review
        {
            get { return review; }
            set { review = value; }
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

        /// <summary>
        /// The property name image differs from its backing field destinationImage, so serialized
        /// output uses image. Renaming the property changes that name on the wire.
        /// </summary>
        public string image
        {
            get { return destinationImage; }
            set { destinationImage = value; }
        }


        /// <summary>
        /// The value is exposed as wishlist while stored in wishlistStatus, so the serialized name
        /// comes from the property, not the field.
        /// </summary>
        public string wishlist
        {
            get { return wishlistStatus; }
            set { wishlistStatus = value; }
        }

        public string DestinationDocument
        {
            get { return destinationDocument; }
            set { destinationDocument = value; }
        }

        public string CurrencyImage
        {
            get { return currencyImage; }
            set { currencyImage = value; }
        }
    }
}
