/*
 * Runs the app's catalogue listing operations end to end over data seeded through admin
 * operations, app operations, uploads and raw SQL. Each test calls one app operation and compares
 * fields of its JSON reply with what it seeded. The static helpers at the top create destinations,
 * packages, rates, users, reviews, attractions and master rows, and return the ids or names the
 * tests later pick out of the replies. Most seeded names come from Api.Unique, so a test can find
 * its own rows with Single even when the tables hold other tests' data. Expected figures follow
 * from the seeded values: a 10% discount turns a rate of 20000 into 18000. The last two tests walk
 * tables of operations to check the 400 answers for blank fields and the 404 answers for unknown
 * or inactive ids.
 */
using System;
using System.Globalization;
using System.Linq;
using Newtonsoft.Json.Linq;
using Xunit;
using static CyroVik.Tests.Api;

namespace CyroVik.Tests
{
    // Issue 8 (App catalogue): home lists, the destination page, attractions and the site pages, over data the admin panel and the app enter.
    public class CatalogueListTests
    {
        /// <summary>
        /// Each master helper inserts a row under a fresh name and hands Seed.Master both the
        /// insert body and that name. The string it returns serves as the row's id, as
        /// int.Parse(type) in the GetAllInternational test shows.
        /// </summary>
        static string NewTourType() { string n = Api.Unique("Type"); return Seed.Master("TourType", new { ID = "0", Name = n, Description = "", IsActive = 1, OperationType = "insert" }, n); }

        static string NewCategory() { string n = Api.Unique("Cat"); return Seed.Master("TourCategory", new { ID = "0", TourTypeID = "1", Name = n, Description = "", IsActive = 1, OperationType = "insert" }, n); }

        /// <summary>
        /// The prefix lets NewAttractions create two types with distinct names, one from "A" and
        /// one from "B".
        /// </summary>
        static string NewAttractionType(string prefix) { string n = Api.Unique(prefix); return Seed.Master("AttractionType", new { ID = "0", Name = n, Description = "", IsActive = 1, OperationType = "insert" }, n); }

        static string NewCountry() { string n = Api.Unique("Land"); return Seed.Master("Country", new { ID = "0", Name = n, ShortName = "L", IsActive = 1, OperationType = "insert" }, n); }

        /// <summary>
        /// TourCategory and CountryID are sent as strings. The GetAllTheme test passes a
        /// comma-separated category list through category. The new destination's id is read from
        /// the AutoID field of the reply.
        /// </summary>
        static int NewDestination(string tourType = "0", string category = "", string countries = "0")
        {
            return (int)Ok(Admin("Destination", new { ID = "0", TourTypeID = tourType, TourCategory = category, CountryID = countries, DestinationName = Api.Unique("Dest"), BestTimeToVisit = "Winter", Description = "", HotelID = "0", Document = "Passport", IsCustomize = "0", IsActive = "1", OperationType = "insert" }))["AutoID"];
        }

        // The destination's main picture, as the admin uploads it; answers its URL.
        static string NewPhoto(int destination, string title)
        {
            // The path segments are 0 as the image id, the destination, the title, a flag of 1 and
            // Insert. The 1 makes this picture the main one, so GetDestinationDetails reports
            // IsMain 1 for it. The answer is the stored ImageName, which the tests compare with
            // the image URLs in replies.
            return (string)Ok(Api.Upload("AdminPanel", "DestinationImage/0/" + destination + "/" + title + "/1/Insert", Api.Png))["data"][0]["ImageName"];
        }

