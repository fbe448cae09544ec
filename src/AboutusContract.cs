/*
 * Shapes the response for an about-us request. AboutUsDataContract is the outer envelope, holding
 * a status code, a message, a banner image, two store links, and a data list of AboutusList rows.
 * Each row holds company contact details, social links and policy texts. AboutUsDataContract
 * carries DataContract, so only its members marked DataMember belong to the contract: the five
 * properties and the data list, not the private backing fields. Each AboutusList row also carries
 * its own MetaKeyword list of WebMetaKeyword items.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace CyroVik
{
    [DataContractAttribute]
    public class AboutUsDataContract
    {
        int _status;
        /// <summary>
        /// The attribute sets no Name, so the wire name is the property name exactly as written,
        /// here lowercase status; renaming the property changes the contract that clients see.
        /// </summary>
        [DataMemberAttribute]
        public int status
        {
            get { return _status; }
            set { _status = value; }
        }
        string _message;
        [DataMemberAttribute]
        public string message
        {
            get { return _message; }
            set { _message = value; }
        }
        string _BannerImage;
        [DataMemberAttribute]
        public string BannerImage
        {
            get { return _BannerImage; }
            set { _BannerImage = value; }
        }
        string _AndroidURL;
        [DataMemberAttribute]
        public string AndroidURL
        {
            get { return _AndroidURL; }
            set { _AndroidURL = value; }
        }
        string _IOSURL;
        [DataMemberAttribute]
        public string IOSURL
        {
            get { return _IOSURL; }
            set { _IOSURL = value; }
        }
        /// <summary>
        /// data is a public field that starts as an empty list when the object is built with new,
        /// so callers can add rows without a null check, and an envelope with no rows still has a
        /// list.
        /// </summary>
        [DataMemberAttribute]
        public List<AboutusList> data = new List<AboutusList>();
    }
    public class AboutusList
    {
        int _ID;
        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        string _CompanyName;
        public string CompanyName
        {
            get { return _CompanyName; }
            set { _CompanyName = value; }
        }
         string _AboutUsDesc;
        public string AboutUsDesc
        {
            get { return _AboutUsDesc; }
            set { _AboutUsDesc = value; }
        }
        string _MobileNo;
        public string MobileNo
        {
            get { return _MobileNo; }
            set { _MobileNo = value; }
        }
        string _EmailId;
        public string EmailId
        {
            get { return _EmailId; }
            set { _EmailId = value; }
        }
        string _Address;
        public string Address
        {
            get { return _Address; }
            set { _Address = value; }
        }
        string _FBLink;
        public string FBLink
        {
            get { return _FBLink; }
            set { _FBLink = value; }
        }
        string _GPlusLink;
        public string GPlusLink
        {
            get { return _GPlusLink; }
            set { _GPlusLink = value; }
        }
        string _TwitterLink;
        public string TwitterLink
        {
            get { return _TwitterLink; }
            set { _TwitterLink = value; }
        }
        string _TermsCondition;
        public string TermsCondition
        {
            get { return _TermsCondition; }
            set { _TermsCondition = value; }
        }
        string _PrivacyPolicy;
        public string PrivacyPolicy
        {
            get { return _PrivacyPolicy; }
            set { _PrivacyPolicy = value; }
        }
        /// <summary>
        /// MetaKeyword is the only member of AboutusList marked DataMember, and like data above it
        /// starts as an empty list.
        /// </summary>
        [DataMemberAttribute]
        public List<WebMetaKeyword> MetaKeyword = new List<WebMetaKeyword>();

    }
}
