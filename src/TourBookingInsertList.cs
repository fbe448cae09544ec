/*
 * Holds two plain classes of string identifiers: one links a family entry to a tour booking, the
 * other describes the booking with its reference number and tour type.
 */
using System.Web;

namespace CyroVik
{
    public class TourBookingFamilyInsertList
    {
        string _Id;
        string _TourBookingId;

        /// <summary>
        /// This property is backed by the field _Id, whose name differs from the property name.
        /// </summary>
        public string TourBookingFamilyID
        {
            get
            {
                return _Id;
            }
            set
            {
                _Id = value;
            }
        }

        /// <summary>
        /// Has the same name as TourBookingInsertList.TourBookingID, so both classes can carry the
        /// same booking key.
        /// </summary>
        public string TourBookingID
        {
            get
            {
                return _TourBookingId;
            }
            set
            {
                _TourBookingId = value;
            }
        }
    }


    public class TourBookingInsertList
    {
    	/// <summary>
    	/// All three values are strings, so IDs are kept as text with no parsing or range check.
    	/// </summary>
    	string _TourbookingId;
    	string _bookingrefno;
    	string _tourtypeid;

        public string TourBookingID
        {
            get
            {
                return _TourbookingId;
            }
            set
            {
                _TourbookingId = value;
            }
        }

        public string BookingRefNo
        {
            get
            {
                return _bookingrefno;
            }
            set
            {
                _bookingrefno = value;
            }
        }

        public string TourTypeID
        {
            get
            {
                return _tourtypeid;
            }
            set
            {
                _tourtypeid = value;
            }
        }
    }
}
