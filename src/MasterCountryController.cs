/*
 * Defines the request, response envelope and row types for country data. The request and envelope
 * are data contracts, so their members go on the wire under their declared names.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Activation;
using System.ServiceModel.Web;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;

namespace CyroVik
{
    [DataContract()]
    public class CountryRequest
    {
        [DataMember()]
        public string ID { get; set; }

        [DataMember()]
        public string Name { get; set; }

        [DataMember()]
        public int IsActive { get; set; }

        /// <summary>
        /// This is named ShortName here, but the matching row property is shortName; the two wire
        /// names differ in case.
        /// </summary>
        [DataMember()]
        public string ShortName { get; set; }

        [DataMember()]
        public string OperationType { get; set; }
    }

    [DataContract()]
    public class CountryContract
    {
        [DataMember()]
        public List<CountryList> data = new List<CountryList>();
        [DataMember()]
        public int status { get; set; }
        [DataMember()]
        public string message { get; set; }
    }

    public class CountryList
    {
        /// <summary>
        /// ID is an int here, while CountryRequest.ID is a string, so the two cannot be compared
        /// without conversion.
        /// </summary>
        public int ID { get; set; }
        public string shortName { get; set; }
        public string Name { get; set; }
        public int IsActive { get; set; }
    }
}