        // A package with a 10% discount and, when rate > 0, a rate running from today for 200 days.
        static int NewPackage(int destination, int rate, int group = 0, string fixedDates = "")
        {
            // IsFixedDate follows fixedDates: an empty string gives 0, and any date gives 1 and is
            // sent as FixedDate. The group argument becomes IsGroupPackage, and
            // Viewcountrywisepackages separates packages by that flag. Every package gets a 10%
            // discount, which is why a 20000 rate shows as 18000.
            int id = (int)Ok(Admin("Package", new { ID = "0", DestinationID = destination, PackageName = Api.Unique("Pkg"), Day = 3, Night = 2, Description = "Three days", Notes = "", IsDiscount = "1", Discount = "10", IsRupees = 0, FacilityID = "", UserID = 0, IsCustomize = 0, IsFixedDate = fixedDates == "" ? 0 : 1, IsGroupPackage = group, MinAmountPaid = 0, FixedDate = fixedDates, OperationType = "insert", IsActive = 1 }))["AutoID"];
            // A rate of 0 creates no PackageRate row. The review, support, attraction and
            // group-package tests use such packages.
            if (rate > 0) AddRate(id, rate);
            return id;
        }

        static void AddRate(int package, int rate)
        {
            // The window runs from today to 200 days on, so it covers the moment every test calls
            // the app. The child and infant rates are zero.
            Ok(Admin("PackageRate", new { ID = "0", PackageID = package, CurrencyID = 1, PersonType = 1, Rate = rate, FromDate = DateTime.Today.ToString("yyyy-MM-dd"), ToDate = DateTime.Today.AddDays(200).ToString("yyyy-MM-dd"), Childrate_bed = 0, Childrate = 0, Infant = 0, OperationType = "insert", IsActive = 1 }));
        }

        static string NewUser()
        {
            // The mobile number is a 9 followed by nine random digits, so successive registrations
            // seldom share one.
            var reply = Ok(App("RegisterUser", new { UserName = Api.Unique("Ann"), Email = Api.Unique("u") + "@test.com", Password = "pw", MobileNo = "9" + new Random().Next(100000000, 999999999), DeviceToken = "t", DeviceType = 1 }));
            return (string)reply["data"][0]["ID"];
        }

        // A user's review, or one of a destination: the Review operation enters neither.
        static void NewReview(string user, int? destination, int? package, int rating, string title)
        {
            // Reviews are inserted with raw SQL, and the Description is always 'Lovely'. Pass null
            // for whichever of destination or package the review does not concern; a null reaches
            // the column as a parameter.
            Api.Sql("INSERT INTO Review (UserID, DestinationID, PackageID, ReviewTitle, Description, Rating) VALUES (@p0, @p1, @p2, @p3, 'Lovely', @p4)", user, destination, package, title, rating);
        }

        // A review of a package, as the app writes it.
        static void PackageReview(int package, string rating, string title)
        {
            // Only PackageID ties this review to anything: no UserID is sent. The rating travels
            // as a string.
            Ok(App("Review", new { OprationType = "Insert", ReviewID = "0", ReviewTitle = title, Description = "Lovely", Rating = rating, PackageID = package.ToString() }));
        }

        [Fact]
        public void GetAllCategoryListsTheCategoryWithItsPicture()
        {
            string category = NewCategory();
            // The upload answers the stored picture's imagePath. GetAllCategory must return that
            // same path as the category's Image.
            string url = (string)Ok(Api.Upload("AdminPanel", "TourCategoryImageUpload/" + category + "/Upload", Api.Png))["imagePath"];
            var row = Ok(App("GetAllCategory", "{}"))["data"].Single(c => (string)c["ID"] == category);
            Assert.Equal(url, (string)row["Image"]);
        }

