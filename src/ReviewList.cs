/*
 * Holds one user review as string properties: the review and user ids, title, description, rating,
 * reviewer name, location, profile picture and date. Each is a direct get and set over its own
 * field and starts null.
 */
using System.Web;

namespace CyroVik
{
    public class ReviewList
    {
        private string myReviewID;
        public string ReviewID
        {
            get { return myReviewID; }
            set { myReviewID = value; }
        }

        private string myUserID;
        public string UserID
        {
            get { return myUserID; }
            set { myUserID = value; }
        }

        private string myReviewTitle;
        public string ReviewTitle
        {
            get { return myReviewTitle; }
            set { myReviewTitle = value; }
        }

        private string myDescription;
        public string Description
        {
            get { return myDescription; }
            set { myDescription = value; }
        }

        /// <summary>
        /// Rating is kept as a string, so this class enforces no numeric range or format. A value
        /// such as "4.5" or an empty string is stored unchanged.
        /// </summary>
        private string myRating;
        public string Rating
        {
            get { return myRating; }
            set { myRating = value; }
        }

        private string myUserName;
        public string UserName
        {
            get { return myUserName; }
            set { myUserName = value; }
        }

        private string myLocation;
        public string Location
        {
            get { return myLocation; }
            set { myLocation = value; }
        }

        private string myProfilePic;
        public string ProfilePic
        {
            get { return myProfilePic; }
            set { myProfilePic = value; }
        }

        /// <summary>
        /// Date is also plain text. Nothing here parses it or fixes its format, so ordering reviews
        /// by it compares strings, not dates.
        /// </summary>
        private string mydate;

        public string Date { get { return mydate; } set { mydate = value; } }
    }
}
