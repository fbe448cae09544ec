/*
 * Carries a single flight booking ID for DataContractSerializer messages; only the
 * DataMember-marked property is serialized, not its unmarked backing field.
 */
using System.Runtime.Serialization;

namespace CyroVik
{
    [DataContract]
    public class FlightBookingDetailsRequest
    {
        string FlightBookingID_;
        [DataMember]
        public string FlightBookingID
        {
            get
            {
                return FlightBookingID_;
            }
            set
            {
                FlightBookingID_ = value;
            }
        }
    }
}
