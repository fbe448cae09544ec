/*
 * Wraps one quote number string as a serializable request body.
 */
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Web;

namespace CyroVik
{
    [DataContract()]
    public class AskQuoteRemoveRequest
    {
        private string _GeneratedQuoteNo;

        /// <summary>
        /// Stored and returned as given, so null or empty values pass through unchanged.
        /// </summary>
        [DataMember]
        public string GeneratedQuoteNo
        {
            get { return this._GeneratedQuoteNo; }
            set { this._GeneratedQuoteNo = value; }
        }

    }
}