        [Fact]
        public void GetAllInternationalListsTheDestinationsOfTheTourTypeWithTheCheapestPackage()
        {
            string type = NewTourType(), user = NewUser();
            int destination = NewDestination(type);
            string photo = NewPhoto(destination, "Beach");
            NewPackage(destination, 30000);
            NewPackage(destination, 20000);
            // A cheaper package, at 1000, belongs to a destination of another tour type. Single at
            // the next step fails if that destination leaks into this type's list.
            NewPackage(NewDestination(NewTourType()), 1000);
            // The wish is made on the destination itself, with the flag "0" that these tests use
            // for destinations; package wishes pass "1".
            Seed.Wish(user, destination, "0");
            var reply = Ok(App("GetAllInternational", new { UserID = int.Parse(user), TourTypeID = int.Parse(type) }));
            var row = reply["data"].Single();
            // The expected row reads as follows. Count is 2 for the destination's two packages.
            // Rate is 18000, the cheaper 20000 less 10%. OriginalRate is 20000, and
            // DiscountedAmount is 2000. wishlist is 1 from the wish above. image is the main
            // photo.
            Assert.Equal(destination + "/2/18000/20000/2000/1/" + photo, row["ID"] + "/" + row["Count"] + "/" + row["Rate"] + "/" + row["OriginalRate"] + "/" + row["DiscountedAmount"] + "/" + row["wishlist"] + "/" + row["image"]);
            // A registered user gives IsUser 1, and the currency list holds exactly one entry.
            Assert.Equal("1/Indian Rupee", reply["IsUser"] + "/" + reply["CurrencyImage"].Single()["Name"]);
            // A UserID with no account gives IsUser 0. This reply is read without Ok, and only
            // that flag is checked.
            Assert.Equal("0", (string)App("GetAllInternational", new { UserID = 999999, TourTypeID = int.Parse(type) })["IsUser"]);
        }

        [Fact]
        public void GetAllThemeListsTheDestinationsOfTheCategory()
        {
            string category = NewCategory();
            // The category sits after another id in a comma-separated list, so the lookup has to
            // find it as one item among several.
            int destination = NewDestination(category: "999998," + category);
            // This list is the single value "99999" followed by the category's digits: category 42
            // gives "9999942". It contains the id's digits but not the id as an item, so it must
            // not match.
            NewDestination(category: "99999" + category);
            NewPackage(destination, 5000);
            var row = Ok(App("GetAllTheme", new { UserID = 0, CategoryID = int.Parse(category) }))["data"].Single();
            // 4500 is 5000 less 10%. UserID 0 gives wishlist 0.
            Assert.Equal(destination + "/4500/0", row["ID"] + "/" + row["Rate"] + "/" + row["wishlist"]);
        }

        [Fact]
        public void GetPackageListShowsEachPackageOnceAtItsLowestRateWithLikesAndRating()
        {
            string user = NewUser();
            int destination = NewDestination();
            // cheap starts at 30000 and then gets a second rate of 10000, so its lowest rate is
            // 10000, below dear's 40000.
            int dear = NewPackage(destination, 40000), cheap = NewPackage(destination, 30000);
            AddRate(cheap, 10000);
            Seed.Wish(user, cheap, "1");
            PackageReview(cheap, "4", "Good");
            var rows = Ok(App("GetPackageList", new { DestinationID = destination.ToString() }))["data"];
            // Each package appears once even though cheap has two rates, and the list is in the
            // order cheap, then dear.
            Assert.Equal(cheap + "," + dear, string.Join(",", rows.Select(r => (string)r["ID"])));
            // 9000 is the lowest rate of 10000 less 10%. LikeCount is 1 from the wish, and Rating
            // is 4.0 from the single package review.
            Assert.Equal("9000/10000/1/4.0", rows[0]["Rate"] + "/" + rows[0]["OriginalRate"] + "/" + rows[0]["LikeCount"] + "/" + rows[0]["Rating"]);
        }

