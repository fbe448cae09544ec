/*
 * Holds reply envelopes for quote lookups, each pairing an integer status and a message with a
 * list of rows. ViewAskQuoteContract and ViewAskaQuoteDetailsContract carry the row classes
 * defined here, which keep every field as a string, including dates, times, counts and flags, so
 * callers must parse them. GetAskQuoteListContract uses the same envelope with GetAskQuoteList
 * rows.
 */
using System.Collections.Generic;
using System.Web;
using System.Runtime.Serialization;

namespace CyroVik
{
    [DataContract]
    public class ViewAskQuoteContract
    {
        [DataMember]
        public int status { get; set; }

        [DataMember]
        public string message { get; set; }

        /// <summary>
        /// Initialized empty so a newly built envelope never serializes a null list; a deserialized
        /// one can still have null here because the initializer does not run.
        /// </summary>
        [DataMember]
        public List<ViewAskQuoteDetails> data = new List<ViewAskQuoteDetails>();
    }

    /// <summary>
    /// Has no DataContract attribute, so the data contract serializers fall back to serializing its
    /// public read-write properties under their own names.
    /// </summary>
    public class ViewAskQuoteDetails
    {

        public string AskQuoteID { get; set; }

        public string BookTimeID { get; set; }

        public string QuoteID { get; set; }

        public string CategoryID { get; set; }

        public string DestinationName { get; set; }

        public string Email { get; set; }

        public string PickupDestination { get; set; }

        public string DepartureDate { get; set; }

        public string DepartureTime { get; set; }

        public string EndDate { get; set; }

        public string EndTime { get; set; }

        public string NoofDays { get; set; }

        public string NoofAdults { get; set; }

        public string NoofChildren { get; set; }

        public string MobileNo { get; set; }

        public string TouristName { get; set; }

        public string Budget { get; set; }

        public string AdditionDetails { get; set; }

        public string IsFlight { get; set; }

        public string IsLocal { get; set; }

        public string IsPackage { get; set; }

        public string IsSightseen { get; set; }


        /// <summary>
        /// Infants and WithBadChild are strings separate from NoofChildren, and nothing here
        /// relates their values.
        /// </summary>
        public string Infants { get; set; }


        public string WithBadChild { get; set; }
    }

    [DataContract]
    public class ViewAskaQuoteDetailsContract
    {
        [DataMember]
        public int status { get; set; }

        [DataMember]
        public string message { get; set; }

        [DataMember]
        public List<GetAskQuoteDetails> data = new List<GetAskQuoteDetails>();
    }

    /// <summary>
    /// Like ViewAskQuoteDetails, this class lacks DataContract, so its public properties serialize
    /// by name. It uses StartDate and StartTime where that class uses DepartureDate and
    /// DepartureTime.
    /// </summary>
    public class GetAskQuoteDetails
    {


        public string AskQuoteID { get; set; }

        public string DestinationName { get; set; }

        public string PickupDestination { get; set; }

        public string StartDate { get; set; }

        public string StartTime { get; set; }

        public string EndDate { get; set; }

        public string EndTime { get; set; }

        public string Email { get; set; }

        public string MobileNo { get; set; }

        public string NoofAdults { get; set; }

        public string NoofChildren { get; set; }

        public string HotelRating { get; set; }

        public string IsFlight { get; set; }

        public string Budget { get; set; }

        public string IsSightseen { get; set; }

        public string Passengernumber { get; set; }

        public string TourType { get; set; }

        public string DayCount { get; set; }

        public string NightCount { get; set; }

        public string UserNAme { get; set; }

        public string Infants { get; set; }


        public string WithBadChild { get; set; }

    }

    [DataContract]
    public class GetAskQuoteListContract
    {
        [DataMember]
        public int status { get; set; }

        [DataMember]
        public string message { get; set; }

        /// <summary>
        /// Starts empty for a newly built envelope, as in the other contracts here.
        /// </summary>
        [DataMember]
        public List<GetAskQuoteList> data = new List<GetAskQuoteList>();
    }
}
