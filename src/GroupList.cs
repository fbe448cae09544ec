/*
 * Describes one contact in a group response: an int id, user name, mobile number, email and image,
 * each a plain property over a private field. The class has no serialization attributes and is the
 * element type of GetGroupContactContract.data.
 */
using System.ServiceModel;

namespace CyroVik
{
    public class GroupList
    {
        int _ID;
        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        string _UserName;
        public string UserName
        {
            get { return _UserName; }
            set { _UserName = value; }
        }

        
        string _MobileNo;
        public string MobileNo
        {
            get { return _MobileNo; }
            set { _MobileNo = value; }
        }
        string _Email;
        public string Email
        {
            get { return _Email; }
            set { _Email = value; }
        }
        string _Image;
        public string Image
        {
            get { return _Image; }
            set { _Image = value; }
        }


    }
}