        [Fact]
        public void GetDestinationDetailsShowsThePageWithEveryList()
        {
            string user = NewUser(), type = NewAttractionType("Fort");
            int destination = NewDestination();
            string photo = NewPhoto(destination, "Bay");
            int package = NewPackage(destination, 20000);
            Seed.Wish(user, package, "1");
            string hotel = Api.Unique("Hotel");
            // The hotel is tied to the destination by DestinationID. Its Address comes back as
            // Location in HotelList.
            Ok(Admin("Hotel", new { ID = "0", Name = hotel, PackageID = "0", DestinationID = destination.ToString(), Description = "", Address = "Beach Road", Landmark = "", CountryID = "0", CityID = "0", Zipcode = "", MobileNo = "", Website = "h.test", Landline = "", Email = "", Rating = "4", Star = "5", FacilityType = "", IsActive = "1", OperationType = "insert" }));
            // SqlId is called only for the insert here. The attraction uses the type created at
            // the top of the test.
            SqlId("INSERT INTO Attraction (DestinationID, AttractionTypeID, Name) VALUES (@p0, @p1, 'Aguada')", destination, type);
            string profile = (string)Ok(Api.Upload("App", "ProfileImageUpload/" + user, Api.Png))["imagePath"];
            // The same user writes one review of the destination and one of its package, so
            // ReviewList must hold both.
            NewReview(user, destination, null, 5, "Sunny");
            NewReview(user, null, package, 3, "Rainy");
            string way = NewWayToReach(destination);

            var page = Ok(App("GetDestinationDetails", new { UserID = user, DestinationID = destination.ToString() }))["data"].Single();
            var d = page["DestinationDetails"].Single();
            // Review 4.0 is the mean of the ratings 5 and 3. Rate 18000 is the package's 20000
            // less 10%.
            Assert.Equal("Winter/4.0/18000/Passport/" + photo, d["BestTimeToVisit"] + "/" + d["Review"] + "/" + d["Rate"] + "/" + d["DestinationDocument"] + "/" + d["image"]);
            Assert.Equal("Bay/1", page["DestinationPhotos"].Single()["Title"] + "/" + page["DestinationPhotos"].Single()["IsMain"]);
            Assert.Equal(package + "/1/" + photo, page["PackageDetails"].Single()["ID"] + "/" + page["PackageDetails"].Single()["wishlist"] + "/" + page["PackageDetails"].Single()["Image"]);
            Assert.Equal(hotel + "/Beach Road", page["HotelList"].Single()["Name"] + "/" + page["HotelList"].Single()["Location"]);
            Assert.Equal("Aguada/" + type, page["AttractionList"].Single()["Name"] + "/" + page["AttractionList"].Single()["AttractionTypeID"]);
            Assert.Equal("Rainy,Sunny", string.Join(",", page["ReviewList"].Select(r => (string)r["ReviewTitle"]).OrderBy(t => t)));
            // The ProfilePic URL is downloaded and its first byte compared, so the link has to
            // lead to a stored file and not merely look right.
            Assert.Equal(0xFF, Api.Download((string)page["ReviewList"][0]["ProfilePic"])[0]);
            // Both reviews come from the same user, so whichever one sorts first carries the
            // uploaded profile picture.
            Assert.Equal(profile, (string)page["ReviewList"][0]["ProfilePic"]);
            Assert.Equal(way + "/Dabolim/29", page["WayToReach"].Single()["Name"] + "/" + page["WayToReach"].Single()["Stations"] + "/" + page["WayToReach"].Single()["Kilometer"]);
        }

        /// <summary>
        /// Answers the way's name rather than its id. The id from Seed.Master is used only as
        /// WayToReachID. Kilometer is sent as the string "29" and Distance as the number 29.
        /// </summary>
        static string NewWayToReach(int destination)
        {
            string name = Api.Unique("Air");
            string way = Seed.Master("WayToReach", new { ID = "0", Name = name, IsActive = 1, OperationType = "insert" }, name);
            Ok(Admin("DestinationWayToReach", new { ID = "0", DestinationID = destination, WayToReachID = int.Parse(way), Stations = "Dabolim", Kilometer = "29", Details = "", Distance = 29, OperationType = "insert", IsActive = 1 }));
            return name;
        }

        [Fact]
        public void GetwaytoReachListsTheWaysOfTheDestination()
        {
            int destination = NewDestination();
            string way = NewWayToReach(destination);
            var row = Ok(App("GetwaytoReach", new { DestinationID = destination.ToString() }))["data"].Single();
            Assert.Equal(way + "/Dabolim/29", row["Name"] + "/" + row["Stations"] + "/" + row["Kilometer"]);
        }

