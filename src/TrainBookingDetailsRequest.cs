/*
 * Wraps a single string identifier, serialized as the contract's only data member.
 */
using System.Runtime.Serialization;

namespace CyroVik
{
    [DataContract()]
    public class TrainBookingDetailsRequest
    {        
        [DataMember()]
        public string TrainBookingID { get; set; }
    }
}
