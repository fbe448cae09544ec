using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Web;

namespace CyroVik
{
    /// <summary>
    /// With [DataContract] on the class, only the members marked [DataMember] serialize under WCF.
    /// </summary>
    [DataContract]
    public class FAQDataListContract
    {
        /// <summary>
        /// Lists start empty, so an empty result serializes as an empty array rather than null.
        /// </summary>
        [DataMember]
        public List<FAQDetailsList> data = new List<FAQDetailsList>();
        [DataMember]
        public int status { get; set; }
        [DataMember]
        public string message { get; set; }
        [DataMember]
        public string BannerImage { get; set; }
        [DataMember]
        public List<WebMetaKeyword> MetaKeyword = new List<WebMetaKeyword>();
    }
}