        [Fact]
        public void GetReviewListShowsTheReviewsOfTheDestinationAndItsPackages()
        {
            string user = NewUser();
            int destination = NewDestination(), package = NewPackage(destination, 0);
            // A package review counts toward its destination's list.
            NewReview(user, null, package, 2, "Crowded");
            // A destination review of another destination must stay out, which Single enforces.
            NewReview(user, NewDestination(), null, 5, "Elsewhere");
            var row = Ok(App("GetReviewList", new { DestinationID = destination.ToString() }))["data"].Single();
            // Date is today in yyyy-MM-dd form. ProfilePic is empty because this user uploaded
            // none, so the expected string ends in "/".
            Assert.Equal(user + "/Crowded/2.0/" + DateTime.Today.ToString("yyyy-MM-dd") + "/", row["UserID"] + "/" + row["ReviewTitle"] + "/" + row["Rating"] + "/" + row["Date"] + "/" + row["ProfilePic"]);
        }

        [Fact]
        public void ReviewsWrittenOfTheDestinationsPackagesShowOnItsPage()
        {
            int destination = NewDestination(), first = NewPackage(destination, 0), second = NewPackage(destination, 0);
            PackageReview(first, "4", "Calm");
            PackageReview(second, "5", "Bright");
            var list = Ok(App("GetReviewList", new { DestinationID = destination.ToString() }))["data"];
            Assert.Equal("Bright,Calm", string.Join(",", list.Select(r => (string)r["ReviewTitle"]).OrderBy(t => t)));
            var page = Ok(App("GetDestinationDetails", new { UserID = "0", DestinationID = destination.ToString() }))["data"].Single();
            // 4.5 is the mean of the two package ratings, 4 and 5. The destination itself has no
            // review.
            Assert.Equal("4.5", (string)page["DestinationDetails"].Single()["Review"]);
            Assert.Equal("Bright,Calm", string.Join(",", page["ReviewList"].Select(r => (string)r["ReviewTitle"]).OrderBy(t => t)));
        }

        [Fact]
        public void GetSupportListsThePackagesContactsThenTheDestinations()
        {
            int destination = NewDestination(), package = NewPackage(destination, 0), other = NewPackage(destination, 0);
            // Desk has PackageID 0, which makes it destination-wide, while Guide is tied to one
            // package. The body field is spelled Remakrs, and its value comes back as Remarks.
            foreach (var s in new[] { new { Name = "Desk", Package = 0 }, new { Name = "Guide", Package = package } })
                Ok(Admin("DestinationSupport", new { ID = "0", DestinationID = destination, SupportName = s.Name, MobileNo = "9876", EmailID = "s@x.test", CityID = 0, PackageID = s.Package, Remakrs = "24x7", OperationType = "insert", IsActive = 1 }));
            var rows = Ok(App("GetSupport", new { PackageID = package.ToString() }))["data"];
            // The contacts tied to the asked package come first, then the destination-wide ones.
            Assert.Equal("Guide,Desk", string.Join(",", rows.Select(r => (string)r["Title"])));
            Assert.Equal("Desk/24x7", rows[1]["Title"] + "/" + rows[1]["Remarks"]);
            // Another package of the same destination sees only the destination-wide contact.
            Assert.Equal("Desk", (string)Ok(App("GetSupport", new { PackageID = other.ToString() }))["data"].Single()["Title"]);
        }

        // Two attractions of two types at one destination, one with two pictures.
        static int[] NewAttractions(out int destination)
        {
            destination = NewDestination();
            int fort = int.Parse(NewAttractionType("A")), temple = int.Parse(NewAttractionType("B"));
            // SqlId answers the new row's id, which is used as the attraction id. Only Aguada gets
            // an Image and the two AttractionImage rows; Mangueshi has neither.
            int a = SqlId("INSERT INTO Attraction (DestinationID, AttractionTypeID, Name, Image) VALUES (@p0, @p1, 'Aguada', 'a.jpg')", destination, fort);
            SqlId("INSERT INTO Attraction (DestinationID, AttractionTypeID, Name) VALUES (@p0, @p1, 'Mangueshi')", destination, temple);
            Api.Sql("INSERT INTO AttractionImage (AttractionID, Title, Image) VALUES (@p0, 'Wall', 'w.jpg'), (@p0, 'Gate', 'g.jpg')", a);
            // Callers index this array: [0] is the Aguada attraction, [1] its type and [2] the
            // other type.
            return new[] { a, fort, temple };
        }

