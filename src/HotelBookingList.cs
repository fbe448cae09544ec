/*
 * Holds one hotel booking as eight strings, each behind a public get/set property that stores and
 * returns its private field unchanged. Booking, customer and hotel identity, location, check-in
 * date and time, and an image are all kept as text. No date or time format is checked here, and
 * any value not yet set reads as null.
 */
using System.Web;

namespace CyroVik
{
    public class HotelBookingList
    {
        string HotelBookingID_;
        string CustomerName_;
        /// <summary>
        /// HotelID sits beside HotelName, so a booking carries both the key and the display name,
        /// and nothing in this class keeps the two consistent.
        /// </summary>
        string HotelID_;
        string HotelName_;
        string HotelLocation_;
        /// <summary>
        /// The check-in date and time are split into two strings, so a caller that needs a single
        /// moment must parse and join them itself.
        /// </summary>
        string CheckinDate_;
        /// <summary>
        /// The casing differs from CheckinDate; the public name Checkintime is the one clients read.
        /// </summary>
        string Checkintime_;
        string Image_;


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
        public string CustomerName
        {
            get
            {
                return CustomerName_;
            }
            set
            {
                CustomerName_ = value;
            }
        }
        public string HotelID
        {
            get
            {
                return HotelID_;
            }
            set
            {
                HotelID_ = value;
            }
        }
        public string HotelName
        {
            get
            {
                return HotelName_;
            }
            set
            {
                HotelName_ = value;
            }
        }
        public string HotelLocation
        {
            get
            {
                return HotelLocation_;
            }
            set
            {
                HotelLocation_ = value;
            }
        }
        public string CheckinDate
        {
            get
            {
                return CheckinDate_;
            }
            set
            {
                CheckinDate_ = value;
            }
        }
        /// <summary>
        /// Reflection and most serializers match member names case-sensitively, so a lookup for a
        /// different casing such as checkinTime would not bind to this property.
        /// </summary>
        public string Checkintime
        {
            get
            {
                return Checkintime_;
            }
            set
            {
                Checkintime_ = value;
            }
        }
        public string Image
        {
            get
            {
                return Image_;
            }
            set
            {
                Image_ = value;
            }
        }
    }
}
