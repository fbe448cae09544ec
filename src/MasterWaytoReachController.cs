/*
 * Defines the request, response envelope and row types for ways to reach. Unlike the other record
 * types here, these carry no Description, only a name, an image and an active flag.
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
    public class WayToReachRequest
    {
        [DataMember()]
        public string ID { get; set; }

        [DataMember()]
        public string Name { get; set; }

        /// <summary>
        /// IsActive is an int here but a string in WayToReachList.
        /// </summary>
        [DataMember()]
        public int IsActive { get; set; }

        [DataMember()]
        public string Image { get; set; }

        [DataMember()]
        public string OperationType { get; set; }
    }

    [DataContract()]
    public class WayToReachContract
    {
        /// <summary>
        /// Starts as an empty list, so a response with no rows serializes an empty array.
        /// </summary>
        [DataMember()]
        public List<WayToReachList> data = new List<WayToReachList>();
        [DataMember()]
        public int status { get; set; }
        [DataMember()]
        public string message { get; set; }
    }

    /// <summary>
    /// Has no contract attributes, so its public properties are serialized by default rules.
    /// </summary>
    public class WayToReachList
    {
        public string ID { get; set; }
        public string Name { get; set; }
        public string Image { get; set; }
        public string IsActive { get; set; }
    }
}