        [Fact]
        public void GetAttractionNameListsTheTypesAtTheDestinationOrThePackagesDestination()
        {
            int destination;
            int[] ids = NewAttractions(out destination);
            int package = NewPackage(destination, 0);
            // The same type list must come back in two cases. One asks by destination id with
            // IsPackage 0. The other asks with IsPackage 1, where the DestinationID field carries
            // the package's id.
            foreach (var body in new[] { new { DestinationID = destination.ToString(), IsPackage = "0" }, new { DestinationID = package.ToString(), IsPackage = "1" } })
                Assert.Equal(ids[1] + "," + ids[2], string.Join(",", Ok(App("GetAttractionName", body))["data"].Select(r => (string)r["AttractionTypeID"])));
        }

        [Fact]
        public void GetAttractionImagesListsThePicturesOfTheAttraction()
        {
            int destination;
            int a = NewAttractions(out destination)[0];
            var rows = Ok(App("GetAttractionImages", new { AttractionID = a.ToString() }))["data"];
            // The pictures come in insert order, Wall before Gate. Each Image is the stored file
            // name placed under the attraction upload URL.
            Assert.Equal("Wall,Gate", string.Join(",", rows.Select(r => (string)r["Title"])));
            Assert.Equal(a + "/" + "http://127.0.0.1:8080/Uploads/Attraction/w.jpg", rows[0]["AttractionID"] + "/" + rows[0]["Image"]);
        }

        [Fact]
        public void AttractionListFiltersByType()
        {
            int destination;
            int[] ids = NewAttractions(out destination);
            // An empty TypeID applies no filter, so both attractions come back.
            Assert.Equal(2, Ok(App("AttractionList", new { DestinationID = destination.ToString(), TypeID = "", IsPackage = "0" }))["data"].Count());
            // Filtering on the fort type leaves only Aguada, with its Image turned into a full
            // URL.
            var row = Ok(App("AttractionList", new { DestinationID = destination.ToString(), TypeID = ids[1].ToString(), IsPackage = "0" }))["data"].Single();
            Assert.Equal(ids[0] + "/Aguada/" + ids[1] + "/http://127.0.0.1:8080/Uploads/Attraction/a.jpg", row["AttractionID"] + "/" + row["Name"] + "/" + row["AttractionTypeID"] + "/" + row["Image"]);
        }

        [Fact]
        public void ViewcountrywisepackagesGroupsPackagesByCountryAndMonth()
        {
            string country = NewCountry(), user = NewUser();
            // a country whose ID holds the first one's (no operation sets an ID): its packages must not show under the first
            string lookalike = Api.Sql("INSERT INTO Country (ID, CountryName) VALUES (@p0 * 10 + 7, @p1); SELECT @p0 * 10 + 7", int.Parse(country), Api.Unique("Land")).Rows[0][0].ToString();
            int destination = NewDestination(countries: country);
            int individual = NewPackage(destination, 20000);
            Seed.Wish(user, individual, "1");
            // The group package has no rate and a fixed departure two months on. It is expected
            // under that month.
            DateTime departure = DateTime.Today.AddMonths(2);
            int group = NewPackage(destination, 0, 1, departure.ToString("yyyy-MM-dd"));
            // A 9000 package at the lookalike country must be listed under that country only.
            NewPackage(NewDestination(countries: lookalike), 9000);

            var reply = Ok(App("Viewcountrywisepackages", new { UserID = user, Isindividual = "1" }));
            var mine = reply["data"].Single(c => (string)c["CountryID"] == country);
            var month = mine["MonthYear"].Single();
            // The individual package's month is the current one, named in the invariant culture as
            // month and year.
            Assert.Equal(DateTime.Today.ToString("MMMM yyyy", CultureInfo.InvariantCulture), (string)month["Date"]);
            var p = month["PackageDetails"].Single();
            // 18000 is 20000 less 10%, and it also appears as the rate of the Standard rate type.
            // wishlist is 1 from the package wish.
            Assert.Equal(individual + "/18000/1/Standard/18000", p["ID"] + "/" + p["Rate"] + "/" + p["wishlist"] + "/" + p["PackageRateType"].Single()["RateTypeName"] + "/" + p["PackageRateType"].Single()["Rate"]);
            // The lookalike country lists exactly one package, its own.
            Assert.Single(reply["data"].Single(c => (string)c["CountryID"] == lookalike)["MonthYear"].Single()["PackageDetails"]);

            // With Isindividual 0 the reply lists group packages, keyed by their departure month.
            var groups = Ok(App("Viewcountrywisepackages", new { UserID = "0", Isindividual = "0" }))["data"].Single(c => (string)c["CountryID"] == country)["MonthYear"].Single();
            Assert.Equal(departure.ToString("MMMM yyyy", CultureInfo.InvariantCulture) + "/" + group, groups["Date"] + "/" + groups["PackageDetails"].Single()["ID"]);
            // Any Isindividual value other than 0 or 1 answers status 201.
            Assert.Equal(201, (int)App("Viewcountrywisepackages", new { UserID = "0", Isindividual = "x" })["status"]);
        }

