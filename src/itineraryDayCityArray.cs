/*
 * Pairs a day label with a city name, both kept as plain strings.
 */
using System.ServiceModel;
using System.ServiceModel.Web;
using System.Runtime.Serialization.Json;
using System.Security.Cryptography;
using System.Data.SqlClient;
namespace CyroVik
{
    public class itineraryDayCityArray
    {
        public string Day { get; set; }
        public string CityName { get; set; }
    }
}
