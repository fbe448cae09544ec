/*
 * Declares two flat package row types whose properties are all strings over private backing
 * fields, with no serialization attributes on either class. UserwishPackageUserDetails is the row
 * type listed in MainPackageUserDetails.Package and adds Rating and CurrencyImage.
 * PackageUserDetails carries Review in place of Rating and has no CurrencyImage. Otherwise both
 * hold the same set: ID, name and destination, Day and Night counts, the Rate, OriginalRate,
 * Childrate_bed, ChildRate and Infant prices, a discount amount with IsRupees, PersonType, Image
 * and IsGroupPackage.
 */
using System.ServiceModel;
using System.Web;

namespace CyroVik
{
    public class UserwishPackageUserDetails
    {
        /// <summary>
        /// ID and DestinationID are strings, unlike the int ids in GroupList and CouponCode, so any
        /// lookup by id compares text, where "7" and "07" differ.
        /// </summary>
        string _ID;
        public string ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        string _PackageName;
        public string PackageName
        {
            get { return _PackageName; }
            set { _PackageName = value; }
        }
        string _DestinationID;
        public string DestinationID
        {
            get { return _DestinationID; }
            set { _DestinationID = value; }
        }
        /// <summary>
        /// Day and Night are separate strings with no check that they agree; a five-day, four-night
        /// package stores "5" and "4" exactly as given.
        /// </summary>
        string _Day;
        public string Day
        {
            get { return _Day; }
            set { _Day = value; }
        }
        string _Night;
        public string Night
        {
            get { return _Night; }
            set { _Night = value; }
        }
        /// <summary>
        /// Every rate is text, so sorting or totalling rows needs parsing first; compared as
        /// strings, "900" sorts after "1200".
        /// </summary>
        string _Rate;
        public string Rate
        {
            get { return _Rate; }
            set { _Rate = value; }
        }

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
        string _DestinationName;
        public string DestinationName
        {
            get { return _DestinationName; }
            set { _DestinationName = value; }
        }
        /// <summary>
        /// Rating is the member that sets this type apart from PackageUserDetails, which has Review
        /// in the same place.
        /// </summary>
        string _Rating;
        public string Rating
        {
            get { return _Rating; }
            set { _Rating = value; }
        }
        string _Image;
        public string Image
        {
            get { return _Image; }
            set { _Image = value; }
        }
        string _IsGroupPackage;
        public string IsGroupPackage
        {
            get { return _IsGroupPackage; }
            set { _IsGroupPackage = value; }
        }
        /// <summary>
        /// CurrencyImage appears on this row type and on DestinationUserDetails but not on
        /// PackageUserDetails.
        /// </summary>
        string _CurrencyImage;
        public string CurrencyImage
        {
            get { return _CurrencyImage; }
            set { _CurrencyImage = value; }
        }
    }
    public class PackageUserDetails
    {
        string _ID;
        public string ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        string _PackageName;
        public string PackageName
        {
            get { return _PackageName; }
            set { _PackageName = value; }
        }
        string _DestinationID;
        public string DestinationID
        {
            get { return _DestinationID; }
            set { _DestinationID = value; }
        }
        string _Day;
        public string Day
        {
            get { return _Day; }
            set { _Day = value; }
        }
        string _Night;
        public string Night
        {
            get { return _Night; }
            set { _Night = value; }
        }
        string _Rate;
        public string Rate
        {
            get { return _Rate; }
            set { _Rate = value; }
        }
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
        string _DestinationName;
        public string DestinationName
        {
            get { return _DestinationName; }
            set { _DestinationName = value; }
        }
        /// <summary>
        /// Review takes the place of Rating in UserwishPackageUserDetails; the two types share no
        /// base, so copying one into the other means assigning each property in turn.
        /// </summary>
        string _Review;
        public string Review
        {
            get { return _Review; }
            set { _Review = value; }
        }
        string _Image;
        public string Image
        {
            get { return _Image; }
            set { _Image = value; }
        }
        /// <summary>
        /// IsGroupPackage is a string here, as in CheckTourRunningList, so its value passes through
        /// as written.
        /// </summary>
        string _IsGroupPackage;
        public string IsGroupPackage
        {
            get { return _IsGroupPackage; }
            set { _IsGroupPackage = value; }
        }
        
    }
}
