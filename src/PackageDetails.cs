/*
 * Holds one package row entirely as strings. It covers its id, name, destination id, day and night
 * counts, and the same group of rate, infant, discount, IsRupees, person-type and currency-image
 * fields used by the theme listing rows. It also holds an image, a wishlist value and
 * IsGroupPackage. Every property reads and writes its own private field with no checking, so all
 * values start null and are returned exactly as stored.
 */
using System.Web;

namespace CyroVik
{
    public class PackageDetails
    {
        private string myID;

        public string ID
        {
            get { return myID; }
            set { myID = value; }
        }

        private string myPackageName;

        public string PackageName
        {
            get { return myPackageName; }
            set { myPackageName = value; }
        }

        private string myDestinationID;

        public string DestinationID
        {
            get { return myDestinationID; }
            set { myDestinationID = value; }
        }

        /// <summary>
        /// Day and Night are stored as separate strings. The class neither computes one from the
        /// other nor checks that they are numeric or that they agree.
        /// </summary>
        private string myDay;

        public string Day
        {
            get { return myDay; }
            set { myDay = value; }
        }

        private string myNight;

        public string Night
        {
            get { return myNight; }
            set { myNight = value; }
        }

        /// <summary>
        /// All rate-related values here are text, so comparisons between Rate, OriginalRate and
        /// DiscountedAmount are left entirely to whatever reads them. A value such as an empty
        /// string is kept unchanged.
        /// </summary>
        private string myRate;

        public string Rate
        {
            get { return myRate; }
            set { myRate = value; }
        }

        private string myOriginalRate;

        public string OriginalRate
        {
            get { return myOriginalRate; }
            set { myOriginalRate = value; }
        }

        private string myChildrate_bed;

        public string Childrate_bed
        {
            get { return myChildrate_bed; }
            set { myChildrate_bed = value; }
        }

        /// <summary>
        /// ChildRate is backed by mychildRate, spelled in lower camel case unlike the other fields.
        /// Only the property name is exposed.
        /// </summary>
        private string mychildRate;

        public string ChildRate
        {
            get { return mychildRate; }
            set { mychildRate = value; }
        }

        private string myInfant;

        public string Infant
        {
            get { return myInfant; }
            set { myInfant = value; }
        }

        private string myDiscountedAmount;

        public string DiscountedAmount
        {
            get { return myDiscountedAmount; }
            set { myDiscountedAmount = value; }
        }

        private string myIsRupees;

        public string IsRupees
        {
            get { return myIsRupees; }
            set { myIsRupees = value; }
        }

        private string mypersontype;

        public string PersonType
        {
            get { return mypersontype; }
            set { mypersontype = value; }
        }

        private string myimage;

        public string Image
        {
            get { return myimage; }
            set { myimage = value; }
        }

        private string mywishlist;

        public string wishlist
        {
            get { return mywishlist; }
            set { mywishlist = value; }
        }

        /// <summary>
        /// IsGroupPackage is a string, not a bool, so any text is accepted.
        /// </summary>
        private string myIsGroupPackage;

        public string IsGroupPackage
        {
            get { return myIsGroupPackage; }
            set { myIsGroupPackage = value; }
        }

        /// <summary>
        /// Like the matching member of the theme listing rows, CurrencyImage here is a string and
        /// not the CurrencyImage class.
        /// </summary>
        private string myCurrencyImage;

        public string CurrencyImage
        {
            get { return myCurrencyImage; }
            set { myCurrencyImage = value; }
        }
    }
}
