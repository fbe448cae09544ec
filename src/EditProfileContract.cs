using System.Runtime.Serialization;
using System.Web;

namespace CyroVik
{
    /// <summary>
    /// Class name differs from its file name; serialized contract name follows the class.
    /// </summary>
    [DataContract()]
    public class EditProfileContract
    {
        [DataMember()]
        public int status { get; set; }

        [DataMember()]
        public string message { get; set; }
    }
}
