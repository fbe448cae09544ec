/*
 * A WCF data contract with a numeric status and a message, shaped like InquiryContract.
 */
using System.Web;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace CyroVik
{
    [DataContract]
    public class NotificationTestContract
    {
        [DataMember]
        public int status { get; set; }

        [DataMember]
        public string message { get; set; }
    }
}
