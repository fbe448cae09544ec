/*
 * Defines WCF data contracts for a mobile app service: request shapes that carry identifiers and
 * flags as strings, a status/message/data reply, and a container grouping destination, package,
 * hotel, attraction, review and route lists. Only members marked DataMember are serialized.
 */
using System.Collections.Generic;
using System.Web;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Web;
using System.Net.Mail;
using System.Data.SqlClient;
using System.Data.Sql;
using System.Data.SqlTypes;
using System.Security.Cryptography;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using System.Net.Http;
using System.Web.Configuration;




namespace CyroVik
{
    /// <summary>
    /// All three members are strings, so the contract accepts any text for IDs and the IsPackage
    /// flag; nothing here validates them.
    /// </summary>
    [DataContract]
    public class AttractionListRequest
    {
        [DataMember]
        public string DestinationID { get; set; }

        [DataMember]
        public string TypeID { get; set; }

        [DataMember]
        public string IsPackage { get; set; }
    }

    [DataContract]
    public class GetGetAttractionImagesRequest
    {
        [DataMember]
        public string AttractionID { get; set; }
    }

    [DataContract]
    public class GetAttractonNameRequest
    {
        [DataMember]
        public string DestinationID { get; set; }
        [DataMember]
        public string IsPackage { get; set; }
    }


    /// <summary>
    /// Because data is a string, any structured payload has to travel as text inside it.
    /// </summary>
    [DataContract]
    public class WishlistInsertDeleteContract
    {
        [DataMember]
        public int status { get; set; }

        [DataMember]
        public string message { get; set; }

        [DataMember]
        public string data { get; set; }
    }

    [DataContract]
    public class GetPackageListRequest
    {
        [DataMember]
        public string DestinationID { get; set; }
    }

    [DataContract]
    public class data
    {
        /// <summary>
        /// These initializers give new instances empty lists. DataContractSerializer skips them
        /// when deserializing, so lists missing from the input arrive as null.
        /// </summary>
        [DataMember]
        public List<DestinationDetails> DestinationDetails = new List<DestinationDetails>();

        [DataMember]
        public List<DestinationPhotos> DestinationPhotos = new List<DestinationPhotos>();

        [DataMember]
        public List<PackageDetails> PackageDetails = new List<PackageDetails>();

        [DataMember]
        public List<HotelList> HotelList = new List<HotelList>();

        [DataMember]
        public List<AttractionList> AttractionList = new List<AttractionList>();

        [DataMember]
        public List<ReviewList> ReviewList = new List<ReviewList>();

        [DataMember]
        public List<WayToReach> WayToReach = new List<WayToReach>();
    }
}
