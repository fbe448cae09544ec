/*
 * Response envelope for payment details, with status, message, banner image and detail rows,
 * alongside a separate PaidPaymentList row type.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Web;
using CyroVik;

namespace CyroVik
{
    [DataContract]
    public class GetPaymentdetailsContract
    {
        [DataMember]
        public int status { get; set; }
        [DataMember]
        public string message { get; set; }
        /// <summary>
        /// Elements here are paymentdataList items, not the PaidPaymentList rows declared below.
        /// </summary>
        [DataMember]
        public List<paymentdataList> data = new List<paymentdataList>();
        [DataMember]
        public string BannerImage { get; set; }
    }
    /// <summary>
    /// Has no DataContract or DataMember attributes, and keeps every value as a string, Date and
    /// Amount included, so any parsing falls to the consumer.
    /// </summary>
    public class PaidPaymentList
    {
        public string ID { get; set; }
        public string PaymentID { get; set; }
        public string Date { get; set; }
        public string Amount { get; set; }
        public string Mode { get; set; }
        public string PaymentStatus { get; set; }
        public string TourBookingID { get; set; }
        public string TransactionID { get; set; }
    }
}
