/*
 * Data contract returning an integer status, a pin string and a message.
 */
using System.Web;
using System.Runtime.Serialization;

namespace CyroVik
{
    [DataContract]
    public class ForgotDossierPinContract
    {
        [DataMember]
        public int status
        {
            set;
            get;
        }
        /// <summary>
        /// Serialized under the name pin, because DataMember sets no Name and so the member name is
        /// used.
        /// </summary>
        [DataMember]
        public string pin
        {
            set;
            get;
        }
        [DataMember]
        public string message
        {
            get;
            set;
        }
    }
}
