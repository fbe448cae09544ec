/*
 * Holds one invoice line as plain strings, including quantity, rate and total, so any arithmetic
 * on them needs parsing first.
 */
using System.ServiceModel;
using System.ServiceModel.Web;
using System.Runtime.Serialization.Json;
using System.Security.Cryptography;
using System.Data.SqlClient;
namespace CyroVik
{
    public class InvoiceDetails
    {
        public string InvoiceID { get; set; }
        public string PackageName { get; set; }
        public string Quantity { get; set; }
        public string Rate { get; set; }
        public string Total { get; set; }
    }
}
