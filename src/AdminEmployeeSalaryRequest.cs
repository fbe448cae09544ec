/*
 * Carries one admin request about an employee salary record as a data contract, with every pay,
 * deduction and flag value held as an unparsed string for serialization.
 */
using System.Web;
using System.Runtime.Serialization;

namespace CyroVik
{
    [DataContract]
    public class AdminEmployeeSalaryRequest
    {
        /// <summary>
        /// Without a Name on DataMember, each serialized member takes its property name exactly as
        /// written, so renaming a property changes the contract.
        /// </summary>
        [DataMember]
        public string OprationType { get; set; }
        [DataMember]
        public string EmployeeSalaryID { get; set; }
        [DataMember]
        public string AdminID { get; set; }
        [DataMember]
        public string BasicSalary { get; set; }
        [DataMember]
        public string HRA { get; set; }
        [DataMember]
        public string DA { get; set; }
        [DataMember]
        public string ConveyanceAllowance { get; set; }
        [DataMember]
        public string MedicalAllowance { get; set; }
        [DataMember]
        public string SpecialAllownce { get; set; }
        [DataMember]
        public string OtherIncome { get; set; }
        [DataMember]
        public string ProvidentFund { get; set; }
        [DataMember]
        public string ESIC { get; set; }
        [DataMember]
        public string ProfessionalTax { get; set; }
        [DataMember]
        public string LabourWelfareFund { get; set; }
        [DataMember]
        public string OtherDeduction { get; set; }
        /// <summary>
        /// Kept as a string like the amounts; nothing here converts or validates it.
        /// </summary>
        [DataMember]
        public string IsActive { get; set; }
    }
}
