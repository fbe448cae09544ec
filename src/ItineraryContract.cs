/*
 * Defines a response envelope for itinerary images: status, message and a data list of image rows.
 * Each row links an image to an itinerary and a package through int IDs and carries a file name
 * plus alt and title text. All of these are plain get/set properties with no checks.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Web;
using Newtonsoft.Json.Linq;
using System.Data.SqlTypes;

namespace CyroVik
{
    [DataContract]
    public class ItineraryImageContract
    {
        [DataMember]
        public int status { get; set; }
        [DataMember]
        public string message { get; set; }
        /// <summary>
        /// Starts as an empty list on construction. DataContractSerializer skips field
        /// initialisers, so a deserialized envelope can hold null here if the payload omits data.
        /// </summary>
        [DataMember]
        public List<ItineraryImageList> data = new List<ItineraryImageList>();
    }

    /// <summary>
    /// IDs default to 0 and strings to null until assigned, so an ID of 0 cannot be told apart from
    /// an unset one.
    /// </summary>
    public class ItineraryImageList
    {
        int _Id;
        int _ImageId;
        int _ItineraryId;
        string _ImageName;
        int _PackageId;
        string _AltTag;
        string _TitleTag;

        public int ID
        {
            get
            {
                return _Id;
            }
            set
            {
                _Id = value;
            }
        }
        public int ImageID
        {
            get
            {
                return _ImageId;
            }
            set
            {
                _ImageId = value;
            }
        }
        public int ItineraryID
        {
            get
            {
                return _ItineraryId;
            }
            set
            {
                _ItineraryId = value;
            }
        }
        public string ImageName
        {
            get
            {
                return _ImageName;
            }
            set
            {
                _ImageName = value;
            }
        }
        public int PackageID
        {
            get
            {
                return _PackageId;
            }
            set
            {
                _PackageId = value;
            }
        }
        /// <summary>
        /// Stored exactly as assigned, with no trimming or escaping applied.
        /// </summary>
        public string AltTag
        {
            get
            {
                return _AltTag;
            }
            set
            {
                _AltTag = value;
            }
        }
        public string TitleTag
        {
            get
            {
                return _TitleTag;
            }
            set
            {
                _TitleTag = value;
            }
        }

    }
}
