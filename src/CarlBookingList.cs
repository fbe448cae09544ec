/*
 * Holds one car booking as eight text values, each exposed through a public get/set property that
 * stores and returns its private field unchanged. Nothing is checked or converted, so null, empty
 * or badly formatted text is kept exactly as given. Dates, times and the image are all plain
 * strings, so any format rules must be applied by the code that fills or reads the object.
 */
using System.Web;

namespace CyroVik
{
    public class CarlBookingList
    {
        /// <summary>
        /// Every backing field starts as null, so a property read before its setter has run returns
        /// null rather than an empty string.
        /// </summary>
        string CarBookingID_;
        string CustomerName_;
        string CarCompanyName_;
        string CarTypeName_;
        /// <summary>
        /// Date and time live in two separate strings; getting a point in time means parsing and
        /// joining both. Plain string comparison only matches time order when the text is
        /// fixed-width and most-significant-first.
        /// </summary>
        string BookDate_;
        string BookTime_;
        string PickupLocation_;
        string Image_;

        public string CarBookingID
        {
            get
            {
                return CarBookingID_;
            }
            set
            {
                CarBookingID_ = value;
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
        public string CarCompanyName
        {
            get
            {
                return CarCompanyName_;
            }
            set
            {
                CarCompanyName_ = value;
            }
        }
        public string CarTypeName
        {
            get
            {
                return CarTypeName_;
            }
            set
            {
                CarTypeName_ = value;
            }
        }

        public string BookDate
        {
            get
            {
                return BookDate_;
            }
            set
            {
                BookDate_ = value;
            }
        }

        public string BookTime
        {
            get
            {
                return BookTime_;
            }
            set
            {
                BookTime_ = value;
            }
        }

        public string PickupLocation
        {
            get
            {
                return PickupLocation_;
            }
            set
            {
                PickupLocation_ = value;
            }
        }

        /// <summary>
        /// The image is kept as text rather than bytes, so whatever it refers to is resolved by the
        /// code that reads it.
        /// </summary>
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
