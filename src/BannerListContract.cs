/*
 * Response contract holding an integer status, a message and five lists serialized as data
 * members. The lists are public fields rather than properties, and each starts as an empty list.
 */
using System.Collections.Generic;
using System.Web;
using System.Runtime.Serialization;

namespace CyroVik
{
    [DataContract]
    public class BannerListContract
    {
        [DataMember]
        public int status
        {
            set;
            get;
        }
        [DataMember]
        public string message
        {
            get;
            set;
        }
        /// <summary>
        /// Initialized here so callers can add items at once. A data contract deserializer skips
        /// initializers, so an absent list comes back null.
        /// </summary>
        [DataMember]
        public List<BennerList> data = new List<BennerList>();
        [DataMember]
        public List<TourTypeBannerList> TourType = new List<TourTypeBannerList>();
        [DataMember]
        public List<CurrencyImage> CurrencyImage = new List<CurrencyImage>();
        [DataMember]
        public List<HotDestinationList> hotDestination = new List<HotDestinationList>();
        [DataMember]
        public List<PopuplarPackageList> popuplarPackage = new List<PopuplarPackageList>();
    }
}
