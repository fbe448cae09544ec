/*
 * Groups packages under one destination name. Package holds UserwishPackageUserDetails rows and
 * starts as an empty list when the object is built with new.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Web;
namespace CyroVik
{
    public class MainPackageUserDetails
    {
        string _DestinationName;
        public string DestinationName
        {
            get { return _DestinationName; }
            set { _DestinationName = value; }
        }
        [DataMemberAttribute]
        public List<UserwishPackageUserDetails> Package = new List<UserwishPackageUserDetails>();
    }
}
