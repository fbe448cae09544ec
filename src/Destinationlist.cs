/*
 * Defines the request and response shapes for a destination list call as data contracts. The
 * request carries one tour type identifier. The response carries a status code, a message, a
 * banner image and two lists, each serialized under its member name.
 */
using System.Collections.Generic;



using System.Runtime.Serialization;

using System.Runtime.Serialization.Json;


using System.Data.SqlClient;
using System.Net.NetworkInformation;
using System.Net.Mail;



using System.Security.Cryptography;

using System.Web;

namespace CyroVik
{
    #region destinationlist

    /// <summary>
    /// Only the TourTypeID property is marked DataMember, so the private backing field is not
    /// written on its own and the wire key is TourTypeID.
    /// </summary>
    [DataContract]
    public class DestinationlistRequest
    {
        #region fields
        private string _tourTypeID;

        [DataMember]
        public string TourTypeID
        {
            get { return _tourTypeID; }
            set { _tourTypeID = value; }
        }
        #endregion
    }




    [DataContract]
    public class DestinationlistContract
    {
        #region fields
        private int _status;
        private string _message;
        private string _bannerImage;

        [DataMember]
        public int status
        {
            get { return _status; }
            set { _status = value; }
        }
        [DataMember]
        public string message
        {
            get { return _message; }
            set { _message = value; }
        }

        [DataMember]
        public string BannerImage
        {
            get { return _bannerImage; }
            set { _bannerImage = value; }
        }

        #endregion
        #region contractlist
        /// <summary>
        /// Both lists start empty, so code building a response can Add to them at once, and a
        /// response left unfilled serializes them as empty arrays rather than null.
        /// </summary>
        [DataMember]
        public List<WebDestinationData> data = new List<WebDestinationData>();
        [DataMember]
        public List<WebMetaKeyword> MetaKeyword = new List<WebMetaKeyword>();
        #endregion
    }
    #endregion
}
