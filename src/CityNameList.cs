/*
 * Plain holder for one city name string, with no data contract attributes.
 */
using System.Web;

namespace CyroVik
{
    public class CityNameList
    {
        public string CityName { get; set; }
    }
}
