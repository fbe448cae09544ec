/*
 * Operations are reached by POST at a path that, without a UriTemplate, is the method's own name,
 * so renaming a method changes its URL. Because the body style is Bare, a request body is exactly
 * one serialized argument object with no outer wrapper, and the reply is the returned contract
 * object itself. The itinerary operation and the three uploads read an unparsed Stream and bind
 * their other arguments from URL segments. Several operations share a request type, so changing
 * one request type changes the body each of those operations accepts.
 */
using System.IO;
using System.ServiceModel;
using System.ServiceModel.Web;

namespace CyroVik
{
    /// <summary>
    /// The mobile app and website API: every operation takes and answers JSON; the uploads take the raw
    /// multipart body and their other arguments from the URL.
    /// </summary>
    [ServiceContract]
    public interface IApp
    {
        /// <summary>
        /// The login request is expected as the entire JSON body; a body wrapped in a property
        /// named after the parameter does not match the Bare style.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        UserLoginContract UserLogin(LoginRequest input);

        /// <summary>
        /// Returns the same verification reply type that ResendVerificationCode returns, so both
        /// steps share one reply shape.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        UserRegisterVerificationContract RegisterUser(UserContract input);

        /// <summary>
        /// Facebook registration has its own request and reply types, separate from those of
        /// RegisterUser.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        RegisterVerificationFBContract RegisterFB(UserFBContract input);

        /// <summary>
        /// Unlike the two registration calls, this one returns UserRegisterContract rather than a
        /// verification contract.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        UserRegisterContract VerificationCode(VerificationCodeRequest input);

        /// <summary>
        /// Takes only a user ID object, the same request type that DossierPinRequest takes.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        UserRegisterVerificationContract ResendVerificationCode(UserIDRequest userIdRequest);

        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        ForgotPasswordContract ForgotPassword(ForgotPasswordRequest forgotPasswordRequest);

        /// <summary>
        /// The parameter type AgentForgotPassword carries the same name as the operation. Both
        /// request and reply types differ from those of ForgotPassword.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        AgentForgotPasswordContract AgentForgotPassword(AgentForgotPassword forgotPasswordRequest);

        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        ReviewContract Review(ReviewRequest input);

        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        AdminInboxContract AdminInbox(AdminInboxRequest input);

        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        WebTourBookingContract WebTourBooking(WebTourBookingRequest input);

        /// <summary>
        /// A Stream argument makes the body raw, so RequestFormat does not deserialize it, and it
        /// must be the only body argument. PackageID and OprationType come from the two path
        /// segments as strings: a POST to AdminPackageItinerary/12/x gives "12" and "x". Any
        /// numeric parsing is left to the implementation.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare, UriTemplate = "AdminPackageItinerary/{PackageID}/{OprationType}")]
        AdminPackageItineraryContract AdminPackageItinerary(Stream input, string PackageID, string OprationType);

        /// <summary>
        /// The parameter type is spelled ChnagePasswordRequest. A client's JSON must match that
        /// class's members, not this method's name.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        UserChangePasswordContract ChangePassword(ChnagePasswordRequest changePasswordRequest);

        /// <summary>
        /// Returns the type DossierPinCheck, whose name the method also carries. Unlike most
        /// operations here, its reply type has no Contract suffix.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        DossierPinCheck DossierPinCheck(DossierPincheckRequest dossierPinRequest);

        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        DossierPinRequestContract DossierPinRequest(UserIDRequest userIDRequest);

        /// <summary>
        /// Takes no argument, so no request body is bound. The client must still use POST, because
        /// WebInvoke fixes the method and a GET to this path does not match.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        GetAllCategoryContract GetAllCategory();

        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        GetAllInternationalContract GetAllInternational(GetAllInternationalRequest request);

        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        GetAllThemeContract GetAllTheme(GetAllThemeRequest request);

        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        GetDestinationDetailsContract GetDestinationDetails(DestinationRequest request);

        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        GetGetPackageListContract GetPackageList(GetPackageListRequest request);

