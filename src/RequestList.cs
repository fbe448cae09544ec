/*
 * Defines three plain data holders for tour requests, bookings and package facilities, each value
 * kept in a private backing field behind a get/set property that returns it unchanged. RequestList
 * and BookingList each own a PackageFacility list of PackageFacilityList items, and each item also
 * carries its own PackageID. No class validates, converts or computes anything, so counts, rates,
 * dates and totals travel as strings and callers do any parsing.
 */
using System.Collections.Generic;
using System.Web;
using System.Data.SqlClient;

namespace CyroVik
{
    /// <summary>
    /// Carries both DestinationID and PackageID, and nothing here requires either one to be set. On
    /// a new instance every string property is null, and IsPackage and PackageIsActive are 0 until
    /// assigned.
    /// </summary>
    public class RequestList
    {
        private string _RequestID;
        public string RequestID
        {
            get { return _RequestID; }
            set { _RequestID = value; }
        }
        private string _DestinationID;
        public string DestinationID
        {
            get { return _DestinationID; }
            set { _DestinationID = value; }
        }
        private string _PackageID;
        public string PackageID
        {
            get { return _PackageID; }
            set { _PackageID = value; }
        }
        /// <summary>
        /// An int rather than a bool, so any integer is accepted; this class gives no meaning to
        /// particular values.
        /// </summary>
        private int _IsPackage;
        public int IsPackage
        {
            get { return _IsPackage; }
            set { _IsPackage = value; }
        }
        private string _DestinationName;
        public string DestinationName
        {
            get { return _DestinationName; }
            set { _DestinationName = value; }
        }
        /// <summary>
        /// Stored as text with no format check, so comparing or sorting two TourDate values
        /// compares characters: "10/01" sorts before "9/30" unless the caller parses them first.
        /// </summary>
        private string _TourDate;
        public string TourDate
        {
            get { return _TourDate; }
            set { _TourDate = value; }
        }
        /// <summary>
        /// Counts are strings, so an empty string, null or a non-numeric value is stored as given;
        /// callers must parse before doing arithmetic.
        /// </summary>
        private string _Adultcount;
        public string Adultcount
        {
            get { return _Adultcount; }
            set { _Adultcount = value; }
        }
        private string _Childrencount;
        public string Childrencount
        {
            get { return _Childrencount; }
            set { _Childrencount = value; }
        }
        private string _PackageName;
        public string PackageName
        {
            get { return _PackageName; }
            set { _PackageName = value; }
        }
        private string _PackageRate;
        public string PackageRate
        {
            get { return _PackageRate; }
            set { _PackageRate = value; }
        }
        private string _Image;
        public string Image
        {
            get { return _Image; }
            set { _Image = value; }
        }
        /// <summary>
        /// IsNew is a string while IsPackage and PackageIsActive are ints, so code reading these
        /// flags needs a different comparison for each.
        /// </summary>
        private string _IsNew;
        public string IsNew
        {
            get { return _IsNew; }
            set { _IsNew = value; }
        }
        private string _Budget;
        public string Budget
        {
            get { return _Budget; }
            set { _Budget = value; }
        }
        private string _Day;
        public string Day
        {
            get { return _Day; }
            set { _Day = value; }
        }
        private string _Night;
        public string Night
        {
            get { return _Night; }
            set { _Night = value; }
        }
        private int _PackageIsActive;
        public int PackageIsActive
        {
            get { return _PackageIsActive; }
            set { _PackageIsActive = value; }
        }
        private string _Infants;
        public string Infants
        {
            get { return _Infants; }
            set { _Infants = value; }
        }
        private string _NoofChildWithBed;
        public string NoofChildWithBed
        {
            get { return _NoofChildWithBed; }
            set { _NoofChildWithBed = value; }
        }
        private string _TourTypeID;
        public string TourTypeID
        {
            get { return _TourTypeID; }
            set { _TourTypeID = value; }
        }
        /// <summary>
        /// A public field, not a property, created per instance so a new RequestList starts with
        /// its own empty list rather than null; being assignable, it can still be replaced or set
        /// to null. Items are held by reference, so one PackageFacilityList added to two lists is
        /// shared.
        /// </summary>
        public List<PackageFacilityList> PackageFacility = new List<PackageFacilityList>();
    }

