/*
 * Defines the request, response envelope and row types for tour types. The request and envelope
 * are data contracts whose members are serialized under their declared names, and the row type has
 * no attributes.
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
    public class TourTypeRequest
    {
        [DataMember()]
        public string ID { get; set; }

        [DataMember()]
        public string Name { get; set; }

        [DataMember()]
        public string Description { get; set; }

        [DataMember()]
        public int IsActive { get; set; }

        [DataMember()]
        public string Image { get; set; }

        [DataMember()]
        public string OperationType { get; set; }
    }

    [DataContract()]
    public class TourTypeContract
    {
        /// <summary>
        /// Starts as an empty list, so the array is present even when no rows are added.
        /// </summary>
        [DataMember()]
        public List<TourTypeList> data = new List<TourTypeList>();
        [DataMember()]
        public int status { get; set; }
        [DataMember()]
        public string message { get; set; }
    }

    public class TourTypeList
    {
        public string ID { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public string Image { get; set; }
        /// <summary>
        /// IsActive is a string here, while TourTypeRequest.IsActive is an int.
        /// </summary>
        public string IsActive { get; set; }
    }
}
