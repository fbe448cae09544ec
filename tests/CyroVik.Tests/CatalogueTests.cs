/*
 * Checks the app's package page, rate, hotel, FAQ and cancellation policy operations against data
 * entered through admin operations, uploads and raw SQL. BuildPackage assembles one full package
 * with its rate, picture, inclusion and exclusion, FAQ, support contact, fixed date, hotel and two
 * itinerary days. It returns the ids and names that several tests then look for, each through a
 * different operation's view. Expected figures come from the seeded values, chiefly a 20000 rate
 * with a 10% discount. The last two tests check the 400 answers for blank fields, the 404 answers
 * for unknown ids or empty lists, and the 201 answer for an unknown user.
 */
using System;
using System.Linq;
using System.Text;
using Newtonsoft.Json.Linq;
using Xunit;
using static CyroVik.Tests.Api;

namespace CyroVik.Tests
{
    // Issue 8: the catalogue the app shows (package page, hotels, FAQ, cancellation policy), from what the admin panel enters.
    public class CatalogueTests
    {
        static int NewDestination()
        {
            return (int)Ok(Admin("Destination", new { ID = "0", TourTypeID = "0", TourCategory = "999997", CountryID = "999997", DestinationName = Api.Unique("Dest"), BestTimeToVisit = "Winter", Description = "", HotelID = "0", Document = "", IsCustomize = "0", IsActive = "1", OperationType = "insert" }))["AutoID"];
        }

        static int NewPackage(int destination, string facilities = "", string fixedDates = "")
        {
            // MinAmountPaid 5000 comes back unchanged from PackageRate. facilities is sent as the
            // FacilityID string; BuildPackage passes a single id.
            return (int)Ok(Admin("Package", new { ID = "0", DestinationID = destination, PackageName = Api.Unique("Pkg"), Day = 3, Night = 2, Description = "Three days", Notes = "", IsDiscount = "1", Discount = "10", IsRupees = 0, FacilityID = facilities, UserID = 0, IsCustomize = 0, IsFixedDate = fixedDates == "" ? 0 : 1, IsGroupPackage = 0, MinAmountPaid = 5000, FixedDate = fixedDates, OperationType = "insert", IsActive = 1 }))["AutoID"];
        }

        static void NewRate(int package, int rate, DateTime from, DateTime to)
        {
            // Every rate carries 15000 for a child with bed, 10000 for a child and 2000 for an
            // infant. PackageRate reports the child-with-bed figure.
            Ok(Admin("PackageRate", new { ID = "0", PackageID = package, CurrencyID = 1, PersonType = 1, Rate = rate, FromDate = from.ToString("yyyy-MM-dd"), ToDate = to.ToString("yyyy-MM-dd"), Childrate_bed = 15000, Childrate = 10000, Infant = 2000, OperationType = "insert", IsActive = 1 }));
        }

        static int NewDestinationImage(int destination, string title)
        {
            // Unlike the listing tests' helper, this one answers the image row's ID. BuildPackage
            // links that ID to the package and to itinerary day 1.
            return (int)Ok(Api.Upload("AdminPanel", "DestinationImage/0/" + destination + "/" + title + "/1/Insert", Api.Png))["data"][0]["ID"];
        }

        static int NewFAQ(int destination, string question)
        {
            // The FAQ row's ID is read from data[0], and PackageFAQ links the question to a
            // package by that ID.
            return (int)Ok(Admin("DestinationFAQ", new { ID = "0", DestinationID = destination, OrderNo = 1, Question = question, Answer = "Yes.", OperationType = "insert", IsActive = 1 }))["data"][0]["ID"];
        }

        static int NewHotel(string name, int destination, string facilities, params string[] pictures)
        {
            // Seed.HotelBody supplies the rest of the hotel. The tests expect Beach Road as its
            // address, 5 stars, the website hotel.test and the description "By the sea".
            int id = (int)Ok(Admin("Hotel", Seed.HotelBody(name, destination: destination, facilities: facilities)))["data"].Single()["ID"];
            // The first picture is sent with flag 1 and the others with 0, so the first one
            // becomes the main picture.
            for (int i = 0; i < pictures.Length; i++) Ok(Api.Upload("AdminPanel", "HotelImage/0/" + id + "/" + pictures[i] + "/" + (i == 0 ? 1 : 0) + "/Insert", Api.Png));
            return id;
        }

