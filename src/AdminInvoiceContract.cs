/*
 * Defines the data shapes exchanged for admin invoices. AdminInvoiceRequest carries one invoice's
 * header fields plus an operation selector. AdminInvoiceContract wraps a status code, a message
 * and a list of invoice rows. Each AdminInvoiceList row nests its own list of
 * AdminInvoiceDetailsList line items, so a response is a two-level tree of invoices and their
 * items. Every value, including dates and amounts, is a string, so these types do no parsing or
 * range checks.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Web;
using System.Web.UI.WebControls;

namespace CyroVik
{
    [DataContract]
    public class AdminInvoiceRequest
    {
        [DataMember]
        public string UserID { get; set; }

        /// <summary>
        /// The operation selector passes through as free text, and nothing here restricts which
        /// values are accepted.
        /// </summary>
        [DataMember]
        public string OprationType { get; set; }

        [DataMember]
        public string InvoiceID { get; set; }

        [DataMember]
        public string InvoiceNo { get; set; }

        [DataMember]
        public string InvoiceDateTime { get; set; }

        [DataMember]
        public string DueDate { get; set; }

        /// <summary>
        /// Amounts stay strings, so a value such as "12.50" or an empty string arrives unchanged.
        /// </summary>
        [DataMember]
        public string TotalAmount { get; set; }

        [DataMember]
        public string DisAmount { get; set; }

        [DataMember]
        public string TaxAmount { get; set; }

        [DataMember]
        public string GrandTotal { get; set; }

        [DataMember]
        public string AdminID { get; set; }

        [DataMember]
        public string Discount { get; set; }

        [DataMember]
        public string IsActive { get; set; }
    }

    [DataContract]
    public class AdminInvoiceContract
    {
        [DataMember]
        public int status { get; set; }

        [DataMember]
        public string message { get; set; }

        /// <summary>
        /// Starts as an empty list, so a response built with no rows still holds an empty
        /// collection rather than null.
        /// </summary>
        [DataMember]
        public List<AdminInvoiceList> data = new List<AdminInvoiceList>();
    }

    public class AdminInvoiceList
    {
        public string ID { get; set; }
        public string UserID { get; set; }
        public string InvoiceNo { get; set; }
        public string InvoiceDateTime { get; set; }
        public string DueDate { get; set; }
        public string TotalAmount { get; set; }
        public string DisAmount { get; set; }
        public string TaxAmount { get; set; }
        public string GrandTotal { get; set; }
        public string AdminID { get; set; }
        public string Discount { get; set; }
        public string IsActive { get; set; }

        [DataMember]
        public List<AdminInvoiceDetailsList> InvoiceDetails = new List<AdminInvoiceDetailsList>();
    }

    public class AdminInvoiceDetailsList
    {
        public string ID { get; set; }
        public string InvoiceID { get; set; }
        public string ItemName { get; set; }
        public string Quantity { get; set; }
        public string Rate { get; set; }
        public string Total { get; set; }
    }
}
