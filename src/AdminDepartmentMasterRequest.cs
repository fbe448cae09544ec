/*
 * Holds a department master request as a data contract with four string properties. Each is a
 * plain get/set over its own field, with no checks or conversion.
 */
using System.Web;
using System.Runtime.Serialization;
namespace CyroVik
{
    [DataContract]
    public class AdminDepartmentMasterRequest
    {
        string opreationtype, departmentid, departmentname, isactive;

        [DataMember]
        public string OprationType
        {
            get { return opreationtype; }
            set { opreationtype = value; }
        }
        [DataMember]
        public string DepartmentID
        {
            get { return departmentid; }
            set { departmentid = value; }
        }
        [DataMember]
        public string DepartmentName
        {
            get { return departmentname; }
            set { departmentname = value; }
        }
        /// <summary>
        /// IsActive is a string, so any text, including null, passes through unchanged.
        /// </summary>
        [DataMember]
        public string IsActive
        {
            get { return isactive; }
            set { isactive = value; }
        }
    }
}
