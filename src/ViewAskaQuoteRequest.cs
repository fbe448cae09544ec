/*
 * Wraps one AskQuoteID string as a serializable request body; the setter stores any value, null
 * included, without checks.
 */
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Web;

namespace CyroVik
{
    [DataContract()]
    public class ViewAskaQuoteRequest
    {
        private string _AskQuoteID;

        [DataMember]
        public string AskQuoteID
        {
            get { return this._AskQuoteID; }
            set { this._AskQuoteID = value; }
        }

    }
}
