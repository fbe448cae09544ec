/*
 * Defines the request, response envelope and row types for facility data. The envelope holds a
 * status, a message and a list of rows, and the request adds an OperationType string to the
 * record's fields.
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
    public class FacilityRequest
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
    public class FacilityContract
    {
        /// <summary>
        /// Starts as an empty list, so the data array is present even when no rows are added.
        /// </summary>
        [DataMember()]
        public List<FacilityMasterList> data = new List<FacilityMasterList>();
        [DataMember()]
        public int status { get; set; }
        [DataMember()]
        public string message { get; set; }
    }

    public class FacilityMasterList
    {
        public string ID { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public string Image { get; set; }
        /// <summary>
        /// IsActive is a string here, while FacilityRequest.IsActive is an int, so the flag changes
        /// type between request and response.
        /// </summary>
        public string IsActive { get; set; }
    }
}
