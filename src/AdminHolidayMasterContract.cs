/*
 * Wraps holiday rows in a status, message and data envelope for data contract serialization.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Security.Cryptography;
using System.Net.Mail;
using System.Net.Mime;

namespace CyroVik
{
    [DataContract]
    public class AdminHolidayMasterContract
    {
        [DataMember]
        public int status { set; get; }
        [DataMember]
        public string message { set; get; }
        /// <summary>
        /// The list starts empty on construction, so a reply with no holidays serializes an empty
        /// collection.
        /// </summary>
        [DataMember]
        public List<AdminHolidayMasterList> data = new List<AdminHolidayMasterList>();
    }
    public class AdminHolidayMasterList
    {
        public string ID { get; set; }
        public string HolidayName { get; set; }
        public string HolidayDate { get; set; }
        public string IsActive { get; set; }
    }
}
