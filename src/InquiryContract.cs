/*
 * Defines a WCF data contract pairing a numeric status with a text message.
 */
using System.Runtime.Serialization;
using System.ServiceModel;

namespace CyroVik
{
    [DataContract]
    public class InquiryContract
    {
        [DataMember]
        public int status { get; set; }

        [DataMember]
        public string message { get; set; }
    }
}
