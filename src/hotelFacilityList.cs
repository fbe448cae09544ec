/*
 * Describes one hotel facility by its ID, name and image. Each is a string behind a get/set
 * property that stores the value unchanged and returns null until set.
 */
using System.Web;

namespace CyroVik
{
    public class hotelFacilityList
    {
        string FacilityID_;
        string FacilityName_;
        /// <summary>
        /// The image is held as text, so whatever it names is resolved by the code that reads it.
        /// </summary>
        string FacilityImage_;

        public string FacilityID
        {
            get
            {
                return FacilityID_;
            }
            set
            {
                FacilityID_ = value;
            }
        }
        public string FacilityName
        {
            get
            {
                return FacilityName_;
            }
            set
            {
                FacilityName_ = value;
            }
        }
        public string FacilityImage
        {
            get
            {
                return FacilityImage_;
            }
            set
            {
                FacilityImage_ = value;
            }
        }
    }
}
