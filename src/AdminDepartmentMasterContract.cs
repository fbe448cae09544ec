/*
 * Holds a response envelope with a status code, a message and a list of department rows. Each row
 * keeps an ID, a department name and an active flag, all as strings.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Web;

namespace CyroVik
{
    [DataContract]
    public class AdminDepartmentMasterContract
    {
        [DataMember]
        public int status { get; set; }
        [DataMember]
        public string message { get; set; }
        /// <summary>
        /// Starts as an empty list when the envelope is constructed. DataContractSerializer does
        /// not run field initialisers, so after deserialization this can be null if the payload has
        /// no data.
        /// </summary>
        [DataMember]
        public List<AdminDepartmentMasterList> data = new List<AdminDepartmentMasterList>();
    }

    /// <summary>
    /// Row type with no contract attributes. A data-contract serializer therefore writes its public
    /// read-write properties, and every value defaults to null.
    /// </summary>
    public class AdminDepartmentMasterList
    {
        string _Id, _DepartmentName, _IsActive;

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
        public string DepartmentName
        {
            get
            {
                return _DepartmentName;
            }
            set
            {
                _DepartmentName = value;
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
