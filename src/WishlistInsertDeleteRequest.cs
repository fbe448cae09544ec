/*
 * Request contract naming a user ID and a package ID, with IsPackage passed as a string; all three
 * members are serialized.
 */
using System.Web;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Activation;

namespace CyroVik
{
    [DataContract]
    public class WishlistInsertDeleteRequest
    {

        [DataMember]
        public string UserID { get; set; }

        [DataMember]
        public string PackageID { get; set; }

        [DataMember]
        public string IsPackage { get; set; }

    }
}