        static string NewUser()
        {
            // The Random is seeded from a fresh Guid's hash, so calls made close together do not
            // start from one shared seed.
            string mobile = "9" + new Random(Guid.NewGuid().GetHashCode()).Next(100000000, 999999999);
            return (string)Ok(App("RegisterUser", new { UserName = "Ann", Email = Api.Unique("u") + "@test.com", Password = "pw", MobileNo = mobile, DeviceToken = "tok", DeviceType = 1 }))["data"][0]["ID"];
        }

        // A package as the admin panel builds it: a discounted rate, a picture, a facility, inclusions, a FAQ, support, a fixed date,
        // and itinerary days 1 (with a hotel, a facility and a picture) and 3 (the admin may leave a day out).
        class Built { public int Destination, Package, Hotel; public string HotelName, WiFi; }

        static Built BuildPackage()
        {
            var b = new Built { Destination = NewDestination(), HotelName = Api.Unique("Hotel"), WiFi = Api.Unique("WiFi") };
            // wifi goes to the package and to itinerary day 1, while spa goes only to the hotel.
            // The package's FacilityList must therefore show WiFi alone.
            int wifi = Seed.Facility(b.WiFi), spa = Seed.Facility(Api.Unique("Spa"));
            int image = NewDestinationImage(b.Destination, "Bay");
            // The fixed date is two months ahead. The rate that follows runs from today for three
            // months, so it covers that date.
            b.Package = NewPackage(b.Destination, wifi.ToString(), DateTime.Today.AddMonths(2).ToString("yyyy-MM-dd"));
            NewRate(b.Package, 20000, DateTime.Today, DateTime.Today.AddMonths(3));
            Ok(Admin("PackageImage", new { ID = "0", PackageID = b.Package.ToString(), ImageID = image.ToString(), IsMain = "1", OperationType = "insert" }));
            // Type 1 records an inclusion and Type 2 an exclusion. PackageInclusion links one of
            // each to the package by their AutoIDs.
            int inclusion = (int)Ok(Admin("DestinationInclusion", new { ID = "0", DestinationID = b.Destination, Type = 1, Name = "Breakfast", OperationType = "insert", IsActive = 1 }))["AutoID"];
            int exclusion = (int)Ok(Admin("DestinationInclusion", new { ID = "0", DestinationID = b.Destination, Type = 2, Name = "Visa", OperationType = "insert", IsActive = 1 }))["AutoID"];
            Ok(Admin("PackageInclusion", new { ID = "0", PackageID = b.Package.ToString(), Inclusion = inclusion.ToString(), Exclusion = exclusion.ToString(), OperationType = "insert", IsActive = 1 }));
            Ok(Admin("PackageFAQ", new { ID = "0", PackageID = b.Package.ToString(), FAQID = NewFAQ(b.Destination, "Meals?").ToString(), OperationType = "insert", IsActive = 1 }));
            Ok(Admin("DestinationSupport", new { ID = "0", DestinationID = b.Destination, SupportName = "Asha", MobileNo = "9876", EmailID = "asha@x.test", CityID = 0, PackageID = b.Package, Remakrs = "", OperationType = "insert", IsActive = 1 }));
            // The hotel sits at destination 0, so it reaches the package only through itinerary
            // day 1.
            b.Hotel = NewHotel(b.HotelName, 0, spa.ToString(), "Lobby");
            // The itinerary is posted as a form field named data holding a JSON array. Day 2 is
            // left out, and day 3 has only a title. data[0].ID is day 1's row, which the next call
            // links to a picture.
            string day = (string)Ok(Api.PostRaw("App", "AdminPackageItinerary/" + b.Package + "/Save",
                "data=[{\"Day\":1,\"Title\":\"Arrival\",\"Location\":\"Panaji\",\"HotelID\":" + b.Hotel + ",\"FacilityID\":\"" + wifi + "\",\"Description\":\"Check in\"},{\"Day\":3,\"Title\":\"Beaches\"}]"))["data"][0]["ID"];
            // Links the destination picture to day 1. GetItineraryList shows it as that day's
            // Photo.
            Ok(Api.PostRaw("AdminPanel", "AdminItineraryImage/" + b.Package + "/Save", "data=[{\"ItineraryID\":" + day + ",\"ImageID\":" + image + "}]"));
            return b;
        }

