/*
 * Defines the request and reply for a theme listing. The request names a user and a category by
 * integer id, and both default to 0 when unset. The reply wraps an integer status, a message and a
 * list of GetAllInternationalList rows. Each row holds ids, an image, a wishlist value, a count
 * and a set of rate fields, all kept as text. CurrencyImage is a separate holder of a name and
 * three colour-named strings, while each row carries its own CurrencyImage only as a string.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Web;

namespace CyroVik
{
    [DataContract]
    public class GetAllThemeRequest
    {
        #region properties
        private int UserID_value;
        [DataMember]
        public int UserID
        {
            get { return UserID_value; }
            set { UserID_value = value; }
        }

        /// <summary>
        /// The contract member is named CategoryID, but its backing field is named theme. Only
        /// CategoryID appears on the wire.
        /// </summary>
        private int theme;
        [DataMember]
        public int CategoryID
        {
            get { return theme; }
            set { theme = value; }
        }
        #endregion
    }
    [DataContract]
    public class GetAllThemeContract
    {
        #region properties

        private int status_value;
        [DataMember]
        public int status
        {
            get { return status_value; }
            set { status_value = value; }
        }

        private string message_value;
        [DataMember]
        public string message
        {
            get { return message_value; }
            set { message_value = value; }
        }
        #endregion

        /// <summary>
        /// A public field rather than a property, so it is serialized as-is. It is empty on
        /// construction but null after deserializing a reply that lacks it, because
        /// DataContractSerializer runs no field initializers.
        /// </summary>
        [DataMember]
        public List<GetAllInternationalList> data = new List<GetAllInternationalList>();
    }

    /// <summary>
    /// Lacks DataContract, so as list items it is serialized as a plain type, with every public
    /// read-write property written under its declared name.
    /// </summary>
    public class GetAllInternationalList
    {
        private string myDestinationID;
        public string DestinationID
        {
            get { return myDestinationID; }
            set { myDestinationID = value; }
        }

        private string myDestinationName;
        public string DestinationName
        {
            get { return myDestinationName; }
            set { myDestinationName = value; }
        }

        private string myID;
        public string ID
        {
            get { return myID; }
            set { myID = value; }
        }

        private string myTourTypeID;
        public string TourTypeID
        {
            get { return myTourTypeID; }
            set { myTourTypeID = value; }
        }

        private string myCategoryID;
        public string CategoryID
        {
            get { return myCategoryID; }
            set { myCategoryID = value; }
        }

        /// <summary>
        /// Serialized names follow the property names as written, so wishlist and image come out
        /// lowercase, unlike their neighbours. The image property is backed by imageV.
        /// </summary>
        private string mywishlist;

        public string wishlist { get { return mywishlist; } set { mywishlist = value; } }

        private string imageV;

        public string image { get { return imageV; } set { imageV = value; } }

        private string myCount;

        public string Count { get { return myCount; } set { myCount = value; } }

        /// <summary>
        /// Rate, OriginalRate, Childrate_bed, ChildRate, Infant and DiscountedAmount are all
        /// strings. This class does no parsing or arithmetic, so any format, empty value or null is
        /// kept as set.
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

        private string myChildRate;

        public string ChildRate

        {

            get { return myChildRate; }

            set { myChildRate = value; }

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

        private string persontype;

        public string PersonType

        {

            get { return persontype; }

            set { persontype = value; }

        }

        /// <summary>
        /// This is a string property that shares its name with the CurrencyImage class below. It
        /// never holds that type.
        /// </summary>
        private string myCurrencyImage;

        public string CurrencyImage
        {

            get { return myCurrencyImage; }

            set { myCurrencyImage = value; }

        }
    }

    /// <summary>
    /// Groups a name with three colour-named string variants. Every member is a plain pass-through
    /// that starts null.
    /// </summary>
    public class CurrencyImage
    {
        #region properties
        private string myName;
        public string Name
        {
            get { return myName; }
            set { myName = value; }
        }

        /// <summary>
        /// The lowercase name white is also the serialized name, unlike Blue and Black.
        /// </summary>
        private string mywhite;
        public string white
        {
            get { return mywhite; }
            set { mywhite = value; }
        }

        private string myBlue;
        public string Blue
        {
            get { return myBlue; }
            set { myBlue = value; }
        }

        private string myBlack;
        public string Black
        {
            get { return myBlack; }
            set { myBlack = value; }
        }
        #endregion
    }
}
