-- Settings: sp_App_Package, sp_App_Login, sp_App_RegisterUserVerificationCode
CREATE TABLE IF NOT EXISTS Settings (
    ID INT AUTO_INCREMENT PRIMARY KEY,
    Name VARCHAR(100) NOT NULL,
    Value VARCHAR(500) NULL,
    IsActive INT NOT NULL DEFAULT 1,
    UNIQUE KEY UQ_Settings_Name (Name)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

-- Master data: sp_Admin_TourType, sp_Admin_TourCategory, sp_Admin_DocumentCategory, sp_Admin_Country, sp_Admin_State, sp_Admin_City, sp_Admin_Banners, sp_Admin_CarType, sp_Admin_Facility, sp_Admin_WayToReach, sp_Admin_AttractionType, sp_Admin_RoomType, sp_Admin_FlightClass; read by the App/Web catalogue procedures
CREATE TABLE IF NOT EXISTS TourType (
    ID INT AUTO_INCREMENT PRIMARY KEY,
    Name VARCHAR(100) NOT NULL,
    Description VARCHAR(500) NULL,
    Image VARCHAR(255) NULL,
    IsActive INT NOT NULL DEFAULT 1
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

CREATE TABLE IF NOT EXISTS TourCategory (
    ID INT AUTO_INCREMENT PRIMARY KEY,
    TourTypeID INT NULL,
    CategoryName VARCHAR(100) NOT NULL,
    Description VARCHAR(500) NULL,
    Image VARCHAR(255) NULL,
    IsActive INT NOT NULL DEFAULT 1
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

CREATE TABLE IF NOT EXISTS DocumentCategory (
    ID INT AUTO_INCREMENT PRIMARY KEY,
    AdminID INT NULL,
    IsUser INT NOT NULL DEFAULT 0,
    CategoryName VARCHAR(100) NOT NULL,
    Description VARCHAR(500) NULL,
    Image VARCHAR(255) NULL,
    IsActive INT NOT NULL DEFAULT 1
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

CREATE TABLE IF NOT EXISTS Country (
    ID INT AUTO_INCREMENT PRIMARY KEY,
    ShortName VARCHAR(100) NULL,
    CountryName VARCHAR(100) NOT NULL,
    IsActive INT NOT NULL DEFAULT 1
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

CREATE TABLE IF NOT EXISTS State (
    ID INT AUTO_INCREMENT PRIMARY KEY,
    CountryID INT NULL,
    StateName VARCHAR(100) NOT NULL,
    IsActive INT NOT NULL DEFAULT 1
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

CREATE TABLE IF NOT EXISTS City (
    ID INT AUTO_INCREMENT PRIMARY KEY,
    StateID INT NULL,
    CityName VARCHAR(100) NOT NULL,
    IsActive INT NOT NULL DEFAULT 1
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

CREATE TABLE IF NOT EXISTS Banner (
    ID INT AUTO_INCREMENT PRIMARY KEY,
    BannerID INT NULL,
    IsPackage INT NOT NULL DEFAULT 0,
    BannerKey VARCHAR(100) NULL,
    BannerTitle VARCHAR(100) NULL,
    BannerImage VARCHAR(255) NULL,
    FromDate DATE NULL,
    ToDate DATE NULL,
    BannerFor INT NOT NULL DEFAULT 0,
    AltTag VARCHAR(1000) NULL,
    TitleTag VARCHAR(1000) NULL,
    IsActive INT NOT NULL DEFAULT 1
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

CREATE TABLE IF NOT EXISTS CarType (
    ID INT AUTO_INCREMENT PRIMARY KEY,
    Name VARCHAR(100) NOT NULL,
    Image VARCHAR(255) NULL,
    IsActive INT NOT NULL DEFAULT 1
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

CREATE TABLE IF NOT EXISTS Facility (
    ID INT AUTO_INCREMENT PRIMARY KEY,
    Name VARCHAR(100) NOT NULL,
    Description VARCHAR(500) NULL,
    Image VARCHAR(255) NULL,
    IsActive INT NOT NULL DEFAULT 1
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

CREATE TABLE IF NOT EXISTS WayToReach (
    ID INT AUTO_INCREMENT PRIMARY KEY,
    Name VARCHAR(100) NOT NULL,
    Image VARCHAR(255) NULL,
    IsActive INT NOT NULL DEFAULT 1
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

CREATE TABLE IF NOT EXISTS AttractionType (
    ID INT AUTO_INCREMENT PRIMARY KEY,
    Name VARCHAR(100) NOT NULL,
    Description VARCHAR(500) NULL,
    Image VARCHAR(255) NULL,
    IsActive INT NOT NULL DEFAULT 1
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

CREATE TABLE IF NOT EXISTS RoomType (
    ID INT AUTO_INCREMENT PRIMARY KEY,
    Name VARCHAR(100) NOT NULL,
    Image VARCHAR(255) NULL,
    IsActive INT NOT NULL DEFAULT 1
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

CREATE TABLE IF NOT EXISTS FlightClass (
    ID INT AUTO_INCREMENT PRIMARY KEY,
    Name VARCHAR(100) NOT NULL,
    Image VARCHAR(255) NULL,
    IsActive INT NOT NULL DEFAULT 1
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

-- Currencies, person types, rate types: sp_Admin_PackageRate, sp_App_GetAllInternational, sp_App_PackageDetails, sp_Web_PackageDetails, sp_Web_Viewcountrywisepackages, sp_App_Payment and the package list procedures (CurrencyImage, PersonType)
CREATE TABLE IF NOT EXISTS Currency (
    ID INT AUTO_INCREMENT PRIMARY KEY,
    CurrencyName VARCHAR(100) NOT NULL,
    ShortName VARCHAR(10) NULL,
    CurrencyImage VARCHAR(255) NULL,
    White VARCHAR(255) NULL,
    Blue VARCHAR(255) NULL,
    Black VARCHAR(255) NULL,
    IsActive INT NOT NULL DEFAULT 1
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

CREATE TABLE IF NOT EXISTS PersonType (
    ID INT AUTO_INCREMENT PRIMARY KEY,
    PersonTypeName VARCHAR(100) NOT NULL,
    IsActive INT NOT NULL DEFAULT 1
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

CREATE TABLE IF NOT EXISTS PackageRateType (
    ID INT AUTO_INCREMENT PRIMARY KEY,
    RateTypeName VARCHAR(100) NOT NULL,
    Description VARCHAR(1000) NULL,
    IsActive INT NOT NULL DEFAULT 1
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

-- Destinations: sp_Admin_Destination, sp_Admin_DestinationDocument, sp_Admin_DestinationImageUpload, sp_Admin_DestinationSupport, sp_Admin_DestinationWayToReach, sp_Admin_DestinationInclusion, sp_Admin_DestinationFAQ; read by sp_App_GetAllInternational, sp_App_GetAllTheme, sp_App_GetDestinationDetails, sp_App_GetwaytoReach, sp_App_GetSupport, sp_App_GetFAQ, sp_App_PackageDetails, sp_Web_PackageDetails
CREATE TABLE IF NOT EXISTS Destination (
    ID INT AUTO_INCREMENT PRIMARY KEY,
    DestinationName VARCHAR(500) NOT NULL,
    TourTypeID INT NULL,
    CategoryID VARCHAR(100) NULL,
    CountryID VARCHAR(100) NULL,
    HotelID VARCHAR(500) NULL,
    BestTimeToVisit VARCHAR(1000) NULL,
    Description TEXT NULL,
    DestinationDocument TEXT NULL,
    IsCustomize INT NOT NULL DEFAULT 0,
    IsActive INT NOT NULL DEFAULT 1,
    CreatedDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

CREATE TABLE IF NOT EXISTS DestinationImage (
    ID INT AUTO_INCREMENT PRIMARY KEY,
    DestinationID INT NULL,
    Title VARCHAR(100) NULL,
    Image VARCHAR(255) NULL,
    IsMain INT NOT NULL DEFAULT 0,
    IsActive INT NOT NULL DEFAULT 1,
    CreatedDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

CREATE TABLE IF NOT EXISTS DestinationSupport (
    ID INT AUTO_INCREMENT PRIMARY KEY,
    DestinationID INT NULL,
    PackageID INT NULL,
    CityID INT NULL,
    SupportName VARCHAR(100) NOT NULL,
    MobileNo VARCHAR(100) NULL,
    Email VARCHAR(500) NULL,
    Remarks VARCHAR(1000) NULL,
    IsActive INT NOT NULL DEFAULT 1
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

CREATE TABLE IF NOT EXISTS DestinationWayToReach (
    ID INT AUTO_INCREMENT PRIMARY KEY,
    DestinationID INT NULL,
    WayToReachID INT NULL,
    Stations VARCHAR(100) NOT NULL,
    Kilometer VARCHAR(100) NULL,
    Details VARCHAR(1000) NULL,
    Distance INT NOT NULL DEFAULT 0,
    IsActive INT NOT NULL DEFAULT 1
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

CREATE TABLE IF NOT EXISTS DestinationInclusion (
    ID INT AUTO_INCREMENT PRIMARY KEY,
    DestinationID INT NULL,
    Type INT NOT NULL DEFAULT 1,
    Name VARCHAR(500) NOT NULL,
    IsActive INT NOT NULL DEFAULT 1
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

CREATE TABLE IF NOT EXISTS DestinationFAQ (
    ID INT AUTO_INCREMENT PRIMARY KEY,
    DestinationID INT NULL,
    OrderNo INT NOT NULL DEFAULT 0,
    Question VARCHAR(1000) NOT NULL,
    Answer TEXT NULL,
    IsActive INT NOT NULL DEFAULT 1
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

-- Packages, rates, links, itinerary, cancellation policy: sp_Admin_Package, sp_Admin_PackageRate, sp_Admin_PackageFAQ, sp_Admin_PackageInclusion, sp_Admin_PackageImageUpload, sp_Admin_PackageDocumentUpload, sp_Admin_PackageItinerary, sp_Admin_ItineraryImage; read by sp_App_Package, sp_App_GetPackageList, sp_App_PackageDetails, sp_App_GetItinerary, sp_App_GetFAQ, sp_App_GetHotel, sp_App_BookingHistory, sp_App_PastBookingHistory, sp_Web_PackageDetails, sp_Web_Viewcountrywisepackages
CREATE TABLE IF NOT EXISTS Package (
    ID INT AUTO_INCREMENT PRIMARY KEY,
    DestinationID INT NULL,
    PackageName VARCHAR(200) NOT NULL,
    Day INT NOT NULL DEFAULT 0,
    Night INT NOT NULL DEFAULT 0,
    Description TEXT NULL,
    Notes TEXT NULL,
    IsDiscount INT NOT NULL DEFAULT 0,
    Discount DECIMAL(12,2) NOT NULL DEFAULT 0,
    IsRupees INT NOT NULL DEFAULT 0,
    UserID INT NULL,
    IsCustomize INT NOT NULL DEFAULT 0,
    IsFixedDate INT NOT NULL DEFAULT 0,
    FixedDate TEXT NULL,
    IsGroupPackage INT NOT NULL DEFAULT 0,
    MinAmountPaid DECIMAL(12,2) NOT NULL DEFAULT 0,
    ItineraryDocument VARCHAR(255) NULL,
    IsActive INT NOT NULL DEFAULT 1,
    CreatedDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

CREATE TABLE IF NOT EXISTS PackageRate (
    ID INT AUTO_INCREMENT PRIMARY KEY,
    PackageID INT NULL,
    PackageRateTypeID INT NOT NULL DEFAULT 1,
    CurrencyID INT NULL,
    PersonType INT NULL,
    FromDate DATE NULL,
    ToDate DATE NULL,
    Rate DECIMAL(12,2) NOT NULL DEFAULT 0,
    RateDescription VARCHAR(500) NULL,
    ThreeSharingRate DECIMAL(12,2) NOT NULL DEFAULT 0,
    ThreeSharingRateDescription VARCHAR(500) NULL,
    FourSharingRate DECIMAL(12,2) NOT NULL DEFAULT 0,
    FourSharingRateDescription VARCHAR(500) NULL,
    Childrate_bed DECIMAL(12,2) NOT NULL DEFAULT 0,
    Childrate_bedDescription VARCHAR(500) NULL,
    ChildRate DECIMAL(12,2) NOT NULL DEFAULT 0,
    ChildrateDescription VARCHAR(500) NULL,
    Infant DECIMAL(12,2) NOT NULL DEFAULT 0,
    InfateDescription VARCHAR(500) NULL,
    PackageRateTypeDescription VARCHAR(1000) NULL,
    IsActive INT NOT NULL DEFAULT 1,
    CreatedDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

CREATE TABLE IF NOT EXISTS PackageFAQ (
    ID INT AUTO_INCREMENT PRIMARY KEY,
    PackageID INT NULL,
    FAQID INT NULL,
    IsActive INT NOT NULL DEFAULT 1
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

CREATE TABLE IF NOT EXISTS PackageInclusion (
    ID INT AUTO_INCREMENT PRIMARY KEY,
    PackageID INT NULL,
    InclusionID INT NULL,
    IsActive INT NOT NULL DEFAULT 1
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

CREATE TABLE IF NOT EXISTS PackageImage (
    ID INT AUTO_INCREMENT PRIMARY KEY,
    PackageID INT NULL,
    ImageID INT NULL,
    IsMain INT NOT NULL DEFAULT 0,
    IsActive INT NOT NULL DEFAULT 1
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

CREATE TABLE IF NOT EXISTS PackageFacility (
    ID INT AUTO_INCREMENT PRIMARY KEY,
    PackageID INT NULL,
    FacilityID INT NULL,
    IsActive INT NOT NULL DEFAULT 1
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

CREATE TABLE IF NOT EXISTS PackageItinerary (
    ID INT AUTO_INCREMENT PRIMARY KEY,
    PackageID INT NULL,
    Day INT NOT NULL DEFAULT 0,
    Title VARCHAR(500) NULL,
    Location VARCHAR(500) NULL,
    CityID INT NULL,
    HotelID INT NULL,
    Description TEXT NULL,
    IsActive INT NOT NULL DEFAULT 1
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

CREATE TABLE IF NOT EXISTS ItineraryImage (
    ID INT AUTO_INCREMENT PRIMARY KEY,
    PackageID INT NULL,
    ItineraryID INT NULL,
    ImageID INT NULL,
    AltTag VARCHAR(1000) NULL,
    TitleTag VARCHAR(1000) NULL,
    IsActive INT NOT NULL DEFAULT 1
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

CREATE TABLE IF NOT EXISTS ItineraryFacility (
    ID INT AUTO_INCREMENT PRIMARY KEY,
    ItineraryID INT NULL,
    FacilityID INT NULL,
    IsActive INT NOT NULL DEFAULT 1
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

CREATE TABLE IF NOT EXISTS CancellationPolicy (
    ID INT AUTO_INCREMENT PRIMARY KEY,
    PackageID INT NULL,
    OrderNo INT NOT NULL DEFAULT 0,
    CancellationPer DECIMAL(5,2) NOT NULL DEFAULT 0,
    Description VARCHAR(1000) NULL,
    IsActive INT NOT NULL DEFAULT 1
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

-- The "from" price each active package shows in the lists (sp_App_GetAllInternational, sp_App_GetAllTheme, sp_App_GetDestinationDetails, sp_App_GetPackageList), as sp_Web_PackageDetails shows it:
-- per rate type and person type the rate valid today, else the next to start; the lowest of them. DestRank 1 = the cheapest priced package of its destination.
CREATE OR REPLACE VIEW PackagePrice AS
SELECT q.*, ROW_NUMBER() OVER (PARTITION BY q.DestinationID ORDER BY q.OriginalRate = 0, q.Rate, q.PackageID) AS DestRank
FROM (SELECT p.ID AS PackageID, p.DestinationID,
        CAST(ROUND(COALESCE(r.Rate, 0) - COALESCE(LEAST(r.Rate, IF(p.IsDiscount = 1, IF(p.IsRupees = 1, p.Discount, r.Rate * p.Discount / 100), 0)), 0)) AS SIGNED) AS Rate,
        CAST(ROUND(COALESCE(r.Rate, 0)) AS SIGNED) AS OriginalRate, CAST(ROUND(COALESCE(r.Childrate_bed, 0)) AS SIGNED) AS Childrate_bed,
        CAST(ROUND(COALESCE(r.ChildRate, 0)) AS SIGNED) AS ChildRate, CAST(ROUND(COALESCE(r.Infant, 0)) AS SIGNED) AS Infant,
        CAST(ROUND(COALESCE(LEAST(r.Rate, IF(p.IsDiscount = 1, IF(p.IsRupees = 1, p.Discount, r.Rate * p.Discount / 100), 0)), 0)) AS SIGNED) AS DiscountedAmount,
        p.IsRupees, COALESCE(r.PersonType, 0) AS PersonType, COALESCE(c.CurrencyImage, '') AS CurrencyImage
    FROM Package p
    LEFT JOIN (SELECT b.ID, b.PackageID, ROW_NUMBER() OVER (PARTITION BY b.PackageID ORDER BY b.Rate, b.ID) AS k
               FROM (SELECT r1.ID, r1.PackageID, r1.Rate, ROW_NUMBER() OVER (PARTITION BY r1.PackageID, r1.PackageRateTypeID, r1.PersonType
                         ORDER BY (COALESCE(r1.FromDate, CURDATE()) <= CURDATE()) DESC, r1.FromDate, r1.Rate) AS rn
                     FROM PackageRate r1 WHERE r1.IsActive = 1 AND (r1.ToDate IS NULL OR r1.ToDate >= CURDATE())) b
               WHERE b.rn = 1) best ON best.PackageID = p.ID AND best.k = 1
    LEFT JOIN PackageRate r ON r.ID = best.ID
    LEFT JOIN Currency c ON c.ID = r.CurrencyID
    WHERE p.IsActive = 1) q;

-- Attractions: sp_App_GetAttraction, sp_App_GetDestinationDetails, sp_App_PackageDetails, sp_Web_PackageDetails
CREATE TABLE IF NOT EXISTS Attraction (
    ID INT AUTO_INCREMENT PRIMARY KEY,
    DestinationID INT NULL,
    AttractionTypeID INT NULL,
    CityID INT NULL,
    Name VARCHAR(200) NOT NULL,
    Description TEXT NULL,
    Image VARCHAR(255) NULL,
    IsActive INT NOT NULL DEFAULT 1
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

CREATE TABLE IF NOT EXISTS AttractionImage (
    ID INT AUTO_INCREMENT PRIMARY KEY,
    AttractionID INT NULL,
    Title VARCHAR(100) NULL,
    Image VARCHAR(255) NULL,
    IsActive INT NOT NULL DEFAULT 1
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

-- Hotels: sp_Admin_HotelMaster, sp_Admin_HotelImageUpload; read by sp_App_GetHotel, sp_App_GetDestinationDetails, sp_App_PackageDetails, sp_Web_PackageDetails, sp_Admin_HotelBooking
CREATE TABLE IF NOT EXISTS Hotel (
    ID INT AUTO_INCREMENT PRIMARY KEY,
    Name VARCHAR(100) NOT NULL,
    PackageID INT NULL,
    DestinationID INT NULL,
    Description TEXT NULL,
    Address VARCHAR(1000) NULL,
    Landmark VARCHAR(1000) NULL,
    CountryID INT NULL,
    CityID INT NULL,
    ZipCode VARCHAR(100) NULL,
    MobileNo VARCHAR(100) NULL,
    Website VARCHAR(100) NULL,
    Landline VARCHAR(100) NULL,
    Email VARCHAR(100) NULL,
    Rating INT NOT NULL DEFAULT 0,
    Star INT NOT NULL DEFAULT 0,
    IsActive INT NOT NULL DEFAULT 1,
    CreatedDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

CREATE TABLE IF NOT EXISTS HotelImage (
    ID INT AUTO_INCREMENT PRIMARY KEY,
    HotelID INT NULL,
    Title VARCHAR(100) NULL,
    Image VARCHAR(255) NULL,
    IsMain INT NOT NULL DEFAULT 0,
    AltTag VARCHAR(1000) NULL,
    TitleTag VARCHAR(1000) NULL,
    IsActive INT NOT NULL DEFAULT 1
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

CREATE TABLE IF NOT EXISTS HotelFacility (
    ID INT AUTO_INCREMENT PRIMARY KEY,
    HotelID INT NULL,
    FacilityID INT NULL,
    IsActive INT NOT NULL DEFAULT 1
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

-- App customers: sp_App_Login, sp_App_RegisterUserVerificationCode, sp_App_ForgotPassowrd, sp_App_ChangePassword, sp_App_DossierPinCheck, sp_App_DossierPinRequest, sp_App_ProfileImageUpload, sp_App_Package, sp_Admin_UserRegistration, sp_Admin_WishlistView and every procedure returning UserName/ProfilePic
CREATE TABLE IF NOT EXISTS Users (
    ID INT AUTO_INCREMENT PRIMARY KEY,
    UserName VARCHAR(200) NULL,
    FirstName VARCHAR(100) NULL,
    LastName VARCHAR(100) NULL,
    Email VARCHAR(100) NULL,
    Password VARCHAR(500) NULL,
    MobileNo VARCHAR(100) NULL,
    Landline VARCHAR(100) NULL,
    DOB DATE NULL,
    Anniversary DATE NULL,
    Address1 VARCHAR(500) NULL,
    Address2 VARCHAR(500) NULL,
    CityName VARCHAR(100) NULL,
    Pincode VARCHAR(100) NULL,
    OfficeAddress1 VARCHAR(500) NULL,
    OfficeAddress2 VARCHAR(500) NULL,
    OfficeCity VARCHAR(100) NULL,
    OfficePincode VARCHAR(100) NULL,
    TypeofMeal VARCHAR(100) NULL,
    SeatPreference VARCHAR(100) NULL,
    MyInterest VARCHAR(500) NULL,
    Others VARCHAR(500) NULL,
    Alergy VARCHAR(500) NULL,
    ProfileImage VARCHAR(255) NULL,
    LoginType INT NOT NULL DEFAULT 0,
    UniqueKey VARCHAR(200) NULL,
    DeviceToken VARCHAR(1000) NULL,
    DeviceType VARCHAR(100) NULL,
    VerificationCode VARCHAR(20) NULL,
    IsVerified INT NOT NULL DEFAULT 0,
    DossierPin INT NULL,
    ShareContact INT NOT NULL DEFAULT 0,
    IsReferCode INT NOT NULL DEFAULT 0,
    WalletAmount DECIMAL(12,2) NOT NULL DEFAULT 0,
    IsActive INT NOT NULL DEFAULT 1,
    CreatedDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
    UNIQUE KEY UQ_Users_Email (Email)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

-- Staff / agents and their lookups: sp_Admin_EmployeeMaster, sp_Admin_ForgotPassowrd, sp_App_Inbox (AdminID), sp_Admin_DocumentCategory (AdminID)
CREATE TABLE IF NOT EXISTS Department (
    ID INT AUTO_INCREMENT PRIMARY KEY,
    DepartmentName VARCHAR(100) NOT NULL,
    IsActive INT NOT NULL DEFAULT 1
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

CREATE TABLE IF NOT EXISTS Designation (
    ID INT AUTO_INCREMENT PRIMARY KEY,
    DesignationName VARCHAR(100) NOT NULL,
    IsActive INT NOT NULL DEFAULT 1
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

CREATE TABLE IF NOT EXISTS Role (
    ID INT AUTO_INCREMENT PRIMARY KEY,
    RoleName VARCHAR(100) NOT NULL,
    IsActive INT NOT NULL DEFAULT 1
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

CREATE TABLE IF NOT EXISTS Employee (
    ID INT AUTO_INCREMENT PRIMARY KEY,
    FirstName VARCHAR(100) NULL,
    LastName VARCHAR(100) NULL,
    EmailID VARCHAR(100) NULL,
    Password VARCHAR(500) NULL,
    Address VARCHAR(1000) NULL,
    AlternateEmail VARCHAR(500) NULL,
    MobileNo VARCHAR(100) NULL,
    CityID INT NULL,
    Pincode VARCHAR(100) NULL,
    SecurityQue VARCHAR(1000) NULL,
    SecurityAns VARCHAR(1000) NULL,
    RoleID INT NULL,
    DepartmetID INT NULL,
    DesignationID INT NULL,
    DOB DATE NULL,
    JoiningDate DATE NULL,
    DateofReleaving DATE NULL,
    IsLeft INT NOT NULL DEFAULT 0,
    BloodGroup VARCHAR(100) NULL,
    IsMarried INT NOT NULL DEFAULT 0,
    AnnivrsaryDate DATE NULL,
    Image VARCHAR(255) NULL,
    IsActive INT NOT NULL DEFAULT 1,
    CreatedDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
    UNIQUE KEY UQ_Employee_EmailID (EmailID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

-- Wishlist and cashback: sp_App_WishlistInsertDelete, sp_Admin_WishlistView, sp_Admin_CashbackManagement and the `wishlist`/LikeCount columns of the catalogue procedures
CREATE TABLE IF NOT EXISTS Wishlist (
    ID INT AUTO_INCREMENT PRIMARY KEY,
    UserID INT NOT NULL,
    PackageID INT NOT NULL,
    IsPackage INT NOT NULL DEFAULT 1,
    CreatedDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
    UNIQUE KEY UQ_Wishlist_Item (UserID, PackageID, IsPackage)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

CREATE TABLE IF NOT EXISTS Cashback (
    ID INT AUTO_INCREMENT PRIMARY KEY,
    Name VARCHAR(100) NOT NULL,
    CashBackValueType INT NOT NULL DEFAULT 0,
    CashBackValue DECIMAL(12,2) NOT NULL DEFAULT 0,
    MaxCashBackValue DECIMAL(12,2) NOT NULL DEFAULT 0,
    ReDimDays INT NOT NULL DEFAULT 0,
    MinPackageAmount DECIMAL(12,2) NOT NULL DEFAULT 0,
    FromDate DATE NULL,
    ToDate DATE NULL,
    IsActive INT NOT NULL DEFAULT 1,
    CreatedDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

-- Quote requests / enquiries: sp_App_BookingHistory
CREATE TABLE IF NOT EXISTS QuoteRequest (
    ID INT AUTO_INCREMENT PRIMARY KEY,
    QuoteNo VARCHAR(100) NULL,
    UserID INT NULL,
    IsPackage INT NOT NULL DEFAULT 1,
    PackageID INT NULL,
    IsNewPackage INT NOT NULL DEFAULT 0,
    TourTypeID INT NULL,
    CategoryID INT NULL,
    LocationName VARCHAR(500) NULL,
    DepartureCity VARCHAR(100) NULL,
    DepartureDate DATE NULL,
    EndDate DATE NULL,
    Email VARCHAR(100) NULL,
    MobileNo VARCHAR(100) NULL,
    NoOfAdults INT NOT NULL DEFAULT 0,
    NoOfChildren INT NOT NULL DEFAULT 0,
    Infants INT NOT NULL DEFAULT 0,
    NoOfChildWithBed INT NOT NULL DEFAULT 0,
    HotelRating INT NOT NULL DEFAULT 0,
    IsFlight INT NOT NULL DEFAULT 0,
    IsLocal INT NOT NULL DEFAULT 0,
    Budget VARCHAR(100) NULL,
    AdditionDetails TEXT NULL,
    IsActive INT NOT NULL DEFAULT 1,
    CreatedDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

-- Tour bookings, travellers, payments, installments: sp_App_TourBooking, sp_App_BookingHistory, sp_App_PastBookingHistory, sp_App_Login / CheckVerificationCode (ongoing tour), sp_App_DossierPinCheck, sp_App_Payment, sp_Web_Dashboard
CREATE TABLE IF NOT EXISTS TourBooking (
    ID INT AUTO_INCREMENT PRIMARY KEY,
    BookingRefNo VARCHAR(100) NULL,
    UserID INT NULL,
    PackageID INT NULL,
    FromLocation VARCHAR(100) NULL,
    PickupLocation VARCHAR(100) NULL,
    DepartureDatetime DATETIME NULL,
    EndDate DATETIME NULL,
    Email VARCHAR(100) NULL,
    MobileNo VARCHAR(100) NULL,
    NoOfAdults INT NOT NULL DEFAULT 0,
    NoOfChildren INT NOT NULL DEFAULT 0,
    NoOfInfants INT NOT NULL DEFAULT 0,
    NoOfChildWithBed INT NOT NULL DEFAULT 0,
    NoofThreeSharing INT NOT NULL DEFAULT 0,
    NoofFourSharing INT NOT NULL DEFAULT 0,
    AdultRate DECIMAL(12,2) NOT NULL DEFAULT 0,
    ChildRate DECIMAL(12,2) NOT NULL DEFAULT 0,
    InfantRate DECIMAL(12,2) NOT NULL DEFAULT 0,
    ChildWithBedRate DECIMAL(12,2) NOT NULL DEFAULT 0,
    ThreeSharingRate DECIMAL(12,2) NOT NULL DEFAULT 0,
    FourSharingRate DECIMAL(12,2) NOT NULL DEFAULT 0,
    TotalAmount DECIMAL(12,2) NOT NULL DEFAULT 0,
    TourStatus VARCHAR(100) NULL,
    ItineraryFlag INT NOT NULL DEFAULT 0,
    IsCancelled INT NOT NULL DEFAULT 0,
    IsActive INT NOT NULL DEFAULT 1,
    BookingDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

CREATE TABLE IF NOT EXISTS TourBookingTraveller (
    ID INT AUTO_INCREMENT PRIMARY KEY,
    TourBookingID INT NULL,
    PersonName VARCHAR(200) NULL,
    Gender VARCHAR(20) NULL,
    DOB DATE NULL,
    PassportNo VARCHAR(100) NULL,
    PassportExpiryDate DATE NULL,
    RelationID INT NULL,
    IsChild INT NOT NULL DEFAULT 0,
    IsChildWithBed INT NOT NULL DEFAULT 0,
    IsActive INT NOT NULL DEFAULT 1
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

CREATE TABLE IF NOT EXISTS Payment (
    ID INT AUTO_INCREMENT PRIMARY KEY,
    TourBookingID INT NULL,
    UserID INT NULL,
    InstallmentID INT NULL,
    PaymentID VARCHAR(200) NULL,
    TransactionId VARCHAR(200) NULL,
    PaymentDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
    Amount DECIMAL(12,2) NOT NULL DEFAULT 0,
    Mode VARCHAR(100) NULL,
    PaymentStatus INT NOT NULL DEFAULT 0
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

CREATE TABLE IF NOT EXISTS Installment (
    ID INT AUTO_INCREMENT PRIMARY KEY,
    TourBookingID INT NULL,
    DueDate DATE NULL,
    DueAmount DECIMAL(12,2) NOT NULL DEFAULT 0,
    IsPaid INT NOT NULL DEFAULT 0,
    IsActive INT NOT NULL DEFAULT 1
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

-- Booking detail entries: sp_Admin_HotelBooking, sp_Admin_FlightBooking, sp_Admin_TrainBooking, sp_Admin_CarBooking, sp_Admin_GeneralBooking, sp_Admin_BookingImag_Upload, sp_Web_Dashboard
CREATE TABLE IF NOT EXISTS HotelBooking (
    ID INT AUTO_INCREMENT PRIMARY KEY,
    UserID INT NULL,
    BookingID INT NULL,
    HotelID INT NULL,
    HotelBookingNo VARCHAR(100) NULL,
    CheckInDate DATETIME NULL,
    CheckOutDate DATETIME NULL,
    Nights INT NOT NULL DEFAULT 0,
    RoomTypeID INT NULL,
    ExtraBeds INT NOT NULL DEFAULT 0,
    Note TEXT NULL,
    Image VARCHAR(255) NULL,
    IsActive INT NOT NULL DEFAULT 1,
    CreatedDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

CREATE TABLE IF NOT EXISTS FlightBooking (
    ID INT AUTO_INCREMENT PRIMARY KEY,
    UserID INT NULL,
    BookingID INT NULL,
    ClassID INT NULL,
    Airline VARCHAR(100) NULL,
    PNR VARCHAR(100) NULL,
    FlightNo VARCHAR(100) NULL,
    FromShortName VARCHAR(100) NULL,
    ToShortName VARCHAR(100) NULL,
    FromLocation VARCHAR(100) NULL,
    ToLocation VARCHAR(100) NULL,
    FlightDeptDatetime DATETIME NULL,
    FlightArrvDatetime DATETIME NULL,
    Terminal VARCHAR(100) NULL,
    DeptAirportName VARCHAR(100) NULL,
    ArravAirportName VARCHAR(100) NULL,
    DeptGateNo VARCHAR(100) NULL,
    ArrvGateNo VARCHAR(100) NULL,
    TicketNo VARCHAR(100) NULL,
    SeatNo VARCHAR(100) NULL,
    Remarks TEXT NULL,
    Image VARCHAR(255) NULL,
    IsActive INT NOT NULL DEFAULT 1,
    CreatedDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

CREATE TABLE IF NOT EXISTS TrainBooking (
    ID INT AUTO_INCREMENT PRIMARY KEY,
    UserID INT NULL,
    BookingID INT NULL,
    PNRNo VARCHAR(100) NULL,
    TrainNo VARCHAR(100) NULL,
    TrainName VARCHAR(100) NULL,
    DeptDatetime DATETIME NULL,
    ArrvDatetime DATETIME NULL,
    Class VARCHAR(100) NULL,
    FromShortCode VARCHAR(100) NULL,
    ToShortCode VARCHAR(100) NULL,
    FromLocation VARCHAR(100) NULL,
    ToLocation VARCHAR(100) NULL,
    SeatNo VARCHAR(100) NULL,
    StationName VARCHAR(100) NULL,
    ToStationName VARCHAR(100) NULL,
    Remarks VARCHAR(1000) NULL,
    Image VARCHAR(255) NULL,
    IsActive INT NOT NULL DEFAULT 1,
    CreatedDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

CREATE TABLE IF NOT EXISTS CarBooking (
    ID INT AUTO_INCREMENT PRIMARY KEY,
    UserID INT NULL,
    BookingID INT NULL,
    CarCompanyName VARCHAR(100) NULL,
    CarBookingRefNo VARCHAR(100) NULL,
    DriverName VARCHAR(100) NULL,
    DriverMobileNo VARCHAR(100) NULL,
    DriverLicenseNO VARCHAR(100) NULL,
    BookDatetime DATETIME NULL,
    CarNumber VARCHAR(100) NULL,
    CarTypeID INT NULL,
    FromLocation VARCHAR(100) NULL,
    ToLocation VARCHAR(100) NULL,
    PickupDate DATE NULL,
    PickupTime TIME NULL,
    DropDate DATE NULL,
    DropTime TIME NULL,
    Remarks VARCHAR(1000) NULL,
    Image VARCHAR(255) NULL,
    IsActive INT NOT NULL DEFAULT 1,
    CreatedDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

CREATE TABLE IF NOT EXISTS GeneralBooking (
    ID INT AUTO_INCREMENT PRIMARY KEY,
    UserID INT NULL,
    BookingID INT NULL,
    BookingTitle VARCHAR(100) NULL,
    BookingRefNo VARCHAR(100) NULL,
    BookingDatetime DATETIME NULL,
    FromLocation VARCHAR(100) NULL,
    ToLocation VARCHAR(100) NULL,
    Amount DECIMAL(12,2) NOT NULL DEFAULT 0,
    Remarks VARCHAR(1000) NULL,
    Image VARCHAR(255) NULL,
    IsActive INT NOT NULL DEFAULT 1,
    CreatedDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

-- Notification templates, queue, user notifications: sp_App_RegisterUserVerificationCode, sp_App_ForgotPassowrd, sp_Admin_ForgotPassowrd, sp_App_ChangePassword, sp_App_DossierPinRequest, sp_Get_NotifictionData, sp_Web_Dashboard
CREATE TABLE IF NOT EXISTS NotificationTemplate (
    ID INT AUTO_INCREMENT PRIMARY KEY,
    EventID INT NULL,
    EventName VARCHAR(100) NOT NULL,
    NotificationUserType INT NOT NULL DEFAULT 1,
    SubjectName VARCHAR(500) NULL,
    IsEmail INT NOT NULL DEFAULT 0,
    EmailText TEXT NULL,
    IsSMS INT NOT NULL DEFAULT 0,
    SMSText VARCHAR(1000) NULL,
    IsPushNotification INT NOT NULL DEFAULT 0,
    PushNotificationText VARCHAR(1000) NULL,
    IsActive INT NOT NULL DEFAULT 1,
    UNIQUE KEY UQ_NotificationTemplate_EventName (EventName)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

CREATE TABLE IF NOT EXISTS NotificationQueue (
    ID INT AUTO_INCREMENT PRIMARY KEY,
    Notification_type VARCHAR(20) NOT NULL,
    notify_To VARCHAR(1000) NULL,
    Subject VARCHAR(500) NULL,
    cc VARCHAR(500) NULL,
    bcc VARCHAR(500) NULL,
    message TEXT NULL,
    DeviceTypeID INT NULL,
    MessageType VARCHAR(100) NULL,
    UserID INT NULL,
    BookingID INT NULL,
    SendStatus VARCHAR(20) NOT NULL DEFAULT 'Pending',
    CreatedDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
    SentDate DATETIME NULL
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

CREATE TABLE IF NOT EXISTS UserNotification (
    ID INT AUTO_INCREMENT PRIMARY KEY,
    UserID INT NULL,
    BookingID INT NULL,
    PackageID INT NULL,
    NotificationType VARCHAR(100) NULL,
    NotificationTitle VARCHAR(500) NULL,
    Description TEXT NULL,
    IsRead INT NOT NULL DEFAULT 0,
    IsActive INT NOT NULL DEFAULT 1,
    NotificationDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

-- Inbox messages and attachments: sp_App_Inbox, sp_App_InboxImageUpload, sp_Web_Dashboard
CREATE TABLE IF NOT EXISTS InboxMessage (
    ID INT AUTO_INCREMENT PRIMARY KEY,
    UserID INT NULL,
    AdminID INT NULL,
    IsAdmin INT NOT NULL DEFAULT 0,
    KeyID INT NULL,
    UniqueKey VARCHAR(100) NULL,
    SubjectName VARCHAR(1000) NULL,
    MailText TEXT NULL,
    IsAttached INT NOT NULL DEFAULT 0,
    IsRead INT NOT NULL DEFAULT 0,
    TourBookingID INT NULL,
    IsActive INT NOT NULL DEFAULT 1,
    MessageDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

CREATE TABLE IF NOT EXISTS InboxAttachment (
    ID INT AUTO_INCREMENT PRIMARY KEY,
    InboxID INT NULL,
    Document VARCHAR(255) NULL,
    IsActive INT NOT NULL DEFAULT 1,
    CreatedDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

-- User documents: sp_App_DocumentImageUpload
CREATE TABLE IF NOT EXISTS UserDocument (
    ID INT AUTO_INCREMENT PRIMARY KEY,
    UserID INT NULL,
    TourBookingID INT NULL,
    DocumentCategoryID INT NULL,
    DocumentTitle VARCHAR(100) NULL,
    Description VARCHAR(1000) NULL,
    Image VARCHAR(255) NULL,
    IsUser INT NOT NULL DEFAULT 1,
    IsActive INT NOT NULL DEFAULT 1,
    CreatedDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

-- Reviews and testimonials: sp_App_GetReview, sp_Admin_Testimonial, sp_App_GetDestinationDetails, sp_App_PastBookingHistory, sp_App_BookingHistory, the Review/Rating columns of the package procedures
CREATE TABLE IF NOT EXISTS Review (
    ID INT AUTO_INCREMENT PRIMARY KEY,
    UserID INT NULL,
    DestinationID INT NULL,
    PackageID INT NULL,
    TourBookingID INT NULL,
    Type VARCHAR(100) NULL,
    ReviewTitle VARCHAR(500) NULL,
    Description TEXT NULL,
    Rating DECIMAL(3,1) NOT NULL DEFAULT 0,
    IsTestimonial INT NOT NULL DEFAULT 0,
    IsActive INT NOT NULL DEFAULT 1,
    CreatedDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

-- Website content: sp_Web_CMS, sp_Web_ContactUs, sp_Web_Blog, sp_Web_Offers, sp_Web_Inquiry, and META rows of sp_App_BookingHistory, sp_App_ChangePassword, sp_App_GetFAQ, sp_Web_Viewcountrywisepackages
CREATE TABLE IF NOT EXISTS WebMetaKeyword (
    ID INT AUTO_INCREMENT PRIMARY KEY,
    PageKey VARCHAR(100) NOT NULL,
    MetaTitle VARCHAR(500) NULL,
    MetaKeywords VARCHAR(1000) NULL,
    MetaDescription VARCHAR(1000) NULL,
    PageURL VARCHAR(500) NULL,
    IsActive INT NOT NULL DEFAULT 1
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

CREATE TABLE IF NOT EXISTS CMSPage (
    ID INT AUTO_INCREMENT PRIMARY KEY,
    PageName VARCHAR(100) NOT NULL,
    Description LONGTEXT NULL,
    MetaTitle VARCHAR(500) NULL,
    MetaKeywords VARCHAR(1000) NULL,
    MetaDescription VARCHAR(1000) NULL,
    AltTag VARCHAR(1000) NULL,
    TitleTag VARCHAR(1000) NULL,
    PageURL VARCHAR(500) NULL,
    Image VARCHAR(255) NULL,
    IsActive INT NOT NULL DEFAULT 1
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

CREATE TABLE IF NOT EXISTS Branch (
    ID INT AUTO_INCREMENT PRIMARY KEY,
    BranchName VARCHAR(200) NOT NULL,
    AreaName VARCHAR(200) NULL,
    CityID INT NULL,
    Address1 VARCHAR(500) NULL,
    Address2 VARCHAR(500) NULL,
    Pincode VARCHAR(100) NULL,
    MobileNo VARCHAR(100) NULL,
    Landline VARCHAR(100) NULL,
    Email VARCHAR(100) NULL,
    ContactPerson VARCHAR(200) NULL,
    IsLocal INT NOT NULL DEFAULT 0,
    IsFranchise INT NOT NULL DEFAULT 0,
    Image VARCHAR(255) NULL,
    IsActive INT NOT NULL DEFAULT 1
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

CREATE TABLE IF NOT EXISTS Blog (
    ID INT AUTO_INCREMENT PRIMARY KEY,
    Title VARCHAR(500) NOT NULL,
    BlogDate DATE NULL,
    ShortDescription TEXT NULL,
    LongDescription LONGTEXT NULL,
    ViewCount INT NOT NULL DEFAULT 0,
    MetaTitle VARCHAR(500) NULL,
    MetaDescription VARCHAR(1000) NULL,
    MetaKeywords VARCHAR(1000) NULL,
    UserImage VARCHAR(255) NULL,
    IsActive INT NOT NULL DEFAULT 1,
    CreatedDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

CREATE TABLE IF NOT EXISTS BlogImage (
    ID INT AUTO_INCREMENT PRIMARY KEY,
    BlogID INT NULL,
    Description VARCHAR(1000) NULL,
    AltTag VARCHAR(1000) NULL,
    TitleTag VARCHAR(1000) NULL,
    Image VARCHAR(255) NULL,
    IsActive INT NOT NULL DEFAULT 1
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

CREATE TABLE IF NOT EXISTS Offer (
    ID INT AUTO_INCREMENT PRIMARY KEY,
    Name VARCHAR(200) NOT NULL,
    FromDate DATE NULL,
    ToDate DATE NULL,
    Link VARCHAR(500) NULL,
    Image VARCHAR(255) NULL,
    IsActive INT NOT NULL DEFAULT 1
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

CREATE TABLE IF NOT EXISTS Inquiry (
    ID INT AUTO_INCREMENT PRIMARY KEY,
    Name VARCHAR(100) NOT NULL,
    Email VARCHAR(100) NULL,
    Phone VARCHAR(100) NULL,
    Message TEXT NULL,
    IsActive INT NOT NULL DEFAULT 1,
    CreatedDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;
