/*
 * Defines the wire shapes for package operations. A PackageRequest comes in with package fields
 * and an OperationType string. A PackageContract goes back with a status, a message, an AutoID and
 * a list of PackageList rows. The request and the row share most fields but not their types: ID,
 * IsDiscount and Discount are strings in the request and ints in the row, so any code moving
 * values between them must convert. Only the two DataContract classes mark members with
 * DataMember, and that marking decides what data-contract serialization writes and reads.
 */
using System.Runtime.Serialization;
using System.Collections.Generic;
using System.Web;

namespace CyroVik
{
    [DataContract]
    public class PackageRequest
    {
        [DataMember]
        public string ID { get; set; }
        [DataMember]
        public int DestinationID { get; set; }
        [DataMember]
        public string PackageName { get; set; }
        [DataMember]
        public int Day{ get; set; }
        [DataMember]
        public int Night { get; set; }
        [DataMember]
        public string Description { get; set; }
        [DataMember]
        public string Notes { get; set; }
        [DataMember]
        public string IsDiscount { get; set; }
        [DataMember]
        public string Discount { get; set; }
        [DataMember]
        public int IsRupees { get; set; }
        [DataMember]
        public string FacilityID { get; set; }
        [DataMember]
        public int UserID { get; set; }
        [DataMember]
        public int IsCustomize { get; set; }
        [DataMember]
        public int IsFixedDate { get; set; }
        [DataMember]
        public int IsGroupPackage { get; set; }
        [DataMember]
        public int MinAmountPaid { get; set; }
        /// <summary>
        /// FixedDate is a plain string with no format fixed here, unlike the integer flags beside
        /// it.
        /// </summary>
        [DataMember]
        public string FixedDate { get; set; }
        [DataMember]
        public string OperationType { get; set; }
        [DataMember]
        public int IsActive { get; set; }
    }
    [DataContract]
    public class PackageContract
    {
        [DataMember]
        public int status { get; set; }
        [DataMember]
        public string message { get; set; }

        [DataMember]
        public int AutoID { get; set; }
        /// <summary>
        /// Starts as an empty list when the object is built in code, so rows can be added without a
        /// null check, and a response with no rows still holds an empty list.
        /// </summary>
        [DataMember]
        public List<PackageList> data = new List<PackageList>();

    }

    public class PackageList
    {
        public int ID { get; set; }
        public int DestinationID { get; set; }
        public string DestinationName { get; set; }
        public string PackageName { get; set; }
        public int Day { get; set; }
        public int Night { get; set; }
        public string Description { get; set; }
        public string Notes { get; set; }
        public int IsDiscount { get; set; }
        public int Discount { get; set; }
        public int IsRupees { get; set; }
        public string FacilityID { get; set; }
        public string FacilityName { get; set; }
        public int UserID { get; set; }
        public int IsCustomize { get; set; }
        public int IsFixedDate { get; set; }
        public int IsGroupPackage { get; set; }
        public int MinAmountPaid { get; set; }
        public int IsActive { get; set; }
    }

  
}
