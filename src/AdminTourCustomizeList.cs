/*
 * Holds one tour customisation or quote request as a flat row of strings, with the same fields as
 * WebAskQuoteInsertContractRequest plus ID and IsActive. It carries no serialization attributes,
 * and every count, date and flag is stored as text without conversion.
 */
using Newtonsoft.Json;
using System.Data.SqlClient;
using System.Web.UI.WebControls;

namespace CyroVik
{
    public class AdminTourCustomizeList
    {
        public string ID { get; set; }
        public string UserID { get; set; }
        public string PackageID { get; set; }
        public string BookTimeID { get; set; }
        public string IsPackage { get; set; }
        public string Destination { get; set; }
        public string DepartureCity { get; set; }
        public string DeparturestartDate { get; set; }
        public string DepartureEndDate { get; set; }
        public string Email { get; set; }
        public string MobileNo { get; set; }
        public string NoofAdults { get; set; }
        public string NoofChildren { get; set; }
        public string HotelRating { get; set; }
        public string IsFlight { get; set; }
        public string Budget { get; set; }
        public string IsLocal { get; set; }
        public string CategoryID { get; set; }
        public string Infants { get; set; }
        public string WithBadChild { get; set; }
        public string IsActive { get; set; }
    }
}
