/*
 * Defines WCF data contracts that carry admin salary rows, follow-up records and tour
 * customization requests between the service and its callers. Each response type pairs an integer
 * status and a message with a data list of row objects. Each request type holds the submitted
 * fields as a flat set of strings. Every value, including amounts, counts and dates, travels as a
 * string, so the code that fills or reads these objects does any parsing and validation.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Web;
namespace CyroVik
{
    /// <summary>
    /// Response envelope for salary rows: status and message describe the outcome, and data holds
    /// zero or more AdminEmployeeSalaryList entries.
    /// </summary>
    [DataContract]
    public class AdminEmployeeSalaryContract
    {
        [DataMember]
        public int status { get; set; }
        [DataMember]
        public string message { get; set; }

        /// <summary>
        /// This is a public field, not a property, but DataMember still serializes it. The
        /// initializer gives an empty list to objects built in code. DataContractSerializer does
        /// not run field initializers when deserializing, so a payload without data leaves this
        /// null.
        /// </summary>
        [DataMember]
        public List<AdminEmployeeSalaryList> data = new List<AdminEmployeeSalaryList>();


    }
    /// <summary>
    /// This type has no DataContract attribute, so DataContractSerializer serializes every public
    /// read-write property by name. Renaming a property changes its name on the wire.
    /// </summary>
    public class AdminEmployeeSalaryList
    {
        public string ID { set; get; }
        public string AdminID { set; get; }
        public string BasicSalary { set; get; }
        public string HRA { set; get; }
        public string DA { set; get; }
        public string ConveyanceAllowance { set; get; }
        public string MedicalAllowance { set; get; }
        public string SpecialAllownce { set; get; }
        public string OtherIncome { set; get; }
        public string ProvidentFund { set; get; }
        public string ESIC { set; get; }
        public string ProfessionalTax { set; get; }
        public string LabourWelfareFund { set; get; }
        public string OtherDeduction { set; get; }
        public string IsActive { set; get; }
    }
    /// <summary>
    /// Input for follow-up operations. OprationType arrives as a string alongside the record
    /// fields, and nothing here restricts its values.
    /// </summary>
    [DataContract]
    public class AdminFollowUpRequest
    {
        [DataMember]
        public string OprationType { set; get; }
        [DataMember]
        public string AdminFollowUpID { set; get; }
        [DataMember]
        public string AdminID { set; get; }
        [DataMember]
        public string ReferenceID { set; get; }
        [DataMember]
        public string Description { set; get; }
        [DataMember]
        public string RemiderDateTime { set; get; }
        [DataMember]
        public string PriorityType { set; get; }
        [DataMember]
        public string InquiryType { set; get; }
        [DataMember]
        public string FollowupResult { set; get; }
        [DataMember]
        public string FollowupDescription { set; get; }
        [DataMember]
        public string NextFollowup { set; get; }
        [DataMember]
        public string IsBookingID { set; get; }
        [DataMember]
        public string IsSendSMS { set; get; }
        [DataMember]
        public string IsActive { set; get; }

    }

    /// <summary>
    /// Same status, message and data shape as the salary envelope, but with AdminFollowUpList rows.
    /// </summary>
    [DataContract]
    public class AdminFollowUpContract
    {
        [DataMember]
        public int status { get; set; }
        [DataMember]
        public string message { get; set; }

        [DataMember]
        public List<AdminFollowUpList> data = new List<AdminFollowUpList>();


    }
    /// <summary>
    /// Matches AdminFollowUpRequest without OprationType, and with ID in place of AdminFollowUpID.
    /// Like the salary row, it has no DataContract attribute, so all its public properties are
    /// serialized.
    /// </summary>
    public class AdminFollowUpList
    {
        public string ID { set; get; }
        public string AdminID { set; get; }
        public string ReferenceID { set; get; }
        public string Description { set; get; }
        public string RemiderDateTime { set; get; }
        public string PriorityType { set; get; }
        public string InquiryType { set; get; }
        public string FollowupResult { set; get; }
        public string FollowupDescription { set; get; }
        public string NextFollowup { set; get; }
        public string IsBookingID { set; get; }
        public string IsSendSMS { set; get; }
        public string IsActive { set; get; }
    }
    /// <summary>
    /// Tour customization input held as untyped strings. Counts such as NoofAdults, the departure
    /// dates and Budget are not checked here, so empty or non-numeric text reaches the consumer
    /// unchanged.
    /// </summary>
    [DataContract]
    public class AdminTourCustomizeRequest
    {
        [DataMember]
        public string OprationType { set; get; }
        [DataMember]
        public string TourCoustomizationID { set; get; }
        [DataMember]
        public string UserID { set; get; }
        [DataMember]
        public string PackageID { set; get; }
        [DataMember]
        public string BookTimeID { set; get; }
        [DataMember]
        public string IsPackage { set; get; }
        [DataMember]
        public string Destination { set; get; }
        [DataMember]
        public string DepartureCity { set; get; }
        [DataMember]
        public string DeparturestartDate { set; get; }
        [DataMember]
        public string DepartureEndDate { set; get; }
        [DataMember]
        public string Email { set; get; }
        [DataMember]
        public string MobileNo { set; get; }
        [DataMember]
        public string NoofAdults { set; get; }
        [DataMember]
        public string NoofChildren { set; get; }
        [DataMember]
        public string HotelRating { set; get; }
        [DataMember]
        public string IsFlight { set; get; }
        [DataMember]
        public string Budget { set; get; }
        [DataMember]
        public string IsLocal { set; get; }
        [DataMember]
        public string CategoryID { set; get; }
        [DataMember]
        public string Infants { set; get; }
        [DataMember]
        public string WithBadChild { set; get; }
        [DataMember]
        public string IsActive { set; get; }

    }

    /// <summary>
    /// Response envelope in the same status and message shape, with a data list of
    /// AdminTourCustomizeList rows.
    /// </summary>
    [DataContract]
    public class AdminTourCustomizeContract
    {
        [DataMember]
        public int status { get; set; }
        [DataMember]
        public string message { get; set; }

        [DataMember]
        public List<AdminTourCustomizeList> data = new List<AdminTourCustomizeList>();


    }
  
}
