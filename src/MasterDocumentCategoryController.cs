/*
 * Defines the request, response envelope and row types for document categories. The request adds
 * an AdminID and an IsUser flag to the usual name, description, image and active fields. The
 * envelope pairs a status and a message with the list of rows.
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
    public class DocumentCategoryRequest
    {
        [DataMember()]
        public string ID { get; set; }

        [DataMember()]
        public string AdminID { get; set; }

        /// <summary>
        /// IsUser is a number in both the request and the row type.
        /// </summary>
        [DataMember()]
        public int IsUser { get; set; }

        [DataMember()]
        public string Description { get; set; }

        [DataMember()]
        public string Name { get; set; }

        [DataMember()]
        public int IsActive { get; set; }

        [DataMember()]
        public string Image { get; set; }

        [DataMember()]
        public string OperationType { get; set; }
    }

    [DataContract()]
    public class AdminDocumentCategoryContract
    {
        /// <summary>
        /// Starts as an empty list, so a response with no rows still serializes an empty array.
        /// </summary>
        [DataMember()]
        public List<AdminDocumentCategoryList> data = new List<AdminDocumentCategoryList>();
        [DataMember()]
        public int status { get; set; }
        [DataMember()]
        public string message { get; set; }
    }

    public class AdminDocumentCategoryList
    {
        /// <summary>
        /// The types differ from the request: ID and AdminID are ints here but strings there, and
        /// IsActive is a string here but an int there.
        /// </summary>
        public int ID { get; set; }
        public int AdminID { get; set; }
        public int IsUser { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public string Image { get; set; }
        public string IsActive { get; set; }
    }
}
