/*
 * Holds one hotel row as plain string properties: destination and hotel ids, location, name, star
 * rating, website and image. Each is a direct get and set over its own field, so every value
 * starts null and nothing is validated or converted.
 */
using System.Web;

namespace CyroVik
{
    public class HotelList
    {
        /// <summary>
        /// Backing field for DestinationID. Only the property name appears in serialized output,
        /// not myDestinationID.
        /// </summary>
        private string myDestinationID;
        public string DestinationID
        {
            get { return myDestinationID; }
            set { myDestinationID = value; }
        }

        /// <summary>
        /// The HotelID property is backed by a field named myID. Renaming either one leaves the
        /// other unaffected.
        /// </summary>
        private string myID;
        public string HotelID
        {
            get { return myID; }
            set { myID = value; }
        }

        private string myLocation;
        public string Location
        {
            get { return myLocation; }
            set { myLocation = value; }
        }

        private string myName;
        public string Name
        {
            get { return myName; }
            set { myName = value; }
        }

        /// <summary>
        /// Star is a string, so a value like "4" or "4-star" is stored exactly as given with no
        /// range check.
        /// </summary>
        private string myStar;
        public string Star
        {
            get { return myStar; }
            set { myStar = value; }
        }

        private string myWebsite;
        public string Website
        {
            get { return myWebsite; }
            set { myWebsite = value; }
        }

        private string myImage;

        public string Image { get { return myImage; } set { myImage = value; } }



    }
}
