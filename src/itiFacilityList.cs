/*
 * Pairs one facility's ID, name and image with the day it belongs to.
 */
using System.Web;

namespace CyroVik
{
    public class itiFacilityList
    {
        public string FacilityID { get; set; }
        public string FacilityName { get; set; }
        public string FacilityImage { get; set; }
        public string Day { get; set; }
    }
}
