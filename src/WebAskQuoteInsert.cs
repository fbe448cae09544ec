/*
 * Defines the payloads for submitting an ask-for-quote request from the website and reporting its
 * outcome. WebAskQuoteInsertContractRequest carries trip details such as destination, dates,
 * traveller counts and preferences, all as strings. WebAskQuoteInsertContract returns a status, a
 * message, a BannerImage value and a list of WebAskQuoteList entries. Each entry pairs the user
 * with a request ID and a generated quote number.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Web;
using System.Web.UI.WebControls;

namespace CyroVik
{
    [DataContract]
    public class WebAskQuoteInsertContractRequest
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
        public string IsLocal { get; set; }
        [DataMember]
        public string CategoryID { get; set; }
        [DataMember]
        public string Infants { get; set; }
        [DataMember]
        public string WithBadChild { get; set; }
    }
    [DataContract]
    public class WebAskQuoteInsertContract
    {
        [DataMember]
        public int status { get; set; }
        [DataMember]
        public string message { get; set; }
        /// <summary>
        /// Starts as an empty list, so the response holds a non-null collection unless the field is
        /// reassigned.
        /// </summary>
        [DataMember]
        public List<WebAskQuoteList> data = new List<WebAskQuoteList>();
        [DataMember]
        public string BannerImage { get; set; }
    }
    /// <summary>
    /// A plain class without DataContract, so its properties carry no individual DataMember
    /// markings.
    /// </summary>
    public class WebAskQuoteList
    {
        public string UserID { get; set; }
        public string RequestQuoteID { get; set; }
        public string GeneratedQuoteNo { get; set; }
    }
}
