/*
 * Drives the admin panel's destination, package, hotel and itinerary operations end to end, then
 * reads the website's package page, WebPackageDetails, to check that what the admin entered comes
 * back assembled. The private builders each make a destination, package, destination image,
 * inclusion or FAQ and return its new ID. That ID comes from AutoID for destinations, packages and
 * inclusions, and from the first data row for images and FAQs. Tests chain the builders, because a
 * package needs a destination and links images, inclusions and FAQs that belong to that same
 * destination. Master rows come from Seed, while Admin, Api.Upload and Api.PostRaw carry the
 * requests.
 */
using System;
using System.Linq;
using System.Text;
using Newtonsoft.Json.Linq;
using Xunit;
using static CyroVik.Tests.Api;

namespace CyroVik.Tests
{
    // Issue 6: destinations, packages and hotels as the admin panel enters them, and the website's package page.
    public class PackageContentTests
    {
        static object DestinationBody(string id, string name, string op, string tourType = "0")
        {
            // TourCategory and CountryID are fixed at 999997 rather than looked up, and the
            // listing test expects TourCategory back as that same raw value; tourType is 0 unless
            // a test seeds one.
            return new { ID = id, TourTypeID = tourType, TourCategory = "999997", CountryID = "999997", DestinationName = name, BestTimeToVisit = "Winter", Description = "Sea and sand", HotelID = "0", Document = "", IsCustomize = "0", IsActive = "1", OperationType = op };
        }

        /// <summary>
        /// Inserts a destination with a fresh name and returns the AutoID field of the reply.
        /// </summary>
        static int NewDestination() { return (int)Ok(Admin("Destination", DestinationBody("0", Api.Unique("Dest"), "insert")))["AutoID"]; }

        static object PackageBody(string id, int destinationId, string name, string op, string facilities = "", string fixedDates = "")
        {
            // IsFixedDate becomes 1 only when fixed dates are given as a comma-separated string.
            // The discount of 10 with IsDiscount 1 and IsRupees 0 is what turns a rate of 20000
            // into 18000 on the website page.
            return new { ID = id, DestinationID = destinationId, PackageName = name, Day = 3, Night = 2, Description = "Three days", Notes = "", IsDiscount = "1", Discount = "10", IsRupees = 0, FacilityID = facilities, UserID = 0, IsCustomize = 0, IsFixedDate = fixedDates == "" ? 0 : 1, IsGroupPackage = 0, MinAmountPaid = 5000, FixedDate = fixedDates, OperationType = op, IsActive = 1 };
        }

        static int NewPackage(int destinationId, string facilities = "", string fixedDates = "")
        {
            return (int)Ok(Admin("Package", PackageBody("0", destinationId, Api.Unique("Pkg"), "insert", facilities, fixedDates)))["AutoID"];
        }

        static int NewDestinationImage(int destinationId, string title)
        {
            // The route carries row ID 0, the destination, the title and a 1 flag before Insert;
            // the title goes into the path unescaped, so tests pass single words.
            var reply = Ok(Api.Upload("AdminPanel", "DestinationImage/0/" + destinationId + "/" + title + "/1/Insert", Api.Png));
            // The new image's ID is read from the first data row, not from an AutoID field.
            return (int)reply["data"][0]["ID"];
        }

        static int NewInclusion(int destinationId, int type, string name)
        {
            // Type 1 is an inclusion and 2 an exclusion, since the update test reads TypeName
            // Exclusion back for 2.
            return (int)Ok(Admin("DestinationInclusion", new { ID = "0", DestinationID = destinationId, Type = type, Name = name, OperationType = "insert", IsActive = 1 }))["AutoID"];
        }

        static int NewFAQ(int destinationId, string question)
        {
            // Unlike the destination and package builders, this one takes the FAQ ID from the
            // first data row.
            return (int)Ok(Admin("DestinationFAQ", new { ID = "0", DestinationID = destinationId, OrderNo = 1, Question = question, Answer = "Yes.", OperationType = "insert", IsActive = 1 }))["data"][0]["ID"];
        }

