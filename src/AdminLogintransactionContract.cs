/*
 * Declares the login transaction response envelope with a status, a message and a list of
 * AdminLogintransactionList rows, beside Admindetails, which holds an ID plus login and logout
 * dates and times as separate strings.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Security.Cryptography;
using System.Net.Mail;
using System.Net.Mime;

namespace CyroVik
{
    [DataContract]
    public class AdminLogintransactionContract
    {
        [DataMember]
        public int status { set; get; }
        [DataMember]
        public string message { set; get; }
        [DataMember]
        public List<AdminLogintransactionList> data = new List<AdminLogintransactionList>();
    }
    public class Admindetails
    {
        public string ID { get; set; }
        public string LoginDate { get; set; }
        public string LoginTime { get; set; }
        public string LogOutDate { get; set; }
        public string LogOutTime { get; set; }
    }
}
