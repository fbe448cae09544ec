/*
 * Holds a response envelope with a status code, a message and a list of designation rows. Each row
 * keeps an ID, a designation name and an active flag, all as strings.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Web;

namespace CyroVik
{
    [DataContract]
    public class AdminDesignationMasterContract
    {
        [DataMember]
        public int status { get; set; }
        [DataMember]
        public string message { get; set; }
        /// <summary>
        /// Starts as an empty list when the envelope is constructed. DataContractSerializer skips
        /// field initialisers, so a deserialized envelope can hold null here if the payload omits
        /// data.
        /// </summary>
        [DataMember]
        public List<AdminDesignationMasterList> data = new List<AdminDesignationMasterList>();
    }

    /// <summary>
    /// Row type with no contract attributes, so a data-contract serializer writes its public
    /// read-write properties. IsActive is a string here, not an int.
    /// </summary>
    public class AdminDesignationMasterList
    {
        string _Id, _DesignationName, _IsActive;

        public string ID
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
        public string DesignationName
        {
            get
            {
                return _DesignationName;
            }
            set
            {
                _DesignationName = value;
            }
        }
        public string IsActive
        {
            get
            {
                return _IsActive;
            }
            set
            {
                _IsActive = value;
            }
        }
    }
}
