/*
 * Holds a designation master request as a data contract with four string properties, each read and
 * written straight through its own private field.
 */
using System.Web;
using System.Runtime.Serialization;
namespace CyroVik
{
    [DataContract]
    public class AdminDesignationMasterRequest
    {
        /// <summary>
        /// Fields start null. A property left unset is serialized as null rather than omitted,
        /// since no DataMember sets EmitDefaultValue to false.
        /// </summary>
        string opreationtype, designationid, designationname, isactive;

        [DataMember]
        public string OprationType
        {
            get { return opreationtype; }
            set { opreationtype = value; }
        }
        [DataMember]
        public string DesignationID
        {
            get { return designationid; }
            set { designationid = value; }
        }
        [DataMember]
        public string  DesignationName
        {
            get { return designationname; }
            set { designationname = value; }
        }
        [DataMember]
        public string IsActive
        {
            get { return isactive; }
            set { isactive = value; }
        }
    }
}
