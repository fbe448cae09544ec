/*
 * Defines a serializable response envelope whose data list holds dataHotelFicility entries, plus
 * two plain string holders for hotel records and their photos.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace CyroVik
{
    /// <summary>
    /// Status defaults to 0 and message to null until set. The serializer skips field initializers
    /// when deserializing, so data is null rather than empty if the payload omits it.
    /// </summary>
    [DataContract]
    public class GetHotelDetailsContract
    {
        int _status = 0;
        string _message = null;

        [DataMember]
        public int status { get { return this._status; } set { this._status = value; } }

        [DataMember]
        public string message { get { return this._message; } set { this._message = value; } }

        [DataMember]
        public List<dataHotelFicility> data = new List<dataHotelFicility>();
    }

    /// <summary>
    /// Every value, Star included, is held as a string and starts as null, so callers must parse
    /// any number themselves.
    /// </summary>
    public class HotelDetails
    {
        #region Properties
        string _ID = null;
        string _Name = null;
        string _Address = null;
        string _Star = null;
        string _Description = null;
        string _FacilityID = null;
        string _Image = null;

        public string ID { get { return this._ID; } set { this._ID = value; } }
        public string Name { get { return this._Name; } set { this._Name = value; } }
        public string Address { get { return this._Address; } set { this._Address = value; } }
        public string Star { get { return this._Star; } set { this._Star = value; } }
        public string Description { get { return this._Description; } set { this._Description = value; } }
        public string FacilityID { get { return this._FacilityID; } set { this._FacilityID = value; } }
        public string Image { get { return this._Image; } set { this._Image = value; } }
        #endregion
    }

    /// <summary>
    /// Has no DataContract attribute, so inside a data contract the serializer treats it as a plain
    /// type and writes its public read/write properties.
    /// </summary>
    public class HotelPhotos
    {
        #region Properties
        string _ID = null;
        string _Title = null;
        string _Image = null;

        public string ID { get { return this._ID; } set { this._ID = value; } }
        public string Title { get { return this._Title; } set { this._Title = value; } }
        public string Image { get { return this._Image; } set { this._Image = value; } }
        #endregion
    }
}
