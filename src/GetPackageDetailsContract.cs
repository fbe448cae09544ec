/*
 * Defines the request and response contracts for a package-details call and the plain records that
 * describe a package. PackagedetailsRequest carries user and package identifiers as strings.
 * GetPackageDetailsContract returns a status, a message, a list of dataPackage entries and two
 * envelope-level strings. The remaining classes hold package fields, photos, per-day hotels with
 * their facilities, itinerary steps, inclusions, exclusions and FAQ entries, mostly as string
 * properties that start null.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace CyroVik
{
    /// <summary>
    /// Both identifiers are strings, so an unset one stays null and is serialized as null rather
    /// than rejected; any check for a missing ID falls to the code that reads the request.
    /// </summary>
    [DataContract]
    public class PackagedetailsRequest
    {
        string _UserID = null;
        string _PackageID = null;

        [DataMember]
        public string UserID { get { return this._UserID; } set { this._UserID = value; } }

        [DataMember]
        public string PackageID { get { return this._PackageID; } set { this._PackageID = value; } }
    }

    /// <summary>
    /// Status defaults to 0 and message to null. Because deserialization skips initializers, data
    /// arrives as null, not as an empty list, when the payload has no data element.
    /// </summary>
    [DataContract]
    public class GetPackageDetailsContract
    {
        int _status = 0;
        string _message = null;
        string _AvailableDate = null;
        string _BannerImage = null;

        [DataMember]
        public int status { get { return this._status; } set { this._status = value; } }

        [DataMember]
        public string message { get { return this._message; } set { this._message = value; } }

        [DataMember]
        public List<dataPackage> data = new List<dataPackage>();

        /// <summary>
        /// AvailableDate and BannerImage sit beside data rather than inside its entries, so each
        /// response carries one value of each, however many entries data holds.
        /// </summary>
        [DataMember]
        public string AvailableDate { get { return this._AvailableDate; } set { this._AvailableDate = value; } }

        [DataMember]
        public string BannerImage { get { return this._BannerImage; } set { this._BannerImage = value; } }
    }

    /// <summary>
    /// All fields are text, including rates, day and night counts and the Is-prefixed values, so
    /// arithmetic or comparison needs parsing first. For example, ordinal string ordering puts "10"
    /// before "9".
    /// </summary>
    public class PackageListDetails
    {
        #region Properties
        string _ID = null;
        string _PackageName = null;
        string _Day = null;
        string _Night = null;
        string _Description = null;
        string _wishlist = null;
        string _Rate = null;
        string _OriginalRate = null;
        string _Childrate_bed = null;
        string _ChildRate = null;
        string _Infant = null;
        string _DiscountedAmount = null;
        string _IsRupees = null;
        string _PersonType = null;
        string _Review = null;
        string _Image = null;
        string _IsGroupPackage = null;
        string _ItineraryDocument = null;
        string _BestTime= null;
        string _CurrencyImage = null;
        string _DestinationID = null;
        string _DestinationName = null;
        string _TourTypeID = null;
        

        public string ID { get { return this._ID; } set { this._ID = value; } }
        public string PackageName { get { return this._PackageName; } set { this._PackageName = value; } }
        public string Day { get { return this._Day; } set { this._Day = value; } }
        public string Night { get { return this._Night; } set { this._Night = value; } }
        public string Description { get { return this._Description; } set { this._Description = value; } }
        public string wishlist { get { return this._wishlist; } set { this._wishlist = value; } }
        public string Rate { get { return this._Rate; } set { this._Rate = value; } }
        public string OriginalRate { get { return this._OriginalRate; } set { this._OriginalRate = value; } }
        public string Childrate_bed { get { return this._Childrate_bed; } set { this._Childrate_bed = value; } }
        public string ChildRate { get { return this._ChildRate; } set { this._ChildRate = value; } }
        public string Infant { get { return this._Infant; } set { this._Infant = value; } }
        public string DiscountedAmount { get { return this._DiscountedAmount; } set { this._DiscountedAmount = value; } }
        public string IsRupees { get { return this._IsRupees; } set { this._IsRupees = value; } }
        public string PersonType { get { return this._PersonType; } set { this._PersonType = value; } }
        public string Review { get { return this._Review; } set { this._Review = value; } }
        public string Image { get { return this._Image; } set { this._Image = value; } }
        public string IsGroupPackage { get { return this._IsGroupPackage; } set { this._IsGroupPackage = value; } }
        public string ItineraryDocument { get { return this._ItineraryDocument; } set { this._ItineraryDocument = value; } }
        public string BestTime { get { return this._BestTime; } set { this._BestTime = value; } }
        public string CurrencyImage { get { return this._CurrencyImage; } set { this._CurrencyImage = value; } }
        public string DestinationID { get { return this._DestinationID; } set { this._DestinationID = value; } }
        public string DestinationName { get { return this._DestinationName; } set { this._DestinationName = value; } }
        public string TourTypeID { get { return this._TourTypeID; } set { this._TourTypeID = value; } }
        #endregion
    }

    /// <summary>
    /// Same shape as HotelPhotos but a separate type, so a list of one cannot hold instances of the
    /// other without copying the three strings across.
    /// </summary>
    public class PackagePhotos
    {
        #region Properties
        string _ID = null;
        string _Title = null;
        string _Image = null;

        public string ID { get { return this._ID; } set { this._ID = value; } }
        public string Title { get { return this._Title; } set { this._Title = value; } }
        public string Image { get { return this._Image; } set { this._Image = value; } }
        #endregion
    }

    /// <summary>
    /// Each instance pairs one hotel's text fields with its own facility list.
    /// </summary>
    public class HotelDetailsList
    {
        #region Properties
        /// <summary>
        /// Day is text, so sorting entries by it as strings puts "10" before "2"; parse it to get
        /// numeric order.
        /// </summary>
        string _Day = null;
        string _ID = null;
        string _Name = null;
        string _star = null;
        string _Address = null;
        string _Image = null;
        string _Website = null;
        string _Description = null;

        

        public string Day { get { return this._Day; } set { this._Day = value; } }
        public string ID { get { return this._ID; } set { this._ID = value; } }
        public string Name { get { return this._Name; } set { this._Name = value; } }
        public string star { get { return this._star; } set { this._star = value; } }
        public string Address { get { return this._Address; } set { this._Address = value; } }
        public string Image { get { return this._Image; } set { this._Image = value; } }
        public string Website { get { return this._Website; } set { this._Website = value; } }
        public string Description { get { return this._Description; } set { this._Description = value; } }
        
        
        

        #endregion

        /// <summary>
        /// Initialized to an empty list on construction so facilities can be added straight away;
        /// assigning null replaces it, and later Add calls would then throw.
        /// </summary>
        [DataMember]
        public List<HotelFacility> HotelFacility = new List<HotelFacility>();
    }

    /// <summary>
    /// Describes one itinerary step. CityID and CityName are stored separately, so nothing here
    /// keeps the name in step with the ID.
    /// </summary>
    public class ItineraryDetailsList
    {
        #region Properties
        string _ID = null;
        string _Day = null;
        string _Title = null;
        string _CityID = null;
        string _CityName = null;
        string _Image = null;


        public string ID { get { return this._ID; } set { this._ID = value; } }
        public string Day { get { return this._Day; } set { this._Day = value; } }
        public string Title { get { return this._Title; } set { this._Title = value; } }
        public string CityID { get { return this._CityID; } set { this._CityID = value; } }
        public string CityName { get { return this._CityName; } set { this._CityName = value; } }
        public string Image { get { return this._Image; } set { this._Image = value; } }
        #endregion
    }

    /// <summary>
    /// Wraps a single name, so inclusions appear as objects with a Name member rather than as bare
    /// strings when serialized.
    /// </summary>
    public class InclusionDetailsList
    {
        #region Properties
        string _Name = null;

        public string Name { get { return this._Name; } set { this._Name = value; } }
        #endregion
    }

    /// <summary>
    /// Same single-field shape as InclusionDetailsList but a distinct type, which keeps inclusions
    /// and exclusions from being mixed in one typed list.
    /// </summary>
    public class ExclusionDetailsList
    {
        #region Properties
        string _Name = null;

        public string Name { get { return this._Name; } set { this._Name = value; } }
        #endregion
    }

    /// <summary>
    /// One question-and-answer pair keyed by ID; nothing here checks that ID values are unique
    /// across entries.
    /// </summary>
    public class FAQDetailsList
    {
        #region Properties
        string _ID = null;
        string _Question = null;
        string _Answer = null;

        public string ID { get { return this._ID; } set { this._ID = value; } }
        public string Question { get { return this._Question; } set { this._Question = value; } }
        public string Answer { get { return this._Answer; } set { this._Answer = value; } }
        #endregion
    }
} 