        /// <summary>
        /// Inserting and deleting share one operation and one path, so the URL alone does not say
        /// which action a call is.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        WishlistInsertDeleteContract WishlistInsertDelete(WishlistInsertDeleteRequest request);

        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        GetAttractionNameContract GetAttractionName(GetAttractonNameRequest request);

        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        GetGetAttractionImagesContract GetAttractionImages(GetGetAttractionImagesRequest request);

        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        GetAttractionListContract AttractionList(AttractionListRequest request);

        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        GetPackageDetailsContract PackageDetails(PackagedetailsRequest input);

        /// <summary>
        /// GetHotelList, GetwaytoReach and GetReviewList all take DestinationIDRequest, so one
        /// request body fits all three.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        GetHotelListContract GetHotelList(DestinationIDRequest request);

        /// <summary>
        /// HotelDetails and GetHotelPhoto take the same HotelDetailsRequest, so a change to that
        /// type affects both.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        GetHotelDetailsContract HotelDetails(HotelDetailsRequest request);

        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        GetGetHotelPhotoContract GetHotelPhoto(HotelDetailsRequest request);

        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        GetGetwaytoReachContract GetwaytoReach(DestinationIDRequest request);

        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        ViewcountrywisepackagesContract Viewcountrywisepackages(ViewcountrywisepackagesRequest request);

        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        ContactUsContract ContactUs(ContactUsRequest input);

        /// <summary>
        /// Takes ContactUsRequest, the same body as ContactUs, but answers with FranchiseContract.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        FranchiseContract Franchise(ContactUsRequest input);

        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        CMSPageContract CMSPage(CMSPageRequest input);

        /// <summary>
        /// Marked one-way, so the caller receives no reply and cannot observe failures. A one-way
        /// operation must return void, which leaves ResponseFormat nothing to format.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        void DoWork();

        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        BookingViewContract BookingHistory(BookingViewRequest request);

        /// <summary>
        /// Takes the same BookingViewRequest as BookingHistory and differs only in its reply type.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        PastBookingViewContract PastBookingHistory(BookingViewRequest request);

        /// <summary>
        /// UserID arrives as a string from the path: ProfileImageUpload/7 gives "7". The stream
        /// holds the whole raw body, including boundary lines and part headers around the image
        /// bytes.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare, UriTemplate = "ProfileImageUpload/{UserID}")]
        ImageAppContract ProfileImageUpload(Stream data, string UserID);

        /// <summary>
        /// Has the same signature and reply type as ProfileImageUpload, so the two differ only in
        /// their path.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare, UriTemplate = "InboxImageUpload/{UserID}")]
        ImageAppContract InboxImageUpload(Stream data, string UserID);

        /// <summary>
        /// DocumentTitle occupies a single path segment. A title containing '/' splits into extra
        /// segments and no longer matches the template, and characters such as spaces must be
        /// percent-encoded by the client.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare, UriTemplate = "DocumentImageUpload/{DocumentID}/{DocumentTitle}")]
        ImageAppContract DocumentImageUpload(Stream data, string DocumentID, string DocumentTitle);

        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        GetReviewListContract GetReviewList(DestinationIDRequest request);

        /// <summary>
        /// GetPackageHotelList, GetItineraryList, GetFAQData and GetSupport all take
        /// PackageIDRequest.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        GetPackageHotelListContract GetPackageHotelList(PackageIDRequest request);

        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        GetItineraryListContract GetItineraryList(PackageIDRequest request);

        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        GetFAQDataContract GetFAQData(PackageIDRequest request);

        /// <summary>
        /// Takes no argument. Unlike GetFAQData, it is not scoped by a package ID.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        FAQDataListContract FAQDataList();

        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        GetCancellationChangeContract GetCancellationChange();

        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        PackageRateContract PackageRate(PackageRateRequest request);

        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        GetSupportContract GetSupport(PackageIDRequest request);
    }
}
