/*
 * Defines the data shapes for booking lookups. Two request types each carry a single booking ID.
 * Plain result types describe a general booking, one row of a general booking list, and a car
 * booking. Every value, including dates, times and amounts, is held as a string, so no parsing or
 * format rules apply here.
 */
using System.Runtime.Serialization;
using System.Web;

namespace CyroVik
{
    /// <summary>
    /// Under DataContractSerializer this attribute makes serialization opt-in, so only members
    /// marked DataMember are sent.
    /// </summary>
    [DataContract]
    public class GeneralBookingDetailsRequest
    {
        [DataMember]
        public string GeneralBookingID { get; set; }
    }

    /// <summary>
    /// Has no DataContract attribute, so DataContractSerializer would include every public
    /// read/write property.
    /// </summary>
    public class GeneralBookingDetails
    {
        public string GeneralBookingID { get; set; }
        public string BookingTitle { get; set; }
        public string BookingRefNo { get; set; }
        public string BookingDate { get; set; }
        public string BookingTime { get; set; }
        public string FromLocation { get; set; }
        public string ToLocation { get; set; }
        /// <summary>
        /// Amount is text, so any arithmetic needs the caller to parse it first.
        /// </summary>
        public string Amount { get; set; }
        public string Remarks { get; set; }
        public string Image { get; set; }
    }

    public class GeneralBookingList
    {
        public string GeneralBookinID { get; set; }
        public string CustomerName { get; set; }
        public string BookingTitleName { get; set; }
        public string BookDate { get; set; }
        public string BookTime { get; set; }
        public string FromLocation { get; set; }
        public string ToLocation { get; set; }
        public string Image { get; set; }
    }

    [DataContract]
    public class CarBookingDetailsRequest
    {
        [DataMember]
        public string CarBookingID { get; set; }
    }

    public class CarlBookingDetails
    {
        public string CarBookingID { get; set; }
        public string CarBookingRefNo { get; set; }
        public string CarCompanyName { get; set; }
        public string DriverName { get; set; }
        public string DriverMobileNo { get; set; }
        public string DriverLicenseNO { get; set; }
        public string BookingDate { get; set; }
        public string BookingTime { get; set; }
        public string CarNumber { get; set; }
        public string PickupTime { get; set; }
        public string DropTime { get; set; }
        public string PickLocation { get; set; }
        public string DropLocation { get; set; }
        public string PickupDate { get; set; }
        public string DropDate { get; set; }
        public string Image { get; set; }
    }
}
