/*
 * Holds one attraction row as plain string properties, each a direct get and set over its own
 * private field. There is no validation, conversion or default, so every value stays null until a
 * caller assigns it.
 */
using System.Web;

namespace CyroVik
{
    public class AttractionList
    {
        private string myID;
        public string ID
        {
            get { return myID; }
            set { myID = value; }
        }

        private string myDestinationID;
        public string DestinationID
        {
            get { return myDestinationID; }
            set { myDestinationID = value; }
        }

        /// <summary>
        /// The type is carried twice, as AttractionTypeID and as TypeName. Nothing in the class
        /// keeps the two consistent, so whoever fills an instance must set both.
        /// </summary>
        private string myAttractionTypeID;
        public string AttractionTypeID
        {
            get { return myAttractionTypeID; }
            set { myAttractionTypeID = value; }
        }

        private string myTypeName;
        public string TypeName
        {
            get { return myTypeName; }
            set { myTypeName = value; }
        }

        private string myName;
        public string Name
        {
            get { return myName; }
            set { myName = value; }
        }

        private string myCityName;
        public string CityName
        {
            get { return myCityName; }
            set { myCityName = value; }
        }

        private string myImage;

        public string Image { get { return myImage; } set { myImage = value; } }




    }
}
