/*
 * Carries the outcome of a salary generation request as a status code, a message and a list of
 * rows, one per salary record. Every row field, from day counts to percentages, amounts and net
 * pay, is a string, so any parsing or arithmetic is left to the caller.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Security.Cryptography;
using System.Net.Mail;
using System.Net.Mime;

namespace CyroVik
{
    [DataContract]
    public class AdminEmployeeSalaryGenerateContract
    {
        [DataMember]
        public int status { set; get; }
        [DataMember]
        public string message { set; get; }
        /// <summary>
        /// The list starts empty when the object is constructed, so rows can be added without a
        /// null check, and a response with no records serializes an empty collection.
        /// </summary>
        [DataMember]
        public List<AdminEmployeeSalaryGenerateList> data = new List<AdminEmployeeSalaryGenerateList>();
    }
    /// <summary>
    /// This class is not marked DataContract, so the data contract serializer writes all of its
    /// public read/write properties under their names as spelled here.
    /// </summary>
    public class AdminEmployeeSalaryGenerateList
    {
        public string ID { get; set; }
        public string AdminID { get; set; }
        public string SalaryMonth { get; set; }
        public string SalaryYear { get; set; }
        public string SalaryDate { get; set; }
        public string PresentDays { get; set; }
        public string AbsentDays { get; set; }
        public string BasicAmount { get; set; }
        public string HRAPer { get; set; }
        public string HRAAmount { get; set; }
        public string DAPer { get; set; }
        public string DAAmount { get; set; }
        public string ConveyanceAllowance { get; set; }
        public string MedicalAllowance { get; set; }
        public string SpecialAllownce { get; set; }
        public string OtherIncome { get; set; }
        public string ProvidentFundPer { get; set; }
        public string ProvidentFundAmount { get; set; }
        public string ESIC { get; set; }
        public string ProfessionalTax { get; set; }
        public string LabourWelfareFund { get; set; }
        public string OtherDeduction { get; set; }
        public string NetPayble { get; set; }
        public string IsActive { get; set; }


    }
}
