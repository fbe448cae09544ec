/*
 * Carries a numeric status, a message and a list of package entries as one object marked for
 * data-contract serialization.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Web;
using System.Runtime.Serialization.Json;
using System.Security.Cryptography;
using System.Data.SqlClient;
namespace CyroVik
{
    [DataContract]
    public class ComparisonPackageContract
    {
        [DataMember]
        public int status { get; set; }
        [DataMember]
        public string message { get; set; }

        /// <summary>
        /// A new instance starts with an empty list, so entries can be added without creating one
        /// first.
        /// </summary>
        [DataMember]
        public List<PackageArray> Package = new List<PackageArray>();
    }
}
