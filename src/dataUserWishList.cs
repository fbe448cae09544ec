/*
 * Groups destination, package and meta-keyword lists into one object marked for data-contract
 * serialization.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Web;
using System.Runtime.Serialization.Json;
using System.Security.Cryptography;
using System.Data.SqlClient;
namespace CyroVik
{
    [DataContract]
    public class dataUserWishList
    {
        /// <summary>
        /// Each of the three lists starts empty on a new instance, so items can be appended without
        /// a null check.
        /// </summary>
        [DataMember]
        public List<DestinationUserDetails> Destination = new List<DestinationUserDetails>();

        [DataMember]
        public List<MainPackageUserDetails> Package = new List<MainPackageUserDetails>();

        [DataMember]
        public List<WebMetaKeyword> MetaKeyword = new List<WebMetaKeyword>();

    }
}
