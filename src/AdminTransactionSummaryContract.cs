/*
 * Declares the transaction summary response envelope: an integer status, a message and a list of
 * AdminTransactionSummaryList rows, each marked DataMember so the serializer writes it.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Security.Cryptography;
using System.Net.Mail;
using System.Net.Mime;

namespace CyroVik
{
    [DataContract]
    public class AdminTransactionSummaryContract
    {
        [DataMember]
        public int status { set; get; }
        [DataMember]
        public string message { set; get; }
        [DataMember]
        public List<AdminTransactionSummaryList> data = new List<AdminTransactionSummaryList>();
    }
      
   
   
}
