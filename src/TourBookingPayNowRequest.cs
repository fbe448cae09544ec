/*
 * Request body for paying a tour booking, naming the booking, the user and a customized tour, with
 * wallet and promo inputs.
 */
using System.Runtime.Serialization;
using System.Web;
using CyroVik;

namespace CyroVik
{
    [DataContract]
    public class TourBookingPayNowRequest
    {
        [DataMember]
        public string TourBookingID { get; set; }
        [DataMember]
        public string Confirm { get; set; }
        [DataMember]
        public string UserID { get; set; }
        /// <summary>
        /// Wallet and promo values are plain strings with no format enforced here, so whatever
        /// reads them must parse and check them.
        /// </summary>
        [DataMember]
        public string WalletFlag { get; set; }
        [DataMember]
        public string WalletAmount { get; set; }
        [DataMember]
        public string PromoAmount { get; set; }
        [DataMember]
        public string PromoCode { get; set; }
        [DataMember]
        public string CustomizeTourID { get; set; }
    }
}