        [Fact]
        public void PackageDetailsShowsThePackageEnteredByTheAdmin()
        {
            var b = BuildPackage();
            string user = NewUser();
            Ok(App("WishlistInsertDelete", new { UserID = user, PackageID = b.Package.ToString(), IsPackage = "1" }));
            // The document's bytes are "plan", and the same bytes must download from
            // ItineraryDocument.
            Ok(Api.Upload("AdminPanel", "PackageDocument/" + b.Package + "/Upload", Encoding.ASCII.GetBytes("plan"), "plan.pdf", "application/pdf"));
            Api.Sql("INSERT INTO CancellationPolicy (PackageID, OrderNo, CancellationPer, Description) VALUES (@p0, 1, 50, 'Within a week')", b.Package);
            // The attraction has no type. It only needs to belong to the package's destination to
            // appear in AttractionList.
            Api.Sql("INSERT INTO Attraction (DestinationID, Name, Image) VALUES (@p0, 'Fort', 'fort.png')", b.Destination);

            var reply = Ok(App("PackageDetails", new { UserID = user, PackageID = b.Package.ToString() }));
            Assert.Equal("1", (string)reply["AvailableDate"]);
            var page = reply["data"].Single();
            var details = page["PackageDetails"].Single();
            // Rate is 18000, the 20000 rate less the 10% discount, and 2000 is the amount taken
            // off. wishlist is 1 from the wish inserted above.
            Assert.Equal("18000/20000/2000/1", details["Rate"] + "/" + details["OriginalRate"] + "/" + details["DiscountedAmount"] + "/" + details["wishlist"]);
            Assert.NotEmpty(Api.Download((string)details["Image"]));
            Assert.Equal(Encoding.ASCII.GetBytes("plan"), Api.Download((string)details["ItineraryDocument"]));
            Assert.Equal("Bay/" + b.WiFi, page["PackagePhotos"].Single()["Title"] + "/" + page["FacilityList"].Single()["FacilityName"]);
            var hotel = page["HotelList"].Single();
            // Only day 1 has a hotel, so HotelList holds one entry, for day 1, with 5 stars.
            Assert.Equal("1/" + b.HotelName + "/5", hotel["Day"] + "/" + hotel["Name"] + "/" + hotel["star"]);
            // The days follow in day order, 3 right after 1, with no entry for the day left out.
            Assert.Equal("Arrival/Beaches", string.Join("/", page["ItineraryList"].Select(d => (string)d["Title"])));
            Assert.Equal("Breakfast/Visa/Meals?/Asha", page["InclusionList"].Single()["Name"] + "/" + page["ExclusionList"].Single()["Name"] + "/" + page["FAQList"].Single()["Question"] + "/" + page["Support"].Single()["Title"]);
            Assert.Equal("Within a week/Fort", page["CancellationPolicy"].Single()["Description"] + "/" + page["AttractionList"].Single()["Name"]);
            Assert.Equal("Standard/18000", page["PackageRateType"].Single()["RateTypeName"] + "/" + page["PackageRateType"].Single()["Rate"]);
        }

        [Fact]
        public void PackageRateAnswersTheRateValidTodayWithWalletAndTaxes()
        {
            int package = NewPackage(NewDestination());
            // The first rate ended yesterday. The second started yesterday and runs a month, so it
            // covers today. The third starts in two months. Only the 20000 rate is valid today.
            NewRate(package, 9000, DateTime.Today.AddMonths(-3), DateTime.Today.AddDays(-1));
            NewRate(package, 20000, DateTime.Today.AddDays(-1), DateTime.Today.AddMonths(1));
            NewRate(package, 8000, DateTime.Today.AddMonths(2), DateTime.Today.AddMonths(3));
            string user = NewUser();
            Api.Sql("UPDATE Users SET WalletAmount = 750 WHERE ID = @p0", user);
            var rate = Ok(App("PackageRate", new { UserID = user, PackageID = package.ToString() }))["data"].Single();
            // 18000 and 2000 come from the 10% discount on 20000. 15000 is the child-with-bed rate
            // and 5000 is MinAmountPaid, both set by the helpers.
            Assert.Equal("18000/20000/2000/15000/5000", rate["PackageRate"] + "/" + rate["OriginalRate"] + "/" + rate["DiscountedAmount"] + "/" + rate["Childrate_bed"] + "/" + rate["MinAmountPaid"]);
            // 750 is the wallet amount set by the UPDATE above. The tax percentages of 2.5, 2.5
            // and 5 are checked as given, and CGST plus SGST equals IGST.
            Assert.Equal("750/2.5/2.5/5", rate["WalletAmount"] + "/" + rate["CGSTPer"] + "/" + rate["SGSTPer"] + "/" + rate["IGSTPer"]);
        }

