/*
 * Plain holder of three strings, a destination's ID, name and TourTypeID, with no contract
 * attributes.
 */
using System.Web;

namespace CyroVik
{
    public class DestinationNameList
    {
        public string DestinationID { get; set; }
        public string DestinationName { get; set; }
        public string TourTypeID { get; set; }
    }
}
