/*
 * Declares the WCF REST contract behind the admin panel and website; every operation is a POST.
 * Without a UriTemplate, the address is the method name and the Bare body is the request object
 * itself. The uploads instead bind named path segments to their string parameters and pass the
 * whole request body as a Stream. Two operations are one-way and return nothing to the caller.
 */
using System.IO;
using System.ServiceModel;
using System.ServiceModel.Web;

namespace CyroVik
{
    /// <summary>
    /// The admin panel and website API: every operation takes and answers JSON; the uploads take the raw
    /// multipart body and their other arguments from the URL.
    /// </summary>
    [ServiceContract]
    public interface IAdminPanel
    {
        /// <summary>
        /// The Stream gets the whole body, and ID and OpertionType are bound by name from the path:
        /// a POST to CarTypeImageUpload/5/abc gives ID "5" and OpertionType "abc". If a template
        /// variable has no parameter of that name, WCF refuses to open the service.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare, UriTemplate = "CarTypeImageUpload/{ID}/{OpertionType}")]
        ImageAppContract CarTypeImageUpload(Stream data, string ID, string OpertionType);

        /// <summary>
        /// Same two-segment path and binding as CarTypeImageUpload; only the first segment differs.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare, UriTemplate = "FacilityTypeImageUpload/{ID}/{OpertionType}")]
        ImageAppContract FacilityTypeImageUpload(Stream data, string ID, string OpertionType);

