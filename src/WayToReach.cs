/*
 * Describes one way of reaching a place with string properties for two ids, stations, a distance
 * in Kilometer, a name and an image. None of them are validated.
 */
using System.Web;

namespace CyroVik
{
    public class WayToReach
    {
        private string myID;
        public string ID
        {
            get { return myID; }
            set { myID = value; }
        }

        /// <summary>
        /// ID and WaytoReachID are independent strings, and the class never relates or checks one
        /// against the other. Kilometer is likewise text, not a number.
        /// </summary>
        private string myWaytoReachID;
        public string WaytoReachID
        {
            get { return myWaytoReachID; }
            set { myWaytoReachID = value; }
        }

        private string myStations;
        public string Stations
        {
            get { return myStations; }
            set { myStations = value; }
        }

        private string myKilometer;
        public string Kilometer
        {
            get { return myKilometer; }
            set { myKilometer = value; }
        }

        private string myName;
        public string Name
        {
            get { return myName; }
            set { myName = value; }
        }

        private string myImage;

        public string Image { get { return myImage; } set { myImage = value; } }


    }
}
