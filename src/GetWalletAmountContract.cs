/*
 * Response envelope for a wallet amount lookup: status, message and GetWalletAmountList rows, with
 * the list starting empty when built in code.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Web;
using CyroVik;

namespace CyroVik
{
    [DataContract]
    public class GetWalletAmountContract
    {
        [DataMember]
        public int status { get; set; }
        [DataMember]
        public string message { get; set; }
        [DataMember]
        public List<GetWalletAmountList> data = new List<GetWalletAmountList>();
    }
}
