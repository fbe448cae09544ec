using System.Web;

namespace CyroVik
{
    /// <summary>
    /// All members are strings, IDs and IsMain included, so nothing checks type or range on
    /// assignment.
    /// </summary>
    public class DestinationPhotos
    {
        private string diff;
        private string id;
        public string ImageID
        {
            get { return id; }
            set { id = value; }
        }

        private string Uid;
        public string DestinationID
        {
            get { return Uid; }
            set { Uid = value; }
        }
        /// <summary>
        /// Backed by diff, which is declared at the top rather than beside this property.
        /// </summary>
        public string Image { get { return diff; } set { diff = value; } }

        private string myProperty;
        public string Title
        {
            get { return myProperty; }
            set { myProperty = value; }
        }

        private string istheme;

        public string IsMain { get { return istheme; } set { istheme = value; } }




    }
}