        [Fact]
        public void DestinationSavedIsListedWithItsTourType()
        {
            string beach = Api.Unique("Beach");
            // Seed.Master gives the new tour type's ID as a string, which goes straight into the
            // destination body.
            string tourType = Seed.Master("TourType", new { ID = "0", Name = beach, Description = "", IsActive = 1, OperationType = "insert" }, beach);
            string name = Api.Unique("Dest");
            // The new counter holds for later Destination inserts in the run, so their IDs start
            // at 40000 or above.
            Sql("ALTER TABLE Destination AUTO_INCREMENT = 40000");   // IDs past 16 bits, as a growing table has them
            int id = (int)Ok(Admin("Destination", DestinationBody("0", name, "Insert", tourType)))["AutoID"];
            // The view answers the tour type's name under TourType, not its ID.
            var row = Ok(Admin("Destination", new { ID = id.ToString(), OperationType = "view" }))["data"].Single();
            Assert.Equal(name, (string)row["DestinationName"]);
            Assert.Equal(beach, (string)row["TourType"]);
            Assert.Equal("999997", (string)row["TourCategory"]);
        }

        [Fact]
        public void DestinationSupportShowsItsCityStateAndCountry()
        {
            string india = Api.Unique("India"), goa = Api.Unique("Goa"), panaji = Api.Unique("Panaji");
            // Country, state and city are chained through their IDs, so the support row's city
            // resolves up to its country.
            string country = Seed.Master("Country", new { ID = "0", Name = india, ShortName = "IN", IsActive = 1, OperationType = "insert" }, india);
            string state = Seed.Master("State", new { ID = "0", CountryID = country, Name = goa, IsActive = "1", OperationType = "insert" }, goa);
            int city = int.Parse(Seed.Master("City", new { ID = "0", StateID = state, Name = panaji, IsActive = "1", OperationType = "insert" }, panaji));
            int destination = NewDestination();
            Sql("ALTER TABLE DestinationSupport AUTO_INCREMENT = 40000");
            // The remark is sent under Remakrs and read back from Remarks.
            var saved = Ok(Admin("DestinationSupport", new { ID = "0", DestinationID = destination, SupportName = "Ravi", MobileNo = "9876", EmailID = "ravi@x.test", CityID = city, PackageID = 0, Remakrs = "24x7", OperationType = "insert", IsActive = 1 }));
            var row = Ok(Admin("DestinationSupport", new { ID = "0", DestinationID = destination, OperationType = "list" }))["data"].Single();
            // The listed ID must equal the AutoID of the insert, which after the raised counter is
            // at least 40000.
            Assert.Equal((int)saved["AutoID"], (int)row["ID"]);
            // One joined string compares five fields at once, so a failure shows all of them.
            Assert.Equal(panaji + "/" + goa + "/" + india + "/24x7/ravi@x.test", row["CityName"] + "/" + row["StateName"] + "/" + row["CountryName"] + "/" + row["Remarks"] + "/" + row["EmailID"]);
        }

        [Fact]
        public void DestinationWayToReachShowsTheWayName()
        {
            string air = Api.Unique("Air");
            int way = int.Parse(Seed.Master("WayToReach", new { ID = "0", Name = air, IsActive = 1, OperationType = "insert" }, air));
            int destination = NewDestination();
            // Kilometer and Distance both carry 29, and the list renders DistanceName as 29 km.
            Ok(Admin("DestinationWayToReach", new { ID = "0", DestinationID = destination, WayToReachID = way, Stations = "Dabolim", Kilometer = "29", Details = "Taxi", Distance = 29, OperationType = "insert", IsActive = 1 }));
            var row = Ok(Admin("DestinationWayToReach", new { ID = "0", DestinationID = destination, OperationType = "list" }))["data"].Single();
            Assert.Equal(air + "/Dabolim/29 km", row["WayToReachName"] + "/" + row["Stations"] + "/" + row["DistanceName"]);
        }

        [Fact]
        public void DestinationInclusionIsTypedAndUpdated()
        {
            int destination = NewDestination();
            int id = NewInclusion(destination, 2, "Flights");
            // The update answers the changed row itself, so no separate view is needed.
            var row = Ok(Admin("DestinationInclusion", new { ID = id.ToString(), DestinationID = destination, Type = 2, Name = "Air fare", OperationType = "update", IsActive = 1 }))["data"].Single();
            Assert.Equal("Exclusion/Air fare", row["TypeName"] + "/" + row["Name"]);
        }

