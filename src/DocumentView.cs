/*
 * Defines the data shapes for a document and invoice listing service: one request that carries
 * three string identifiers, and three response envelopes. Each envelope pairs a numeric status and
 * a message with a list of rows. Every row field is a string, so numbers, dates and flags travel
 * as text.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Security.Cryptography;

namespace CyroVik
{
    /// <summary>
    /// No member is checked for presence or format here, so any identifier the caller omits
    /// deserializes as null.
    /// </summary>
    [DataContract]
    public class DocumentViewRequest
	{
		[DataMember]
        public String UserID { get; set; }
        [DataMember]
        public String TourBookingID { get; set; }
        [DataMember]
        public String DocumentTypeID { get; set; }
    }

    [DataContract]
    public class DocumentViewContract
    {
        [DataMember]
        public int status { get; set; }
        [DataMember]
        public string message { get; set; }
        /// <summary>
        /// The initializer runs only when the object is built with new; DataContractSerializer does
        /// not run it when reading, so a payload without a data element leaves this null.
        /// </summary>
        [DataMember]
        public List<DocumentViewList> data = new List<DocumentViewList>();
    }
    public class DocumentViewList
    {
        public String ID { get; set; }
        public String DocumentTitle { get; set; }
        public String Description { get; set; }
        public String Image { get; set; }
        public String IsUser { get; set; }
        public String CategoryName { get; set; }
    }

    [DataContract]
    public class InvoiceListContract
    {
        [DataMember]
        public int status { get; set; }
        [DataMember]
        public string message { get; set; }
        [DataMember]
        public List<InvoiceList> data = new List<InvoiceList>();
    }
    public class InvoiceList
    {
        public String InvoiceBookingID { get; set; }
        public String Title { get; set; }
        /// <summary>
        /// Date and time are separate strings, so sorting or comparing bookings means parsing and
        /// combining both.
        /// </summary>
        public String BookDate { get; set; }
        public String BookTime { get; set; }
        public String GrandTotal { get; set; }
        public String InvoiceStatus { get; set; }
        public String Image { get; set; }
    }

    [DataContract]
    public class DocumentCategoryContract
    {
        [DataMember]
        public int status { get; set; }
        [DataMember]
        public string message { get; set; }
        [DataMember]
        public List<DocumentCategoryList> data = new List<DocumentCategoryList>();
    }
    public class DocumentCategoryList
    {
        public String ID { get; set; }
        public String CategoryName { get; set; }
        public String IsUser { get; set; }
        public String Image { get; set; }
    }
}