        [Fact]
        public void GetPackageHotelListListsTheHotelsOfTheItinerary()
        {
            var b = BuildPackage();
            var hotel = Ok(App("GetPackageHotelList", new { PackageID = b.Package.ToString() }))["data"].Single();
            // The hotel is found through the itinerary, since it was created at destination 0. Its
            // day is 1.
            Assert.Equal("1/" + b.Hotel + "/" + b.HotelName + "/5/Beach Road", hotel["Day"] + "/" + hotel["ID"] + "/" + hotel["Name"] + "/" + hotel["star"] + "/" + hotel["Address"]);
            Assert.NotEmpty(Api.Download((string)hotel["Image"]));
        }

        [Fact]
        public void GetItineraryListListsEachDayWithItsFacilitiesAndPictures()
        {
            var b = BuildPackage();
            var days = Ok(App("GetItineraryList", new { PackageID = b.Package.ToString() }))["ItineraryListing"];
            // Day 3 has no location or description, so its line is "3 Beaches" followed by two
            // spaces.
            Assert.Equal("1 Arrival Panaji Check in/3 Beaches  ", string.Join("/", days.Select(d => d["Day"] + " " + d["Title"] + " " + d["Location"] + " " + d["Description"])));
            Assert.Equal(b.WiFi, (string)days[0]["facility"].Single()["FacilityName"]);
            Assert.Equal("Bay", (string)days[0]["Photo"].Single()["Title"]);
            Assert.NotEmpty(Api.Download((string)days[0]["Photo"].Single()["Image"]));
            // Day 3 was saved without a facility, so its list is empty rather than missing.
            Assert.Empty(days[1]["facility"]);
        }

        [Fact]
        public void GetFAQDataListsThePackageQuestions()
        {
            var b = BuildPackage();
            // A question of the same destination that no PackageFAQ links must not appear, which
            // Single enforces.
            NewFAQ(b.Destination, "Not linked?");
            var faq = Ok(App("GetFAQData", new { PackageID = b.Package.ToString() }))["data"].Single();
            Assert.Equal("Meals?/Yes.", faq["Question"] + "/" + faq["Answer"]);
        }

        [Fact]
        public void FAQDataListShowsTheGeneralQuestions()
        {
            string question = Api.Unique("How do I pay? ");
            // DestinationID 0 makes the question a general one, which FAQDataList lists.
            Ok(Admin("DestinationFAQ", new { ID = "0", DestinationID = 0, OrderNo = 1, Question = question, Answer = "By card.", OperationType = "insert", IsActive = 1 }));
            NewFAQ(NewDestination(), Api.Unique("Local? "));
            var reply = Ok(App("FAQDataList", "{}"));
            Assert.Equal("By card.", (string)reply["data"].Single(f => (string)f["Question"] == question)["Answer"]);
            // A question tied to a destination must stay out of the general list. It is found by
            // the prefix Api.Unique kept.
            Assert.DoesNotContain(reply["data"], f => ((string)f["Question"]).StartsWith("Local? "));
        }

        [Fact]
        public void GetCancellationChangeShowsTheGeneralPolicy()
        {
            string general = Api.Unique("Before 30 days "), own = Api.Unique("Package only ");
            // The policy with a NULL PackageID is general. The one tied to a package must not show
            // in GetCancellationChange.
            Api.Sql("INSERT INTO CancellationPolicy (PackageID, OrderNo, CancellationPer, Description) VALUES (NULL, 1, 25, @p0), (@p1, 1, 90, @p2)",
                general, NewPackage(NewDestination()), own);
            var policy = Ok(App("GetCancellationChange", "{}"))["data"];
            Assert.Equal(25m, (decimal)policy.Single(c => (string)c["Description"] == general)["CancellationPer"]);
            Assert.DoesNotContain(policy, c => (string)c["Description"] == own);
        }

        [Fact]
        public void GetHotelListListsTheHotelsOfTheDestination()
        {
            int destination = NewDestination();
            string name = Api.Unique("Hotel");
            int hotel = NewHotel(name, destination, "", "Front");
            // A hotel at another destination must not appear, which Single enforces.
            NewHotel(Api.Unique("Elsewhere"), NewDestination(), "");
            var row = Ok(App("GetHotelList", new { DestinationID = destination.ToString() }))["data"].Single();
            Assert.Equal(destination + "/" + hotel + "/" + name + "/5/hotel.test", row["DestinationID"] + "/" + row["HotelID"] + "/" + row["Name"] + "/" + row["Star"] + "/" + row["Website"]);
            Assert.NotEmpty(Api.Download((string)row["Image"]));
        }

