/*
 * Data-contract request carrying a user ID and a tour booking ID as strings.
 */
using System.Runtime.Serialization;



namespace CyroVik
{
    [DataContract]
    public class ItineraryViewReruest
    {
        [DataMember]
        public string UserID { get; set; }
        [DataMember]
        public string TourBookingID { get; set; }
    }
}