        [Fact]
        public void DestinationDocumentIsSavedOnTheDestination()
        {
            int destination = NewDestination();
            // The ID is the destination's own ID: the document is stored on the destination rather
            // than as a row of its own.
            Ok(Admin("DestinationDocument", new { ID = destination.ToString(), Document = "Passport, visa", OperationType = "Insert" }));
            var row = Ok(Admin("DestinationDocument", new { ID = destination.ToString(), OperationType = "list" }))["data"].Single();
            Assert.Equal("Passport, visa", (string)row["Document"]);
        }

        [Fact]
        public void DestinationFAQIsListedForItsDestination()
        {
            int destination = NewDestination();
            // The question is 18 plus 120, so 138 characters, and must come back whole.
            string question = "Is a visa needed? " + new string('x', 120);
            NewFAQ(destination, question);
            var row = Ok(Admin("DestinationFAQ", new { ID = "0", DestinationID = destination, OperationType = "list" }))["data"].Single();
            Assert.Equal(question, (string)row["Question"]);
        }

        [Fact]
        public void DestinationImageIsSavedAndServed()
        {
            int destination = NewDestination();
            // An insert through the upload route answers the saved image row, whose ImageName is a
            // downloadable URL.
            var row = Ok(Api.Upload("AdminPanel", "DestinationImage/0/" + destination + "/Fort/1/Insert", Api.Png))["data"].Single();
            Assert.Equal("Fort", (string)row["ImageTitle"]);
            Assert.NotEmpty(Api.Download((string)row["ImageName"]));
        }

        [Fact]
        public void PackageKeepsItsFacilities()
        {
            int a = Seed.Facility(Api.Unique("WiFi")), b = Seed.Facility(Api.Unique("Pool"));
            int destination = NewDestination();
            // Facilities are sent as ID, comma, space, ID, and are read back joined by a bare
            // comma.
            int id = NewPackage(destination, a + ", " + b);
            var row = Ok(Admin("Package", new { ID = id.ToString(), OperationType = "view" }))["data"].Single();
            Assert.Equal(a + "," + b, (string)row["FacilityID"]);
            // Discount is sent as the string 10 and read back as a number.
            Assert.Equal(10, (int)row["Discount"]);
        }

        [Fact]
        public void PackageRateIsListedForItsPackage()
        {
            int package = NewPackage(NewDestination());
            // PersonType 1 is shown in the list as Per Person.
            Ok(Admin("PackageRate", new { ID = "0", PackageID = package, CurrencyID = 1, PersonType = 1, Rate = 20000, FromDate = "2030-01-01", ToDate = "2030-03-31", Childrate_bed = 15000, Childrate = 10000, Infant = 2000, OperationType = "insert", IsActive = 1 }));
            var row = Ok(Admin("PackageRate", new { ID = "0", PackageID = package, OperationType = "list" }))["data"].Single();
            Assert.Equal("20000/2030-01-01/2030-03-31/2000/Per Person", row["Rate"] + "/" + row["FromDate"] + "/" + row["ToDate"] + "/" + row["Infant"] + "/" + row["PersonTypeName"]);
        }

        [Fact]
        public void PackageInclusionListsInclusionsAndExclusions()
        {
            int destination = NewDestination();
            int inclusion = NewInclusion(destination, 1, "Breakfast"), exclusion = NewInclusion(destination, 2, "Lunch");
            int package = NewPackage(destination), onlyExcluding = NewPackage(destination);
            // Inserting the link answers one data object that holds separate inclusion and
            // exclusion arrays.
            var data = Ok(Admin("PackageInclusion", new { ID = "0", PackageID = package.ToString(), Inclusion = inclusion.ToString(), Exclusion = exclusion.ToString(), OperationType = "insert", IsActive = 1 }))["data"][0];
            Assert.Equal("Breakfast/Lunch", data["inclusion"].Single()["Name"] + "/" + data["exclusion"].Single()["Name"]);
            // A link with only an exclusion is accepted, and its reply gives the package's ID
            // under ID.
            var reply = Ok(Admin("PackageInclusion", new { ID = "0", PackageID = onlyExcluding.ToString(), Inclusion = "", Exclusion = exclusion.ToString(), OperationType = "insert", IsActive = 1 }));
            Assert.Equal(onlyExcluding, (int)reply["ID"]);
        }

        [Fact]
        public void PackageFAQLinksDestinationQuestions()
        {
            int destination = NewDestination();
            int faq = NewFAQ(destination, "Best season?");
            int package = NewPackage(destination);
            // The reply echoes the PackageID and lists the linked question.
            var reply = Ok(Admin("PackageFAQ", new { ID = "0", PackageID = package.ToString(), FAQID = faq.ToString(), OperationType = "insert", IsActive = 1 }));
            Assert.Equal(package, (int)reply["PackageID"]);
            Assert.Equal("Best season?", (string)reply["data"].Single()["Question"]);
        }