        [Fact]
        public void HotelDetailsShowsTheHotelWithItsFacilitiesAndPictures()
        {
            string spaName = Api.Unique("Spa"), gymName = Api.Unique("Gym");
            int spa = Seed.Facility(spaName), gym = Seed.Facility(gymName);
            string name = Api.Unique("Hotel");
            int hotel = NewHotel(name, 0, spa + "," + gym, "Lobby", "Pool");
            var data = Ok(App("HotelDetails", new { HotelID = hotel.ToString() }))["data"].Single();
            var details = data["HotelDetails"].Single();
            // FacilityID comes back as both ids in ascending order. Math.Min and Math.Max build
            // that order whichever id is lower: spa 8 and gym 5 give "5,8".
            Assert.Equal(name + "/Beach Road/5/By the sea/" + Math.Min(spa, gym) + "," + Math.Max(spa, gym), details["Name"] + "/" + details["Address"] + "/" + details["Star"] + "/" + details["Description"] + "/" + details["FacilityID"]);
            // The facility names are expected with gym before spa.
            Assert.Equal(gymName + "/" + spaName, string.Join("/", data["FacilityList"].Select(f => (string)f["FacilityName"])));
            Assert.Equal("Lobby/Pool", string.Join("/", data["HotelPhotos"].Select(p => (string)p["Title"])));
            Assert.NotEmpty(Api.Download((string)details["Image"]));
        }

        [Fact]
        public void GetHotelPhotoListsThePicturesMainFirst()
        {
            int hotel = NewHotel(Api.Unique("Hotel"), 0, "", "Lobby", "Pool", "Bar");
            var photos = Ok(App("GetHotelPhoto", new { HotelID = hotel.ToString() }))["data"];
            // Lobby was uploaded first with the main flag and comes first. The others follow in
            // upload order.
            Assert.Equal("Lobby/Pool/Bar", string.Join("/", photos.Select(p => (string)p["Title"])));
            Assert.NotEmpty(Api.Download((string)photos[0]["Image"]));
        }

        [Fact]
        public void RequiredFieldsLeftEmptyAnswer400()
        {
            var cases = new (string Operation, object Body, string Message)[]
            {
                ("PackageDetails", new { UserID = "", PackageID = "" }, "Package ID is required."),
                ("PackageRate", new { UserID = "", PackageID = "1" }, "User ID is required."),
                ("PackageRate", new { UserID = "1", PackageID = "" }, "Package ID is required."),
                ("GetPackageHotelList", new { PackageID = "" }, "Package ID is required."),
                ("GetItineraryList", new { PackageID = "" }, "Package ID is required."),
                ("GetFAQData", new { PackageID = "" }, "Package ID is required."),
                ("GetHotelList", new { DestinationID = "" }, "Destination ID is required."),
                ("HotelDetails", new { HotelID = "" }, "Hotel ID is required."),
                ("GetHotelPhoto", new { HotelID = "" }, "Hotel ID is required."),
            };
            // Each case blanks one required field and expects status 400 with its message,
            // prefixed by the operation name.
            foreach (var c in cases)
            {
                var reply = App(c.Operation, c.Body);
                Assert.Equal(c.Operation + " 400 " + c.Message, c.Operation + " " + reply["status"] + " " + reply["message"]);
            }
        }

        [Fact]
        public void UnknownIdsAndEmptyListsAreNotFound()
        {
            var cases = new (string Operation, object Body)[]
            {
                ("PackageDetails", new { UserID = "", PackageID = "999999" }),
                ("PackageRate", new { UserID = NewUser(), PackageID = "999999" }),
                ("GetPackageHotelList", new { PackageID = "999999" }),
                ("GetItineraryList", new { PackageID = NewPackage(NewDestination()).ToString() }),
                ("GetFAQData", new { PackageID = "999999" }),
                ("GetHotelList", new { DestinationID = "999999" }),
                ("HotelDetails", new { HotelID = "999999" }),
                ("GetHotelPhoto", new { HotelID = NewHotel(Api.Unique("Hotel"), 0, "").ToString() }),
            };
            foreach (var c in cases)
            {
                var reply = App(c.Operation, c.Body);
                Assert.Equal(c.Operation + " 404 No data found", c.Operation + " " + reply["status"] + " " + reply["message"]);
            }
            // An unknown user asking for a real package's rate answers status 201 with "User not
            // found." rather than 404.
            var unknownUser = App("PackageRate", new { UserID = "999999", PackageID = NewPackage(NewDestination()).ToString() });
            Assert.Equal("201 User not found.", unknownUser["status"] + " " + unknownUser["message"]);
        }
    }
}
