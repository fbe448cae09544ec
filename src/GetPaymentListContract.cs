/*
 * Response envelope for a payment listing: a numeric status, a message, currency and banner image
 * strings, and the GetPaymentList rows.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Web;
using CyroVik;


namespace CyroVik
{
    [DataContract]
    public class GetPaymentListContract
    {
        [DataMember]
        public int status { get; set; }
        [DataMember]
        public string CurrencyImage { get; set; }
        [DataMember]
        public string message { get; set; }
        [DataMember]
        public string BannerImage { get; set; }
        /// <summary>
        /// The list starts empty, so rows can be added without a null check.
        /// </summary>
        [DataMember]
        public List<GetPaymentList> data = new List<GetPaymentList>();
    }
}
