/*
 * Request data contract that pairs a user ID with a destination ID, both serialized as string
 * members.
 */
using System.Web;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Activation;
namespace CyroVik
{
    [DataContract]
    public class DestinationRequest
    {
        [DataMember]
        public string UserID { get; set; }

        [DataMember]
        public string DestinationID { get; set; }
    }
}