        [Fact]
        public void CMSPageShowsThePageAndItsBanner()
        {
            string page = Api.Unique("About");
            // The CMS page is inserted with raw SQL. Its Image comes back as a URL under the CMS
            // upload folder.
            Api.Sql("INSERT INTO CMSPage (PageName, Description, MetaTitle, PageURL, Image) VALUES (@p0, 'We travel', 'About us', 'about-us', 'c.jpg')", page);
            // The banner's title and key both carry the page name. The reply's BannerImage must be
            // this banner's uploaded picture.
            var banner = Ok(Admin("Banners", new { ID = "0", BannerID = "0", BannerTitle = page, BannerKey = page, FromDate = DateTime.Today.ToString("yyyy-MM-dd"), ToDate = "2099-01-01", IsPackage = "0", BannerFor = "1", IsActive = "1", OperationType = "insert" }));
            // Banners answers a list of banners, so the new one is found by its unique title.
            string id = (string)banner["data"].Single(b => (string)b["BannerTitle"] == page)["ID"];
            string url = (string)Ok(Api.Upload("AdminPanel", "BannersImageUpload/" + id + "/Upload", Api.Png))["imagePath"];
            var reply = Ok(App("CMSPage", new { PageName = page }));
            var row = reply["data"].Single();
            Assert.Equal("We travel/About us/http://127.0.0.1:8080/Uploads/CMS/c.jpg/" + url, row["Description"] + "/" + row["MetaTitle"] + "/" + row["Image"] + "/" + reply["BannerImage"]);
        }

        static string NewBranch(int isLocal, int isFranchise)
        {
            string name = Api.Unique("Branch");
            Api.Sql("INSERT INTO Branch (BranchName, IsLocal, IsFranchise, Image) VALUES (@p0, @p1, @p2, 'b.jpg')", name, isLocal, isFranchise);
            return name;
        }

        [Fact]
        public void ContactUsSplitsLocalAndOtherBranches()
        {
            // One branch is local and not a franchise; the other is a franchise that is not local.
            string local = NewBranch(1, 0), other = NewBranch(0, 1);
            var data = Ok(App("ContactUs", new { PageName = "ContactUs" }))["data"].Single();
            Assert.Equal("http://127.0.0.1:8080/Uploads/ContactUs/b.jpg", (string)data["Local"].Single(b => (string)b["BranchName"] == local)["Image"]);
            Assert.Contains(data["OtherBranch"], b => (string)b["BranchName"] == other);
            // The non-local branch goes to OtherBranch and never into Local.
            Assert.DoesNotContain(data["Local"], b => (string)b["BranchName"] == other);
        }

