/*
 * Gathers every list the home page response needs into one data contract: banners, international
 * and domestic entries, countries, package details, WhyElveDex items, meta keywords and reviews.
 * Each list is a public field created empty when the object is constructed. A caller can therefore
 * fill them with Add in any order without creating them first.
 */
using System.Runtime.Serialization;

using System.Runtime.Serialization.Json;


using System.Data.SqlClient;
using System.Net.NetworkInformation;
using System.Net.Mail;
using System.ServiceModel;
using System.ServiceModel.Web;
using System.Collections.Generic;
using System.Web;
using System.Web.Script.Serialization;
using System.Web.UI;
using System.Security.Cryptography;


namespace CyroVik
{
    #region webHomedata

    #region WebHomeData
    /// <summary>
    /// Field names double as the serialized keys, so International and Domestic appear without the
    /// List suffix that their element types carry.
    /// </summary>
    [DataContract]
    public class WebHomeData
    {
        #region BannerList
        [DataMember]
        public List<WebBannerList> BannerList = new List<WebBannerList>();
        #endregion

        #region InternationalList
        [DataMember]
        public List<WebInternationalList> International = new List<WebInternationalList>();
        #endregion

        #region DomesticList
        [DataMember]
        public List<WebDomesticList> Domestic = new List<WebDomesticList>();
        #endregion

        #region CountryList
        [DataMember]
        public List<WebCountryList> CountryList = new List<WebCountryList>();
        #endregion

        #region PackageListDetails
        [DataMember]
        public List<WebPackageListDetails> PackageDetails = new List<WebPackageListDetails>();
        #endregion

        #region WhyElveDex
        /// <summary>
        /// WhyElveDex is the wire name of this member, so renaming the field changes the JSON key
        /// that clients read.
        /// </summary>
        [DataMember]
        public List<WebWhyElveDex> WhyElveDex = new List<WebWhyElveDex>();
        #endregion
        #region MetaKeyword
        /// <summary>
        /// The same WebMetaKeyword element type is used by the destination list and country-wise
        /// package contracts.
        /// </summary>
        [DataMember]
        public List<WebMetaKeyword> MetaKeyword = new List<WebMetaKeyword>();
        #endregion
        #region ReviewList
        [DataMember]
        public List<WebReviewList> ReviewList = new List<WebReviewList>();
        #endregion
    }
    #endregion

    #endregion
}
