/*
 * Shapes the reply for a category listing: an integer status, a message and a data list of
 * GetAllCategoryList rows, each holding an id, a name and an image as strings.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Web;

namespace CyroVik
{
    [DataContract]
    public class GetAllCategoryContract{
        private int status_value;
        [DataMember]
        public int status
        {
            get { return status_value; }
            set { status_value = value; }
        }

        private string message_value;
        [DataMember]
        public string message
        {
            get { return message_value; }
            set { message_value = value; }
        }



        [DataMember]
        public List<GetAllCategoryList> data = new List<GetAllCategoryList>();
    }

    /// <summary>
    /// This class has no DataContract attribute. When it is serialized as items of data, it is
    /// treated as a plain type, and all its public read-write properties are written under their
    /// own names.
    /// </summary>
    public class GetAllCategoryList
    {
        private string myID;
        public string ID
        {
            get { return myID; }
            set { myID = value; }
        }

        private string myCategoryName;
        public string CategoryName
        {
            get { return myCategoryName; }
            set { myCategoryName = value; }
        }

        private string myImage;

        public string Image { get { return myImage; } set { myImage = value; } }

        
    }
}
