/*
 * Defines the data shapes exchanged by a search and package service: a request carrying one hotel
 * ID, two response containers that group hotel and package details into named lists, and two
 * facility records. The containers are data contracts, so only members marked DataMember travel
 * over the wire. Callers fill the lists and return the container as a single response object.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Data.SqlClient;
using System.Web.Script.Serialization;



namespace CyroVik
{
    #region RequestResponseType.....
    /// <summary>
    /// Only the HotelID property is marked as a data member, so the ID is serialized under that
    /// name while the private field is not.
    /// </summary>
    [DataContract]
    public class HotelDetailsRequest
    {
 string hotelID;
        [DataMember]
        public string HotelID {

            get { return hotelID; }
            set { hotelID = value; }
        }
        
    }
    [DataContract]
    public class dataHotelFicility
    {
        /// <summary>
        /// These initializers give a freshly constructed response empty lists. The data contract
        /// serializer does not run constructors or field initializers when it deserializes, so a
        /// list missing from incoming data stays null.
        /// </summary>
        [DataMember]
        public List<HotelDetails> HotelDetails = new List<HotelDetails>();

        [DataMember]
        public List<FacilityList> FacilityList = new List<FacilityList>();

        [DataMember]
        public List<HotelPhotos> HotelPhotos = new List<HotelPhotos>();
    }

    /// <summary>
    /// Gathers every section of a package response into one object, with each section a separate
    /// list; an empty list means that section has no entries.
    /// </summary>
    [DataContract]
    public class dataPackage
    {
        [DataMember]
        public List<PackageListDetails> PackageDetails = new List<PackageListDetails>();

        [DataMember]
        public List<PackagePhotos> PackagePhotos = new List<PackagePhotos>();

        [DataMember]
        public List<FacilityList> FacilityList = new List<FacilityList>();

        [DataMember]
        public List<HotelDetailsList> HotelList = new List<HotelDetailsList>();

        [DataMember]
        public List<ItineraryDetailsList> ItineraryList = new List<ItineraryDetailsList>();

        [DataMember]
        public List<AttractionList> AttractionList = new List<AttractionList>();

        [DataMember]
        public List<InclusionDetailsList> InclusionList = new List<InclusionDetailsList>();

        [DataMember]
        public List<ExclusionDetailsList> ExclusionList = new List<ExclusionDetailsList>();

        [DataMember]
        public List<FAQDetailsList> FAQList = new List<FAQDetailsList>();
        [DataMember]
        public List<SupportList> Support = new List<SupportList>();
        [DataMember]
        public List<CancellationChange> CancellationPolicy = new List<CancellationChange>();
        [DataMember]
        public List<MonthYeardata> AvailableDateList = new List<MonthYeardata>();
        [DataMember]
        public List<ItineraryListingArray> ItineraryDetails = new List<ItineraryListingArray>();

        [DataMember]
        public List<PackageRateTypeList> PackageRateType = new List<PackageRateTypeList>();
    }

  


 /// <summary>
 /// Carries the facility ID as a string, while HotelFacility keeps it as an int.
 /// </summary>
 public class FacilityList
    {
        string facilityID;

        public string FacilityID
        {
            get { return facilityID; }
            set { facilityID = value; }
        }
        string facilityName;

        public string FacilityName
        {
            get { return facilityName; }
            set { facilityName = value; }
        }
        string facilityImage;

        public string FacilityImage
        {
            get { return facilityImage; }
            set { facilityImage = value; }
        }
    }



    /// <summary>
    /// Pairs a facility with the hotel it belongs to through HotelID, and keeps both IDs as
    /// integers.
    /// </summary>
    public class HotelFacility
    {
        int facilityID;

        public int FacilityID
        {
            get { return facilityID; }
            set { facilityID = value; }
        }
        string facilityName;

        public string FacilityName
        {
            get { return facilityName; }
            set { facilityName = value; }
        }
        string facilityImage;

        public string FacilityImage
        {
            get { return facilityImage; }
            set { facilityImage = value; }
        }
        int hotelID;

        public int HotelID
        {
            get { return hotelID; }
            set { hotelID = value; }
        }
    }

    #endregion




}
