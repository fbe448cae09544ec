/*
 * Holds a status, a message and an image path; all three serialize under their own property names.
 */
using System.Runtime.Serialization;
using System.Web;

namespace CyroVik
{
    [DataContract()]
    public class EditProfilePictureContract
    {
        [DataMember()]
        public int status { get; set; }

        [DataMember()]
        public string message { get; set; }

        [DataMember()]
        public string ImagePath { get; set; }
    }
}