        [Fact]
        public void PackageImageLinksADestinationPicture()
        {
            int destination = NewDestination();
            int image = NewDestinationImage(destination, "Bay");
            int package = NewPackage(destination);
            // IsMain 1 marks this as the main picture; the row carries the destination image's
            // title and file.
            var row = Ok(Admin("PackageImage", new { ID = "0", PackageID = package.ToString(), ImageID = image.ToString(), IsMain = "1", OperationType = "insert" }))["data"].Single();
            Assert.Equal("Bay", (string)row["ImageTitle"]);
            Assert.NotEmpty(Api.Download((string)row["ImageName"]));
        }

        [Fact]
        public void PackageDocumentKeepsItsBytesAndExtension()
        {
            int package = NewPackage(NewDestination());
            byte[] pdf = Encoding.ASCII.GetBytes("%PDF-1.4 itinerary");
            // The file name and content type travel with the bytes, and the stored file keeps the
            // name's extension.
            var reply = Ok(Api.Upload("AdminPanel", "PackageDocument/" + package + "/Upload", pdf, "plan.pdf", "application/pdf"));
            string url = (string)reply["ImagePath"];
            Assert.EndsWith(".pdf", url);
            // The download must equal the uploaded bytes exactly, so documents are stored
            // unaltered, unlike images.
            Assert.Equal(pdf, Api.Download(url));
            // An .aspx name with a text content type is refused with status 201.
            var refused = Api.Upload("AdminPanel", "PackageDocument/" + package + "/Upload", pdf, "plan.aspx", "text/plain");
            Assert.Equal("201 Only PDF, Word and picture files can be uploaded.", refused["status"] + " " + refused["message"]);
            // The Delete form of the same route answers with ImagePath cleared to an empty string.
            Assert.Equal("", (string)Ok(Api.Upload("AdminPanel", "PackageDocument/" + package + "/Delete", pdf))["ImagePath"]);
        }

        [Fact]
        public void PackageItineraryIsSavedFromTheRawBody()
        {
            int facility = Seed.Facility(Api.Unique("Dinner"));
            int package = NewPackage(NewDestination());
            // The body is form-style, data= followed by a JSON array of days. Day may be a number
            // or a string, and a day may leave out Location, FacilityID and Description.
            var saved = Ok(Api.PostRaw("App", "AdminPackageItinerary/" + package + "/Save",
                "data=[{\"Day\":1,\"Title\":\"Arrival\",\"Location\":\"Panaji\",\"FacilityID\":\"" + facility + "\",\"Description\":\"Check in\"},{\"Day\":\"2\",\"Title\":\"Beaches\"}]"));
            // The reply lists every saved day, which is two after this first save.
            Assert.Equal(2, saved["data"].Count());
            // Saving day 2 again changes its title while day 1 keeps its title and facility, so
            // saves update by day number rather than replacing the list.
            Ok(Api.PostRaw("App", "AdminPackageItinerary/" + package + "/Save", "data=[{\"Day\":2,\"Title\":\"North beaches\"}]"));
            var days = Ok(Api.PostRaw("App", "AdminPackageItinerary/" + package + "/Listing", ""))["data"];
            Assert.Equal("Arrival/" + facility + "/North beaches", days[0]["Title"] + "/" + days[0]["FacilityID"] + "/" + days[1]["Title"]);
            // Brackets, a semicolon and an equals sign must come through the form-style body
            // intact; the reply now holds three days, the new one third.
            var third = Ok(Api.PostRaw("App", "AdminPackageItinerary/" + package + "/Save", "data=[{\"Day\":3,\"Title\":\"Forts [north]; sea = calm\"}]"));
            Assert.Equal("Forts [north]; sea = calm", (string)third["data"][2]["Title"]);
            // A value that isn't a JSON array is refused with status 201.
            var unlisted = Api.PostRaw("App", "AdminPackageItinerary/" + package + "/Save", "data=Day 4");
            Assert.Equal("201 Itinerary data is not valid.", unlisted["status"] + " " + unlisted["message"]);
        }

