/*
 * Response envelope for the pay-now step of a tour booking: status, message and paymentPaynowList
 * rows, with the list starting empty.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Web;
using CyroVik;

namespace CyroVik
{
    [DataContract]
    public class TourBookingPayNowContract
    {
        [DataMember]
        public int status { get; set; }
        [DataMember]
        public string message { get; set; }
        [DataMember]
        public List<paymentPaynowList> data = new List<paymentPaynowList>();
    }
}
