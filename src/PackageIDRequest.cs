/*
 * Request whose only data contract member is a PackageID string.
 */
using System.Web;
using System.Runtime.Serialization;

namespace CyroVik
{
    [DataContract]
    public class PackageIDRequest
    {
        [DataMember]
        public string PackageID { get; set; }
    }
}