        [Fact]
        public void ItineraryImageTagsADayPicture()
        {
            int destination = NewDestination();
            int image = NewDestinationImage(destination, "Church");
            int package = NewPackage(destination);
            // The day's ID comes from the save reply and is what the picture is tagged to.
            string day = (string)Ok(Api.PostRaw("App", "AdminPackageItinerary/" + package + "/Save", "data=[{\"Day\":1,\"Title\":\"Old Goa\"}]"))["data"][0]["ID"];
            // Image tags go through AdminPanel while itinerary days go through App; TitleTag again
            // carries brackets, a semicolon and an equals sign.
            Ok(Api.PostRaw("AdminPanel", "AdminItineraryImage/" + package + "/Save", "data=[{\"ItineraryID\":" + day + ",\"ImageID\":" + image + ",\"AltTag\":\"church\",\"TitleTag\":\"Basilica [1605]; tombs = 1\"}]"));
            var row = Ok(Api.PostRaw("AdminPanel", "AdminItineraryImage/" + package + "/Listing", ""))["data"].Single();
            Assert.Equal(day + "/" + image + "/Basilica [1605]; tombs = 1", row["ItineraryID"] + "/" + row["ImageID"] + "/" + row["TitleTag"]);
            Assert.NotEmpty(Api.Download((string)row["ImageName"]));
        }

        [Fact]
        public void HotelListsItsFacilitiesAndPictures()
        {
            int facility = Seed.Facility(Api.Unique("Spa"));
            string name = Api.Unique("Hotel");
            // A hotel insert answers the saved row in data rather than an AutoID.
            int hotel = (int)Ok(Admin("Hotel", Seed.HotelBody(name, facilities: facility.ToString())))["data"].Single()["ID"];
            // The route mirrors the destination image one: row ID 0, hotel, title, flag, Insert.
            Ok(Api.Upload("AdminPanel", "HotelImage/0/" + hotel + "/Lobby/1/Insert", Api.Png));
            var row = Ok(Admin("Hotel", new { ID = hotel.ToString(), OperationType = "list" }))["data"].Single();
            // The list gives the facility IDs under FacilityId and nests the hotel's pictures
            // under HotelImage.
            Assert.Equal(name + "/" + facility + "/5", row["Name"] + "/" + row["FacilityId"] + "/" + row["Star"]);
            Assert.Equal("Lobby", (string)row["HotelImage"].Single()["ImageTitle"]);
        }

        [Fact]
        public void HotelImageIsSavedAndServed()
        {
            int hotel = (int)Ok(Admin("Hotel", Seed.HotelBody(Api.Unique("Hotel"))))["data"].Single()["ID"];
            // A 0 in the flag slot still saves the picture, and the row names its hotel.
            var row = Ok(Api.Upload("AdminPanel", "HotelImage/0/" + hotel + "/Pool/0/Insert", Api.Png))["data"].Single();
            Assert.Equal(hotel + "/Pool", row["HotelID"] + "/" + row["ImageTitle"]);
            Assert.NotEmpty(Api.Download((string)row["ImageName"]));
        }

