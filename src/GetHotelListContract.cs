/*
 * Serializable response envelope carrying an integer status, an optional message and a list of
 * HotelList entries; data starts empty so results can be appended directly.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace CyroVik
{
    [DataContract]
    public class GetHotelListContract
    {
        int _status=0;
        string _message=null;

        [DataMember]
        public int status { get { return this._status; } set { this._status = value; } }

        [DataMember]
        public string message { get { return this._message; } set { this._message = value; } }

        [DataMember]
        public List<HotelList> data = new List<HotelList>();
    }
}