        [Fact]
        public void FranchiseListsOnlyTheFranchiseBranches()
        {
            // Both branches are local and differ only in IsFranchise, so the list has to filter on
            // that flag.
            string franchise = NewBranch(1, 1), plain = NewBranch(1, 0);
            var rows = Ok(App("Franchise", new { PageName = "Franchise" }))["data"];
            Assert.Equal("1", (string)rows.Single(b => (string)b["BranchName"] == franchise)["IsFranchise"]);
            Assert.DoesNotContain(rows, b => (string)b["BranchName"] == plain);
        }

        [Fact]
        public void RequiredFieldsLeftEmptyAnswer400()
        {
            // Each case blanks one required field and expects status 400 with that operation's
            // message.
            var cases = new (string Operation, object Body, string Message)[]
            {
                ("GetDestinationDetails", new { UserID = "1", DestinationID = "" }, "Destination ID is required."),
                ("GetPackageList", new { DestinationID = "" }, "Destination ID is required."),
                ("GetwaytoReach", new { DestinationID = "" }, "Destination ID is required."),
                ("GetReviewList", new { DestinationID = "" }, "Destination ID is required."),
                ("GetSupport", new { PackageID = "" }, "Package ID is required."),
                ("GetAttractionName", new { DestinationID = "", IsPackage = "0" }, "Destination ID is required."),
                ("GetAttractionImages", new { AttractionID = "" }, "Attraction ID is required."),
                ("AttractionList", new { DestinationID = "", TypeID = "", IsPackage = "0" }, "Destination ID is required."),
                ("Viewcountrywisepackages", new { UserID = "", Isindividual = "1" }, "User ID is required."),
                ("CMSPage", new { PageName = "" }, "PageName is required."),
                ("ContactUs", new { PageName = "" }, "PageName is required."),
                ("Franchise", new { PageName = "" }, "PageName is required."),
            };
            foreach (var c in cases)
            {
                var reply = App(c.Operation, c.Body);
                // The operation name is prefixed on both sides, so a failing case names itself in
                // the assertion output.
                Assert.Equal(c.Operation + " 400 " + c.Message, c.Operation + " " + reply["status"] + " " + reply["message"]);
            }
        }

        [Fact]
        public void UnknownOrInactiveIdsAreNotFound()
        {
            int destination = NewDestination();
            // Updating the same ID with IsActive 0 deactivates the destination. The first case
            // below then expects 404 for it, even though the row exists.
            Ok(Admin("Destination", new { ID = destination.ToString(), TourTypeID = "0", TourCategory = "", CountryID = "0", DestinationName = Api.Unique("Gone"), BestTimeToVisit = "", Description = "", HotelID = "0", Document = "", IsCustomize = "0", IsActive = "0", OperationType = "update" }));
            // The remaining cases use an id of 999999 or a page name from Api.Unique that no row
            // was given.
            var cases = new (string Operation, object Body)[]
            {
                ("GetDestinationDetails", new { UserID = "0", DestinationID = destination.ToString() }),
                ("GetDestinationDetails", new { UserID = "0", DestinationID = "999999" }),
                ("GetPackageList", new { DestinationID = "999999" }),
                ("GetwaytoReach", new { DestinationID = "999999" }),
                ("GetReviewList", new { DestinationID = "999999" }),
                ("GetSupport", new { PackageID = "999999" }),
                ("GetAttractionName", new { DestinationID = "999999", IsPackage = "1" }),
                ("GetAttractionImages", new { AttractionID = "999999" }),
                ("AttractionList", new { DestinationID = "999999", TypeID = "", IsPackage = "0" }),
                ("GetAllTheme", new { UserID = 0, CategoryID = 999999 }),
                ("GetAllInternational", new { UserID = 0, TourTypeID = 999999 }),
                ("CMSPage", new { PageName = Api.Unique("NoPage") }),
            };
            foreach (var c in cases)
            {
                var reply = App(c.Operation, c.Body);
                Assert.Equal(c.Operation + " 404 No data found", c.Operation + " " + reply["status"] + " " + reply["message"]);
            }
        }
    }
}
