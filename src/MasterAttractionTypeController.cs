/*
 * Defines the shapes that attraction-type data takes on the wire: a request carrying one record's
 * fields plus an OperationType string, a response envelope with a status, a message and a list of
 * rows, and the row type that fills that list.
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
    public class AttractionTypeRequest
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

        /// <summary>
        /// OperationType is a plain string, so nothing here limits which values a caller may send.
        /// </summary>
        [DataMember()]
        public string OperationType { get; set; }
    }

    [DataContract()]
    public class AttractionTypeContract
    {
        [DataMember()]
        public List<AttractionTypeList> data = new List<AttractionTypeList>();
        [DataMember()]
        public int status { get; set; }
        [DataMember()]
        public string message { get; set; }
    }

    /// <summary>
    /// Has no contract attributes, so its public properties are serialized under the default rules
    /// for plain types.
    /// </summary>
    public class AttractionTypeList
    {
        public string ID { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public string Image { get; set; }
        public int IsActive { get; set; }
    }
}
