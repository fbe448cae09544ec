/*
 * Defines the request, response envelope and row types for tour categories. Each record carries a
 * TourTypeID beside its name, description, image and active flag, and the envelope returns rows
 * with a status and a message.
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
    public class TourCategoryRequest
    {
        [DataMember()]
        public string ID { get; set; }

        /// <summary>
        /// TourTypeID is a string here but an int in TourCategoryList.
        /// </summary>
        [DataMember()]
        public string TourTypeID { get; set; }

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
    public class TourCategoryContract
    {
        /// <summary>
        /// Starts as an empty list, so an empty result serializes as an empty array, not null.
        /// </summary>
        [DataMember()]
        public List<TourCategoryList> data = new List<TourCategoryList>();
        [DataMember()]
        public int status { get; set; }
        [DataMember()]
        public string message { get; set; }
    }

    public class TourCategoryList
    {
        /// <summary>
        /// ID and TourTypeID are ints here but strings in the request, and IsActive is a string
        /// here but an int there.
        /// </summary>
        public int ID { get; set; }
        public int TourTypeID { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public string Image { get; set; }
        public string IsActive { get; set; }
    }
}
