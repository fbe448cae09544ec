/*
 * Describes the invoice detail response. Its data list holds invoice headers, and each header
 * carries its own nested list of line entries.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace CyroVik
{
    [DataContract]
    public class MainInvoiceDetailsContract
    {
        [DataMember]
        public int status { get; set; }
        [DataMember]
        public string message { get; set; }
        [DataMember]
        public List<InvoiceDetailsArray> data = new List<InvoiceDetailsArray>();
    }
    public class InvoiceDetailsArray
    {
        public string InvoiceID { get; set; }
        public string InvoiceTitle { get; set; }
        public string Description { get; set; }
        public string InvoiceNo { get; set; }
        public string InvoiceDate { get; set; }
        public string DueDate { get; set; }
        public string GrandTotal { get; set; }
        public string InvoiceStatus { get; set; }
        public string SubTotal { get; set; }
        public string Image { get; set; }

        /// <summary>
        /// All amounts and percentages are strings. SubTotal, Discount, TotalTax and DueBalance are
        /// not derived from one another here, so whoever fills them must keep them consistent.
        /// </summary>
        public string Discount { get; set; }
        public string TotalTax { get; set; }
        public string Tex { get; set; }
        public string DueBalance { get; set; }
        public string DiscountPercentage { get; set; }


        /// <summary>
        /// Starts empty, so line entries can be added to a new header without creating the list
        /// first.
        /// </summary>
        [DataMember]
        public List<InvoiceDetails> InvoiceDetails = new List<InvoiceDetails>();
    }
}
