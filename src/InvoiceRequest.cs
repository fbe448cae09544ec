/*
 * Request whose only data contract member is an InvoiceID string.
 */
using System.Web;
using System.Runtime.Serialization;

namespace CyroVik
{
    [DataContract]
    public class InvoiceRequest
    {
        [DataMember]
        public string InvoiceID { get; set; }
    }
}
