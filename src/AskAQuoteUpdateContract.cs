/*
 * Holds an integer status and a text message, both serialized as data-contract members.
 */
using System.Runtime.Serialization;
using System.Web;

namespace CyroVik
{
    [DataContract()]
    public class AskAQuoteUpdateContract
    {
        [DataMember()]
        public int status { get; set; }

        [DataMember()]
        public string message { get; set; }
    }
}
