/*
 * Response envelope for a payment receipt, pairing status and message with paymentReceiptList
 * rows, and the row type that gathers agent, customer, package, booking and payment details for
 * one receipt.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Web;

namespace CyroVik
{
    [DataContract]
    public class PaymentReceiptContract
    {
        [DataMember]
        public int status { get; set; }
        [DataMember]
        public string message { get; set; }
        [DataMember]
        public List<paymentReceiptList> data = new List<paymentReceiptList>();
    }
    /// <summary>
    /// Plain class with no serialization attributes; amounts, dates and status are all strings, so
    /// arithmetic or date handling needs parsing first.
    /// </summary>
    public class paymentReceiptList
    {
        public string ID { get; set; }
        public string ReceiptNo { get; set; }
        public string AgentCompanyName { get; set; }
        public string AgentAddress { get; set; }
        public string UserName { get; set; }
        public string Email { get; set; }
        public string MobileNo { get; set; }
        public string PackageName { get; set; }
        public string TransactionDate { get; set; }
        public string BookingRefNo { get; set; }
        public string PaymentStatus { get; set; }
        public string PaymentMode { get; set; }
        public string TotalDueAmount { get; set; }
        public string TotalPaidAmount { get; set; }
        public string PackageMainImage { get; set; }
    }
}
