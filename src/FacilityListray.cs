/*
 * Plain holder of a facility's ID, name and image strings, listed inside dataitinenray.
 */
using System.Web;

namespace CyroVik
{
    public class FacilityListray
    {
        public string FacilityID { get; set; }
        public string FacilityName { get; set; }
        public string FacilityImage { get; set; }
    }
}