        [Fact]
        public void WebPackageDetailsShowsThePackageEnteredByTheAdmin()
        {
            string wifiName = Api.Unique("WiFi"), spaName = Api.Unique("Spa");
            int wifi = Seed.Facility(wifiName), spa = Seed.Facility(spaName);
            int destination = NewDestination();
            int image = NewDestinationImage(destination, "Bay");
            // The two fixed dates fall in different months, so AvailableDateList is expected to
            // hold one entry for each.
            DateTime first = DateTime.Today.AddMonths(2), second = first.AddMonths(1);
            int package = NewPackage(destination, wifi.ToString(), first.ToString("yyyy-MM-dd") + ", " + second.ToString("yyyy-MM-dd"));
            // The rate runs from today to the day after the second date, covering both fixed
            // dates.
            Ok(Admin("PackageRate", new { ID = "0", PackageID = package, CurrencyID = 1, PersonType = 1, Rate = 20000, FromDate = DateTime.Today.ToString("yyyy-MM-dd"), ToDate = second.AddDays(1).ToString("yyyy-MM-dd"), Childrate_bed = 15000, Childrate = 10000, Infant = 2000, OperationType = "insert", IsActive = 1 }));
            Ok(Admin("PackageImage", new { ID = "0", PackageID = package.ToString(), ImageID = image.ToString(), IsMain = "1", OperationType = "insert" }));
            int inclusion = NewInclusion(destination, 1, "Breakfast"), exclusion = NewInclusion(destination, 2, "Visa");
            Ok(Admin("PackageInclusion", new { ID = "0", PackageID = package.ToString(), Inclusion = inclusion.ToString(), Exclusion = exclusion.ToString(), OperationType = "insert", IsActive = 1 }));
            Ok(Admin("PackageFAQ", new { ID = "0", PackageID = package.ToString(), FAQID = NewFAQ(destination, "Meals?").ToString(), OperationType = "insert", IsActive = 1 }));
            // The support person is tied to this package through PackageID and has no city.
            Ok(Admin("DestinationSupport", new { ID = "0", DestinationID = destination, SupportName = "Asha", MobileNo = "9876", EmailID = "asha@x.test", CityID = 0, PackageID = package, Remakrs = "", OperationType = "insert", IsActive = 1 }));
            int hotel = (int)Ok(Admin("Hotel", Seed.HotelBody(Api.Unique("Hotel"), facilities: spa.ToString())))["data"].Single()["ID"];
            // The day names a hotel, whose spa facility later shows under HotelList, and the WiFi
            // facility, which shows on the day itself.
            string day = (string)Ok(Api.PostRaw("App", "AdminPackageItinerary/" + package + "/Save", "data=[{\"Day\":1,\"Title\":\"Arrival\",\"HotelID\":" + hotel + ",\"FacilityID\":\"" + wifi + "\"}]"))["data"][0]["ID"];
            Ok(Api.PostRaw("AdminPanel", "AdminItineraryImage/" + package + "/Save", "data=[{\"ItineraryID\":" + day + ",\"ImageID\":" + image + "}]"));
            // The document gives the page its ItineraryDocument link.
            Ok(Api.Upload("AdminPanel", "PackageDocument/" + package + "/Upload", Encoding.ASCII.GetBytes("plan"), "plan.pdf", "application/pdf"));

            var reply = Ok(Admin("WebPackageDetails", new { UserID = "", PackageID = package.ToString() }));
            var page = reply["data"].Single();
            var details = page["PackageDetails"].Single();
            // 20000 less the 10 percent discount gives Rate 18000 and DiscountedAmount 2000, with
            // 20000 kept as OriginalRate; BestTime is the destination's Winter.
            Assert.Equal("18000/20000/2000/Winter", details["Rate"] + "/" + details["OriginalRate"] + "/" + details["DiscountedAmount"] + "/" + details["BestTime"]);
            Assert.NotEmpty(Api.Download((string)details["Image"]));
            Assert.EndsWith(".pdf", (string)details["ItineraryDocument"]);
            Assert.Equal("Bay", (string)page["PackagePhotos"].Single()["Title"]);
            // FacilityList holds only the package's own facility, resolved to its name.
            Assert.Equal(wifiName, (string)page["FacilityList"].Single()["FacilityName"]);
            Assert.Equal(spaName, (string)page["HotelList"].Single()["HotelFacility"].Single()["FacilityName"]);
            // Support shows the support person's name under Title.
            Assert.Equal("Breakfast/Visa/Meals?/Asha", page["InclusionList"].Single()["Name"] + "/" + page["ExclusionList"].Single()["Name"] + "/" + page["FAQList"].Single()["Question"] + "/" + page["Support"].Single()["Title"]);
            var months = page["AvailableDateList"];
            Assert.Equal(2, months.Count());
            var firstDay = months[0]["DayMonth"].Single();
            // Each month lists its fixed day with the discounted price, so the first month's only
            // day is the first date's day number at 18000.
            Assert.Equal(first.Day + "/18000", firstDay["Day"] + "/" + firstDay["Price"].Single()["Rate"]);
            var itinerary = page["ItineraryDetails"].Single();
            // The day brings its facility by name and the picture tagged to it.
            Assert.Equal("Arrival/" + wifiName + "/Bay", itinerary["Title"] + "/" + itinerary["facility"].Single()["FacilityName"] + "/" + itinerary["Photo"].Single()["Title"]);
            // The test entered no rate type, yet the page lists Standard as its only one.
            Assert.Equal("Standard", (string)page["PackageRateType"].Single()["RateTypeName"]);
        }

