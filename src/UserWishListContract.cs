/*
 * Wishlist response envelope: status, message, one banner image for the whole response, and a list
 * of wishlist rows that starts empty.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace CyroVik
{
    [DataContract]
    public class UserWishlistContract
    {
        [DataMember]
        public int status { get; set; }
        [DataMember]
        public string message { get; set; }
        [DataMember]
        public string BannerImage { get; set; }
        [DataMember]
        public List<dataUserWishList> data = new List<dataUserWishList>();
    }
}
