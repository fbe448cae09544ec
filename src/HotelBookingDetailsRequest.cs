/*
 * Wraps one hotel booking ID as a data contract; the serializer reads and writes the marked
 * property, and the unmarked backing field stays out.
 */
using System.Runtime.Serialization;

namespace CyroVik
{
    [DataContract]
    public class HotelBookingDetailsRequest
    {
        string HotelBookingID_;
        [DataMember]
        public string HotelBookingID
        {
            get
            {
                return HotelBookingID_;
            }
            set
            {
                HotelBookingID_ = value;
            }
        }
    }
}
