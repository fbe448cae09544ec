/*
 * Pairs an integer status with a text message; both serialize under their property names.
 */
using System.Runtime.Serialization;
using System.Web;

namespace CyroVik
{
    [DataContract()]
    public class EditProfileContract
    {
        [DataMember()]
        public int status { get; set; }

        [DataMember()]
        public string message { get; set; }
    }
}
