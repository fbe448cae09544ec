/*
 * Login request of four strings and an integer DeviceType, each serialized under its member name.
 */
using System.Web;
using System.Runtime.Serialization;

namespace CyroVik
{
    [DataContract]
    public class LoginFBRequest
    {
        [DataMember]
        public string UniqueKey { get; set; }
        [DataMember]
        public string DeviceToken { get; set; }
      
        [DataMember]
        public string EmailID { get; set; }

        [DataMember]
        public string LoginType { get; set; }
        /// <summary>
        /// Unlike the other members, this is an int, so a missing value deserializes as 0.
        /// </summary>
        [DataMember]
        public int DeviceType { get; set; }
    }
}