        [Fact]
        public void RequiredFieldsLeftEmptyAnswer400()
        {
            // Each case pairs an operation, a body left empty where the check looks and the exact
            // message; several bodies carry only the fields that check needs.
            var cases = new (string Operation, object Body, string Message)[]
            {
                ("Destination", DestinationBody("0", "", "insert"), "Destination Name is required."),
                ("DestinationSupport", new { ID = "0", SupportName = "", OperationType = "insert" }, "Title is required."),
                ("DestinationWayToReach", new { ID = "0", Stations = "", OperationType = "update" }, "Station Name is required."),
                ("DestinationInclusion", new { ID = "0", Name = "", OperationType = "insert" }, "Name is required."),
                ("DestinationDocument", new { ID = "1", Document = "", OperationType = "Update" }, "Document is required."),
                ("DestinationFAQ", new { ID = "0", Question = "Why?", Answer = "", OperationType = "insert" }, "Question and Answer are required."),
                ("Package", PackageBody("0", 0, "", "insert"), "Package Name is required."),
                ("Hotel", Seed.HotelBody(""), "Hotel Name is required."),
                ("Package", new { ID = "", OperationType = "list" }, "ID is required."),
                ("WebPackageDetails", new { UserID = "", PackageID = "" }, "Package ID is required."),
            };
            foreach (var c in cases)
            {
                var reply = Admin(c.Operation, c.Body);
                // Prefixing the operation to both sides makes a failing case name itself.
                Assert.Equal(c.Operation + " 400 " + c.Message, c.Operation + " " + reply["status"] + " " + reply["message"]);
            }
        }

        [Fact]
        public void UnknownIdsAreNotFound()
        {
            // Unknown IDs are checked by message alone, apart from the website page, which answers
            // status 404.
            Assert.Equal("Destination not found.", (string)Admin("Destination", DestinationBody("999999", "Nowhere", "update"))["message"]);
            Assert.Equal("Package not found.", (string)Admin("Package", new { ID = "999999", OperationType = "delete" })["message"]);
            Assert.Equal("Hotel not found.", (string)Admin("Hotel", new { ID = "999999", OperationType = "delete" })["message"]);
            Assert.Equal("Package rate not found.", (string)Admin("PackageRate", new { ID = "999999", OperationType = "delete" })["message"]);
            // The upload routes check that the destination or package exists before saving.
            Assert.Equal("Destination not found.", (string)Api.Upload("AdminPanel", "DestinationImage/0/999999/Fort/1/Insert", Api.Png)["message"]);
            Assert.Equal("Package not found.", (string)Api.Upload("AdminPanel", "PackageDocument/999999/Upload", Api.Png)["message"]);
            Assert.Equal("Package not found.", (string)Api.PostRaw("App", "AdminPackageItinerary/999999/Listing", "")["message"]);
            Assert.Equal(404, (int)Admin("WebPackageDetails", new { UserID = "", PackageID = "999999" })["status"]);
        }

        [Fact]
        public void DuplicatesAreRefusedAndDeletesAnswerTheDeletedRow()
        {
            string name = Api.Unique("Dest");
            int destination = (int)Ok(Admin("Destination", DestinationBody("0", name, "insert")))["AutoID"];
            var again = Admin("Destination", DestinationBody("0", name, "insert"));
            // A second destination with the same name is refused with status 201.
            Assert.Equal("201 Destination already exists.", again["status"] + " " + again["message"]);
            int inclusion = NewInclusion(destination, 1, "Guide");
            // The same inclusion name on the same destination is refused.
            Assert.Equal("Inclusion already exists.", (string)Admin("DestinationInclusion", new { ID = "0", DestinationID = destination, Type = 1, Name = "Guide", OperationType = "insert", IsActive = 1 })["message"]);
            int package = NewPackage(destination);
            var link = new { ID = "0", PackageID = package.ToString(), Inclusion = inclusion.ToString(), Exclusion = "", OperationType = "insert", IsActive = 1 };
            Ok(Admin("PackageInclusion", link));
            // Linking the same inclusion to the package twice is refused with the same message.
            Assert.Equal("Inclusion already exists.", (string)Admin("PackageInclusion", link)["message"]);
            var deleted = Ok(Admin("Destination", new { ID = destination.ToString(), OperationType = "delete" }));
            // The delete answers the row it removed, so its name can be checked.
            Assert.Equal(name, (string)deleted["data"].Single()["DestinationName"]);
            // Afterwards a view of that ID answers 404 rather than an empty list.
            Assert.Equal(404, (int)Admin("Destination", new { ID = destination.ToString(), OperationType = "view" })["status"]);
        }
    }
}
