/*
 * Serializable response envelope holding an integer status, an optional message and a list of
 * HotelPhotos records, each an ID, title and image string.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace CyroVik
{
    [DataContract]
    public class GetGetHotelPhotoContract
    {
        int _status = 0;
        string _message = null;

        [DataMember]
        public int status { get { return this._status; } set { this._status = value; } }

        [DataMember]
        public string message { get { return this._message; } set { this._message = value; } }

        [DataMember]
        public List<HotelPhotos> data = new List<HotelPhotos>();
    }
}
