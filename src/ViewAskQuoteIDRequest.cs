/*
 * Wraps one quote ID string as a serializable request body, serialized under the member name
 * QuoteID.
 */
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Web;

namespace CyroVik
{
    [DataContract()]
    public class ViewAskQuoteIDRequest
    {
        private string _QuoteID;

        [DataMember]
        public string QuoteID
        {
            get { return this._QuoteID; }
            set { this._QuoteID = value; }
        }

    }
}
