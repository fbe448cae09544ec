/*
 * Data shapes for a travel app's quote requests, user profiles and train bookings, with no logic
 * of their own. Request classes carry client input. Response classes share one envelope: an int
 * status, a message and a data list of row objects. Counts, dates, flags and ratings are all
 * strings, so no number or date format is enforced here. Classes marked DataContract put only
 * their DataMember members into the contract.
 */
using System.Runtime.Serialization;
using System.Collections.Generic;

namespace CyroVik
{
    /// <summary>
    /// Flat record of one quote request, from destination and travel dates to party size and
    /// service flags. It has no DataContract attribute, unlike the request and response classes
    /// below.
    /// </summary>
    public class GetAskQuoteList
    {
        public string AskQuoteID { get; set; }
        public string PackageID { get; set; }
        public string QuoteID { get; set; }
        public string CategoryID { get; set; }
        public string BookTimeID { get; set; }
        public string DestinationName { get; set; }
        public string DepartureDate { get; set; }
        public string DepartureTime { get; set; }
        public string EndDate { get; set; }
        public string EndTime { get; set; }
        public string NoofDays { get; set; }
        public string MobileNo { get; set; }
        public string Email { get; set; }
        public string PickupDestination { get; set; }
        public string TouristName { get; set; }
        public string NoofAdults { get; set; }
        public string NoofChildren { get; set; }
        public string HotelRating { get; set; }
        public string Budget { get; set; }
        public string AdditionDetails { get; set; }
        public string IsFlight { get; set; }
        public string IsLocal { get; set; }
        public string IsPackage { get; set; }
        public string IsSightseen { get; set; }
        public string Infants { get; set; }
        public string WithBadChild { get; set; }


    }

    /// <summary>
    /// Holds only the editable part of a quote, keyed by RequestQuoteID. Destination, dates and
    /// contact details are not part of this contract.
    /// </summary>
    [DataContract]
    public class AskQuoteUpdateRequest
    {
        [DataMember]
        public string RequestQuoteID { get; set; }
        [DataMember]
        public string NoofAdults { get; set; }
        [DataMember]
        public string NoofChildren { get; set; }
        [DataMember]
        public string HotelRating { get; set; }
        [DataMember]
        public string IsFlight { get; set; }
        [DataMember]
        public string Budget { get; set; }
        [DataMember]
        public string BookTimeID { get; set; }
        [DataMember]
        public string IsLocal { get; set; }
        [DataMember]
        public string CategoryID { get; set; }
        [DataMember]
        public string Infants { get; set; }
        [DataMember]
        public string WithBadChild { get; set; }
    }

    /// <summary>
    /// Fields for creating a quote request. DeparturestartDate and DepartureEndDate are strings, so
    /// nothing here checks that the end date falls after the start date.
    /// </summary>
    [DataContract]
    public class AskQuoteInsertRequest
    {
        [DataMember]
        public string UserID { get; set; }
        [DataMember]
        public string PackageID { get; set; }
        [DataMember]
        public string BookTimeID { get; set; }
        [DataMember]
        public string IsPackage { get; set; }
        [DataMember]
        public string Destination { get; set; }
        [DataMember]
        public string DepartureCity { get; set; }
        [DataMember]
        public string DeparturestartDate { get; set; }
        [DataMember]
        public string DepartureEndDate { get; set; }
        [DataMember]
        public string Email { get; set; }
        [DataMember]
        public string MobileNo { get; set; }

       
        
    }

    /// <summary>
    /// Response envelope for a quote insert: status and message report the outcome, and data holds
    /// the created rows.
    /// </summary>
    [DataContract]
    public class AskAQuoteInsertContract
    {
        [DataMember]
        public int status { get; set; }
        [DataMember]
        public string message { get; set; }

        /// <summary>
        /// A public field, not a property, so serializers that only read properties will skip it.
        /// It starts as an empty list, so an envelope built with no rows holds an empty list rather
        /// than null.
        /// </summary>
        [DataMember]
        public List<AskQuoteList> data = new List<AskQuoteList>();

    }

    /// <summary>
    /// One row of the insert response, pairing the user and request IDs with GeneratedQuoteNo.
    /// </summary>
    public class AskQuoteList
    {
        public string UserID { get; set; }
        public string RequestQuoteID { get; set; }
        public string GeneratedQuoteNo { get; set; }
    }


/// <summary>
/// Profile response envelope. BannerImage sits beside the data list rather than inside each profile
/// row.
/// </summary>
[DataContract]
    public class GetProfileContract
    {
        [DataMember]
        public int status { get; set; }
        [DataMember]
        public string message { get; set; }
        [DataMember]
        public string BannerImage { get; set; }
        [DataMember]
        public List<GetProfileList> data = new List<GetProfileList>();
    }

    public class GetProfileList
    {
        public string ID { get; set; }
        public string UserName { get; set; }
        public string MobileNo { get; set; }
        public string Email { get; set; }
        public string ProfileImage { get; set; }
        public string DOB { get; set; }
        public string CityName { get; set; }
        public string Pincode { get; set; }
        /// <summary>
        /// Only this member of the class carries DataMember. It starts as an empty list, like the
        /// envelope data lists.
        /// </summary>
        [DataMember]
        public List<WebMetaKeyword> MetaKeyword = new List<WebMetaKeyword>();
    }

    /// <summary>
    /// Profile edit keyed by ID. PinCode here differs in casing from Pincode in GetProfileList, so
    /// code that maps by name must use each spelling as it stands.
    /// </summary>
    [DataContract]
    public class EditProfileRequest
    {
        [DataMember]
        public string ID { get; set; }

        [DataMember]
        public string UserName { get; set; }

        [DataMember]
        public string DOB { get; set; }

        [DataMember]
        public string CityName { get; set; }

        [DataMember]
        public string MobileNo { get; set; }

        [DataMember]
        public string PinCode { get; set; }
    }

    
    /// <summary>
    /// Same status, message and data envelope as the other response classes, with
    /// TrainBookingDetails rows.
    /// </summary>
    [DataContract]
    public class TrainBookingDetailsContract
    {
        [DataMember]
        public int status { get; set; }
        [DataMember]
        public string message { get; set; }

        [DataMember]
        public List<TrainBookingDetails> data = new List<TrainBookingDetails>();
    }
}
