/*
 * Holds a response that groups packages in a three-level tree. The contract's data list holds
 * countries, each country holds a MonthYear list of dated groups, and each group holds a
 * PackageDetails list. Alongside the tree, the response carries a status code, a message, a banner
 * image and meta keywords.
 */
using System.Collections.Generic;



using System.Runtime.Serialization;

using System.Runtime.Serialization.Json;


using System.Data.SqlClient;
using System.Net.NetworkInformation;
using System.Net.Mail;



using System.Security.Cryptography;

using System.Web;

namespace CyroVik
{
    /// <summary>
    /// Keys follow the public member names, so status, message and data keep their lowercase
    /// spelling on the wire while BannerImage and MetaKeyword do not.
    /// </summary>
    [DataContract]
    public class ViewcountrywisepackagesContract
    {
        #region fields
        private int _status;
        private string _message;
        private string _bannerImage;

        [DataMember]
        public int status
        {
            get { return _status; }
            set { _status = value; }
        }
        [DataMember]
        public string message
        {
            get { return _message; }
            set { _message = value; }
        }

        [DataMember]
        public string BannerImage
        {
            get { return _bannerImage; }
            set { _bannerImage = value; }
        }

        #endregion
        #region contractlist
        [DataMember]
        public List<FromDatepackagesCountry> data = new List<FromDatepackagesCountry>();
        [DataMember]
        public List<WebMetaKeyword> MetaKeyword = new List<WebMetaKeyword>();
        #endregion
    }
    /// <summary>
    /// The country is identified by CountryID and labelled by CounrtyName. Its MonthYear list
    /// starts empty, so dated groups can be appended as they are read.
    /// </summary>
    public class FromDatepackagesCountry
    {
        private string _countryID;
        private string _counrtyName;

        public string CountryID
        {
            get { return _countryID; }
            set { _countryID = value; }
        }
        public string CounrtyName
        {
            get { return _counrtyName; }
            set { _counrtyName = value; }
        }
        [DataMember]
        public List<FromDatepackages> MonthYear = new List<FromDatepackages>();
    }
    /// <summary>
    /// Every package added to PackageDetails shares this one Date string. The code neither parses
    /// nor checks that string's format.
    /// </summary>
    public class FromDatepackages
    {
        private string _date;

        public string Date
        {
            get { return _date; }
            set { _date = value; }
        }
        [DataMember]
        public List<Viewcountrywisepackages> PackageDetails = new List<Viewcountrywisepackages>();
    }

}
