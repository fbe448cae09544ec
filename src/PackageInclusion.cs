/*
 * Describes inclusion and exclusion data for a package. The request sends Inclusion and Exclusion
 * as single strings, while the response nests its results as a list of PackageData, each holding
 * separate inclusion and exclusion lists of ID and Name pairs.
 */
using System.Runtime.Serialization;
using System.Collections.Generic;
using System.Web;

namespace CyroVik
{
    [DataContract]
    public class PackageInclusionRequest
    {
        [DataMember]
        public string ID { get; set; }
        /// <summary>
        /// PackageID is a string here, while PackageRateMasterRequest holds its PackageID as an
        /// int.
        /// </summary>
        [DataMember]
        public string PackageID { get; set; }
        [DataMember]
        public string Inclusion { get; set; }
        [DataMember]
        public string Exclusion { get; set; }
        [DataMember]
        public string OperationType { get; set; }
        [DataMember]
        public int IsActive { get; set; }
    }
    [DataContract]
    public class PackageInclusionContract
    {
        [DataMember]
        public int status { get; set; }
        [DataMember]
        public string message { get; set; }
        [DataMember]
        public int ID { get; set; }
        [DataMember]
        public List<PackageData> data = new List<PackageData>();

    }
    [DataContract]
    public class PackageData
    {
        /// <summary>
        /// Both lists start empty when built in code, so a PackageData holding only inclusions
        /// still carries an empty exclusion list rather than null.
        /// </summary>
        [DataMember]
        public List<PackageInclusionList> inclusion = new List<PackageInclusionList>();
        [DataMember]
        public List<PackageExclusionList> exclusion = new List<PackageExclusionList>();
    }

    public class PackageInclusionList
    {
        public int ID { get; set; }
        public string Name { get; set; }
       
    }
    public class PackageExclusionList
    {
        public int ID { get; set; }
        public string Name { get; set; }

    }

   
}
