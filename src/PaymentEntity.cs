/*
 * Holds the plain data shapes that a payment and tour-booking service exchanges: request bodies,
 * replies made of a status, a message and a data string, and per-booking lists of paid and due
 * installments. No class has logic, and every amount, count, date and flag is kept as a string, so
 * parsing and checking happen wherever these objects are filled or read. Classes marked
 * DataContract expose only their DataMember members to a data contract serializer, while the
 * unmarked classes are serialized through their public members.
 */
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Web;
using System.Data.SqlTypes;
using System.Web;
using System.Net.Mail;
using Newtonsoft.Json;

namespace CyroVik
{
    public class paymentPaynowList
    {
        public string TransactionID { get; set; }

        public string BookingRefNo { get; set; }

    }

    [DataContract]
    public class PaymentReceiptRequest
    {
        [DataMember]
        public string TransactionID { get; set; }
    }

    public class paymentdataList
    {
        public string OutstandingAmount { get; set; }
        public string packageImage { get; set; }
        /// <summary>
        /// The three lists are created along with the object, so a newly built reply with no rows
        /// carries empty lists instead of null.
        /// </summary>
        [DataMember]
        public List<PaidPaymentList> PaidPayment = new List<PaidPaymentList>();
        [DataMember]
        public List<DuePaymentList> DuePayment = new List<DuePaymentList>();
        [DataMember]
        public List<WebMetaKeyword> MetaKeyword = new List<WebMetaKeyword>();
    }
    public class DuePaymentList
    {
        public string InstallmentId { get; set; }
        public string DueDate { get; set; }
        public string DueAmount { get; set; }

        public string TourBookingID { get; set; }
    }
    public class GetWalletAmountList
    {
        public string WalletAmount { get; set; }
    }
    /// <summary>
    /// UpdateTourBookingRateContract repeats this same status, message and data shape. Because data
    /// is a single string, any structured result has to travel as text.
    /// </summary>
    [DataContract]
    public class LogOutContract
    {
        [DataMember]
        public int status { get; set; }
        [DataMember]
        public string message { get; set; }
        [DataMember]
        public string data { get; set; }
    }

    /// <summary>
    /// Every count and rate arrives as text, so values such as NoOfAdults and AdultsAmount must be
    /// parsed before they are used. Nothing here checks that they add up to TotalAmount.
    /// </summary>
    [DataContract]
    public class UpdateTourBookingRateRequest
    {
        [DataMember]
        public string TourBookingID { get; set; }
        [DataMember]
        public string NoOfAdults { get; set; }
        [DataMember]
        public string NoOfChild { get; set; }
        [DataMember]
        public string NoOfInfants { get; set; }
        [DataMember]
        public string AdultsAmount { get; set; }
        [DataMember]
        public string ChildAmount { get; set; }
        [DataMember]
        public string InfantAmount { get; set; }
        [DataMember]
        public string TotalAmount { get; set; }
        [DataMember]
        public string NoofChildrenwithBed { get; set; }
        [DataMember]
        public string ChildWithBedRate { get; set; }
        [DataMember]
        public string NoofThreeSharing { get; set; }
        [DataMember]
        public string NoofFourSharing { get; set; }
        [DataMember]
        public string ThreeSharingRate { get; set; }
        [DataMember]
        public string FourSharingRate { get; set; }
    }

    [DataContract]
    public class UpdateTourBookingRateContract
    {
        [DataMember]
        public int status { get; set; }
        [DataMember]
        public string message { get; set; }
        [DataMember]
        public string data { get; set; }
    }

    /// <summary>
    /// TotalDueAmount and TotalPaidAmount are set apart from the PaidPayment and DuePayment lists,
    /// so nothing here keeps the totals in step with the installment rows.
    /// </summary>
    public class GetPaymentList
    {
        public string TourBookingID { get; set; }
        public string PackageID { get; set; }
        public string PackageName { get; set; }
        public string TotalBookingAmount { get; set; }
        public string TotalDueAmount { get; set; }
        public string TotalPaidAmount { get; set; }
        public string PackageMainImage { get; set; }
        public string DepartureDate { get; set; }
        public string Day { get; set; }
        public string Night { get; set; }
        public string IsCancelled { get; set; }
        [DataMember]
        public List<PaidPaymentList> PaidPayment = new List<PaidPaymentList>();
        [DataMember]
        public List<DuePaymentList> DuePayment = new List<DuePaymentList>();
    }

    [DataContract]
    public class DestinationNameSearchRequest
    {
        [DataMember]
        public string DestinationName { get; set; }
    }
}