        /// <summary>
        /// Path values arrive as strings even when numeric. A value containing a slash must be
        /// percent-encoded, or it splits into extra segments and the URL no longer matches.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare, UriTemplate = "WayToReachImageUpload/{ID}/{OpertionType}")]
        ImageAppContract WayToReachImageUpload(Stream data, string ID, string OpertionType);

        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare, UriTemplate = "AttractionTypeImageUpload/{ID}/{OpertionType}")]
        ImageAppContract AttractionTypeImageUpload(Stream data, string ID, string OpertionType);

        /// <summary>
        /// The template spells the variable OpertionType, and the parameter must keep that
        /// spelling.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare, UriTemplate = "TourTypeImageUpload/{ID}/{OpertionType}")]
        ImageAppContract TourTypeImageUpload(Stream data, string ID, string OpertionType);

        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare, UriTemplate = "TourCategoryImageUpload/{ID}/{OpertionType}")]
        ImageAppContract TourCategoryImageUpload(Stream data, string ID, string OpertionType);

        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare, UriTemplate = "DocumentCategoryImageUpload/{ID}/{OpertionType}")]
        ImageAppContract DocumentCategoryImageUpload(Stream data, string ID, string OpertionType);

        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare, UriTemplate = "BannersImageUpload/{ID}/{OpertionType}")]
        ImageAppContract BannersImageUpload(Stream data, string ID, string OpertionType);

        /// <summary>
        /// Same binding as the other image uploads, under the AdminProfileImageUpload path.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare, UriTemplate = "AdminProfileImageUpload/{ID}/{OpertionType}")]
        ImageAppContract AdminProfileImageUpload(Stream data, string ID, string OpertionType);

        /// <summary>
        /// Addressed by its method name, POST Destination. The body is the DestinationMasterRequest
        /// JSON itself, not wrapped in {"request": ...}.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        DestinationMasterContract Destination(DestinationMasterRequest request);

        /// <summary>
        /// Same default addressing: POST CashbackManagement with a CashbackRequest object as the
        /// body.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        CashbackManagementContract CashbackManagement(CashbackRequest request);

        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        HotelContract Hotel(HotelRequest request);

        /// <summary>
        /// The answer rows are EmployeeList objects, which name the city City where the request
        /// says CityID.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        EmployeeContract Employee(EmployeeRequest request);

        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        WishlistContract WishlistView(WishlistViewRequest request);

        /// <summary>
        /// Binds like the other uploads, with ID and OpertionType taken from the path.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare, UriTemplate = "RoomTypeImageUpload/{ID}/{OpertionType}")]
        ImageAppContract RoomTypeImageUpload(Stream data, string ID, string OpertionType);

        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        DestinationSupportContract DestinationSupport(DestinationSupportRequest request);

        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        DestinationWayToReachContract DestinationWayToReach(DestinationWayToReachRequest request);

        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        DestinationInclusionContract DestinationInclusion(DestinationInclusionRequest request);

        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        DestinationDocumentContract DestinationDocument(DestinationDocumentRequest request);

        /// <summary>
        /// POST Package, with a PackageRequest object as the bare JSON body.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        PackageContract Package(PackageRequest request);

        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        PackageRateMasterContract PackageRate(PackageRateMasterRequest request);

        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        PackageInclusionContract PackageInclusion(PackageInclusionRequest request);

        /// <summary>
        /// ImageTitle comes from the path, so a title with spaces or slashes must be
        /// percent-encoded, e.g. "Sea View" as Sea%20View. IsMain also arrives as a string segment.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare, UriTemplate = "DestinationImage/{ID}/{DestinationID}/{ImageTitle}/{IsMain}/{OperationType}")]
        DestinationImageContract DestinationImage(Stream data, string ID, string DestinationID, string ImageTitle, string IsMain, string OperationType);

        /// <summary>
        /// Takes JSON rather than a stream and refers to existing images by ImageID.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        PackageImageContract PackageImage(PackageImageRequest request);

        /// <summary>
        /// Only two segments, PackageID and OperationType; the answer type is
        /// PackageItineraryImageContract.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare, UriTemplate = "PackageDocument/{PackageID}/{OperationType}")]
        PackageItineraryImageContract PackageDocument(Stream data, string PackageID, string OperationType);

        /// <summary>
        /// Same five-segment shape as DestinationImage, with HotelID in place of DestinationID; it
        /// answers with HotelImageList rows.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare, UriTemplate = "HotelImage/{ID}/{HotelID}/{ImageTitle}/{IsMain}/{OperationType}")]
        HotelImageContract HotelImage(Stream data, string ID, string HotelID, string ImageTitle, string IsMain, string OperationType);

        /// <summary>
        /// The parameter is named input; with a Bare body the name never appears on the wire.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        GetPackageDetailsContract WebPackageDetails(PackagedetailsRequest input);

        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        HotelBookingEntryContract HotelBooking(HotelBookingEntryRequest request);

        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        FlightBookingEntryContract FlightBooking(FlightBookingEntryRequest request);

        /// <summary>
        /// Addressed as AdminTrainBooking, the method name, not by its request type.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        TrainBookingEntryContract AdminTrainBooking(TrainBookingEntryRequest request);

        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        GetPaymentListContract WebPaymentList(UserIDRequest request);

        /// <summary>
        /// Takes no parameter, so the POST body is not read and an empty body is enough.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        BlogDataContract WebBlogList();

        /// <summary>
        /// The body carries the four InquiryRequest fields and nothing else.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        InquiryContract WebInquiry(InquiryRequest request);

        /// <summary>
        /// Like WebBlogList, it takes no parameter and reads no body.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        OfferDataContract WebOffersList();

        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        DashboardContract WebDashboard(DashboardRequest request);

        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        DestinationFAQContract DestinationFAQ(DestinationFAQRequest request);

        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        PackageFAQContract PackageFAQ(PackageFAQRequest request);

        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        CarBookingEntryContract AdminCarBooking(CarBookingEntryRequest request);

        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        GeneralBookingEntryContract AdminGeneralBooking(GeneralBookingEntryRequest request);

        /// <summary>
        /// The template uses OprationType, matching this parameter's spelling rather than the
        /// OpertionType of the other uploads.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare, UriTemplate = "AdminItineraryImage/{PackageID}/{OprationType}")]
        ItineraryImageContract AdminItineraryImage(Stream input, string PackageID, string OprationType);

        /// <summary>
        /// Three string segments: BookingID, OperationType and BookingType.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare, UriTemplate = "BookingImageUpload/{BookingID}/{OperationType}/{BookingType}")]
        BookingImageContract BookingImageUpload(Stream data, string BookingID, string OperationType, string BookingType);

        /// <summary>
        /// One-way: the caller gets an empty 202 Accepted at once and sees neither a result nor a
        /// failure. The Bare body is just the number, e.g. 42.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        void SendUpdate(int Id);

        /// <summary>
        /// Takes the member-less NotificationTestRequest, so any JSON object body, even {}, is
        /// accepted.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        NotificationTestContract NotificationTest(NotificationTestRequest request);

        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        TourTypeContract TourType(TourTypeRequest request);

        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        TourCategoryContract TourCategory(TourCategoryRequest request);

        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        AdminDocumentCategoryContract DocumentCategory(DocumentCategoryRequest request);

        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        CountryContract Country(CountryRequest request);

        /// <summary>
        /// Answers with StateContract, whose rows are stateList objects.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        StateContract State(StateRequest request);

        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        CityContract City(CityRequest request);

        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        BannersContract Banners(BannersRequest request);

        /// <summary>
        /// One-way with no parameter: nothing is read from the body and nothing is returned.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        void DoWork();

        /// <summary>
        /// Takes a CompositeType and returns one, each as the whole JSON body.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        CompositeType GetDataUsingDataContract(CompositeType composite);

        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        FlightClassContract FlightClass(FlightClassRequest request);

        /// <summary>
        /// The URL follows the method name, POST UsersRegistrations, not the request type's name.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        UsersRegistrationContract UsersRegistrations(UsersRegistrationRequest request);

        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        RoomTypeContract RoomType(RoomTypeRequest request);

        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        CarTypeContract CarType(CarTypeRequest request);

        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        FacilityContract Facility(FacilityRequest request);

        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        WayToReachContract WayToReach(WayToReachRequest request);

        /// <summary>
        /// POST AttractionType, with an AttractionTypeRequest object as the bare JSON body.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        AttractionTypeContract AttractionType(AttractionTypeRequest request);
    }
}
