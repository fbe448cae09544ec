/*
 * Models package rates. A request names a package, currency and person type by numeric ID, with a
 * rate, a date range and child and infant amounts. The response returns status, message, AutoID
 * and rate rows. Each row repeats those IDs and adds PackageName, PersonTypeName and CurrencyName,
 * so it carries readable names alongside its IDs.
 */
using System.Runtime.Serialization;
using System.Collections.Generic;
using System.Web;

namespace CyroVik
{
    [DataContract]
    public class PackageRateMasterRequest
    {
        [DataMember]
        public string ID { get; set; }
        [DataMember]
        public int PackageID { get; set; }
        [DataMember]
        public int CurrencyID { get; set; }
        [DataMember]
        public int PersonType { get; set; }
        /// <summary>
        /// Rate and the child and infant amounts are int, so only whole amounts fit, and a
        /// fractional price cannot be carried.
        /// </summary>
        [DataMember]
        public int Rate { get; set; }
        /// <summary>
        /// FromDate and ToDate are strings with no format or ordering check here.
        /// </summary>
        [DataMember]
        public string FromDate { get; set; }
        [DataMember]
        public string ToDate { get; set; }
        [DataMember]
        public int Childrate_bed { get; set; }
        [DataMember]
        public int  Childrate { get; set; }
        [DataMember]
        public int Infant { get; set; }
        [DataMember]
        public string OperationType { get; set; }
        [DataMember]
        public int IsActive { get; set; }
    }
    [DataContract]
    public class PackageRateMasterContract
    {
        [DataMember]
        public int status { get; set; }
        [DataMember]
        public string message { get; set; }

        [DataMember]
        public int AutoID { get; set; }
        /// <summary>
        /// Starts empty when built in code, so rows can be added at once and a result with no rates
        /// is still a list.
        /// </summary>
        [DataMember]
        public List<PackageRateMasterList> data = new List<PackageRateMasterList>();

    }

    public class PackageRateMasterList
    {
        public int ID { get; set; }
        public int PackageID { get; set; }
        public int CurrencyID { get; set; }
        public int PersonType { get; set; }
        public int Rate { get; set; }
        public string FromDate { get; set; }
        public string ToDate { get; set; }
        public int Childrate { get; set; }
        public int Childrate_bed { get; set; }
        public int Infant { get; set; }
       
        public string PackageName { get; set; }
        public string PersonTypeName { get; set; }
        public string CurrencyName { get; set; }
        public int IsActive { get; set; }
    }
}