    /// <summary>
    /// Pairs each traveller count with a matching rate (adults, children, infants, children with
    /// bed, three sharing, four sharing), all kept as strings.
    /// </summary>
    public class BookingList
    {
        private string _DestinationID;
        public string DestinationID
        {
            get { return _DestinationID; }
            set { _DestinationID = value; }
        }
        private string _BookingID;
        public string BookingID
        {
            get { return _BookingID; }
            set { _BookingID = value; }
        }
        private string _NoofAdults;
        public string NoofAdults
        {
            get { return _NoofAdults; }
            set { _NoofAdults = value; }
        }
        private string _NoofChildren;
        public string NoofChildren
        {
            get { return _NoofChildren; }
            set { _NoofChildren = value; }
        }
        private string _NoOfInfants;
        public string NoOfInfants
        {
            get { return _NoOfInfants; }
            set { _NoOfInfants = value; }
        }
        private string _NoofChildrenwithBed;
        public string NoofChildrenwithBed
        {
            get { return _NoofChildrenwithBed; }
            set { _NoofChildrenwithBed = value; }
        }
        private string _AdultRate;
        public string AdultRate
        {
            get { return _AdultRate; }
            set { _AdultRate = value; }
        }
        private string _ChildRate;
        public string ChildRate
        {
            get { return _ChildRate; }
            set { _ChildRate = value; }
        }
        private string _InfantRate;
        public string InfantRate
        {
            get { return _InfantRate; }
            set { _InfantRate = value; }
        }
        private string _ChildWithBedRate;
        public string ChildWithBedRate
        {
            get { return _ChildWithBedRate; }
            set { _ChildWithBedRate = value; }
        }
        private string _DestinationName;
        public string DestinationName
        {
            get { return _DestinationName; }
            set { _DestinationName = value; }
        }
        private string _PackageID;
        public string PackageID
        {
            get { return _PackageID; }
            set { _PackageID = value; }
        }
        private string _PackageName;
        public string PackageName
        {
            get { return _PackageName; }
            set { _PackageName = value; }
        }
        private string _TourDate;
        public string TourDate
        {
            get { return _TourDate; }
            set { _TourDate = value; }
        }
        private string _Image;
        public string Image
        {
            get { return _Image; }
            set { _Image = value; }
        }
        /// <summary>
        /// ItineraryFlag and PackageIsActive read 0 on a new BookingList until a caller sets them.
        /// </summary>
        private int _ItineraryFlag;
        public int ItineraryFlag
        {
            get { return _ItineraryFlag; }
            set { _ItineraryFlag = value; }
        }
        private int _PackageIsActive;
        public int PackageIsActive
        {
            get { return _PackageIsActive; }
            set { _PackageIsActive = value; }
        }
        private string _Day;
        public string Day
        {
            get { return _Day; }
            set { _Day = value; }
        }
        private string _Night;
        public string Night
        {
            get { return _Night; }
            set { _Night = value; }
        }
        private string _TourStatus;
        public string TourStatus
        {
            get { return _TourStatus; }
            set { _TourStatus = value; }
        }
        private string _NoofThreeSharing;
        public string NoofThreeSharing
        {
            get { return _NoofThreeSharing; }
            set { _NoofThreeSharing = value; }
        }
        private string _NoofFourSharing;
        public string NoofFourSharing
        {
            get { return _NoofFourSharing; }
            set { _NoofFourSharing = value; }
        }
        private string _ThreeSharingRate;
        public string ThreeSharingRate
        {
            get { return _ThreeSharingRate; }
            set { _ThreeSharingRate = value; }
        }
        private string _FourSharingRate;
        public string FourSharingRate
        {
            get { return _FourSharingRate; }
            set { _FourSharingRate = value; }
        }
        /// <summary>
        /// Stored as assigned and never derived here from the counts and rates: changing NoofAdults
        /// from "2" to "3" leaves TotalAmount unchanged, so whoever changes a count or rate must
        /// also recompute and set this.
        /// </summary>
        private string _TotalAmount;
        public string TotalAmount
        {
            get { return _TotalAmount; }
            set { _TotalAmount = value; }
        }

        /// <summary>
        /// Created per instance as in RequestList, so a booking and a request share a facility list
        /// only if a caller assigns the same list to both.
        /// </summary>
        public List<PackageFacilityList> PackageFacility = new List<PackageFacilityList>();
    }

    /// <summary>
    /// Nothing keeps this PackageID equal to the PackageID of the RequestList or BookingList whose
    /// list holds the item.
    /// </summary>
    public class PackageFacilityList
    {
        private string _FacilityID;
        public string FacilityID
        {
            get { return _FacilityID; }
            set { _FacilityID = value; }
        }

        private string _FacilityName;
        public string FacilityName
        {
            get { return _FacilityName; }
            set { _FacilityName = value; }
        }

        private string _FacilityImage;
        public string FacilityImage
        {
            get { return _FacilityImage; }
            set { _FacilityImage = value; }
        }

        private string _PackageID;
        public string PackageID
        {
            get { return _PackageID; }
            set { _PackageID = value; }
        }
    }
}
