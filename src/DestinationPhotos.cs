/*
 * Describes one destination photo with string fields: its image id, destination id, image, title
 * and IsMain flag. All are pass-through properties that start null.
 */
using System.Web;

namespace CyroVik
{
    public class DestinationPhotos
    {
        private string image;
        private string imageID;
        public string ImageID
        {
            get { return imageID; }
            set { imageID = value; }
        }

        private string destinationID;
        public string DestinationID
        {
            get { return destinationID; }
            set { destinationID = value; }
        }
        /// <summary>
        /// Backed by image, which is declared at the top rather than beside this property.
        /// </summary>
        public string Image { get { return image; } set { image = value; } }

        private string title;
        public string Title
        {
            get { return title; }
            set { title = value; }
        }

        /// <summary>
        /// IsMain is a string rather than a bool, so any text, including empty or null, is stored
        /// exactly as given.
        /// </summary>
        private string isMain;

        public string IsMain { get { return isMain; } set { isMain = value; } }




    }
}
