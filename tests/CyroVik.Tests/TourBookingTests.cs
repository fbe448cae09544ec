/*
 * Seed enters the rows the tests need through the same app and admin-panel operations a client
 * calls, and returns their IDs; PeopleTests uses it too. A seeded user is registered, then
 * verified with the code read from the captured SMS. A package brings its own destination and
 * uploaded picture. TourBookingTests books packages through WebTourBooking with dates relative to
 * today. It checks the saved booking, the SMS and the admin mail, the split between upcoming and
 * past bookings, and the update, delete and required-field replies.
 */
using System;
using System.Linq;
using System.Threading;
using Newtonsoft.Json.Linq;
using Xunit;
using static CyroVik.Tests.Api;

namespace CyroVik.Tests
{
    // Users, packages, bookings, wishlist entries, employees, hotels and master rows as the app and the admin panel enter them.
    static class Seed
    {
        /// <summary>
        /// The one Random for all seeding; every use locks it, because Random must not be called
        /// from several threads at once and xUnit runs test classes in parallel.
        /// </summary>
        static readonly Random random = new Random();

        // A user signed up with RegisterUser and verified with the code the SMS carried.
        public static int User(string name)
        {
            string mobile;
            // Next(100000000, 999999999) gives nine digits, so the mobile has ten digits starting
            // with 9, e.g. 9123456789.
            lock (random) mobile = "9" + random.Next(100000000, 999999999);
            var reply = Ok(App("RegisterUser", new { UserName = name, Email = Api.Unique("u") + "@test.com", Password = "secret", MobileNo = mobile, DeviceToken = "tok", DeviceType = 1 }));
            string id = (string)reply["data"][0]["ID"];
            // The captured SMS lists the number with 91 in front; Last takes the newest message to
            // that number.
            string sms = (string)Api.Sms().Last(m => (string)m["mobile"] == "91" + mobile)["message"];
            // The code is the first run of four to six digits in the message.
            Ok(App("VerificationCode", new { UserID = id, VerificationCode = System.Text.RegularExpressions.Regex.Match(sms, @"\d{4,6}").Value }));
            return int.Parse(id);
        }

        // A destination as the admin panel's Destination operation enters it.
        public static int Destination(string name)
        {
            return (int)Ok(Admin("Destination", new { ID = "0", TourTypeID = "0", TourCategory = "", CountryID = "0", DestinationName = name, BestTimeToVisit = "Winter", Description = "", HotelID = "0", Document = "", IsCustomize = "0", IsActive = "1", OperationType = "insert" }))["AutoID"];
        }

        // A package of a destination with a main picture, entered through Destination, DestinationImage and Package.
        public static int Package(string name)
        {
            int destination = Destination(name + " coast");
            // The picture uploaded here for the destination is the DestinationImage row that the
            // booking history test later expects as the booking's Image.
            Ok(Api.Upload("AdminPanel", "DestinationImage/0/" + destination + "/coast/1/Insert", Api.Png));
            return (int)Ok(Admin("Package", new { ID = "0", DestinationID = destination, PackageName = name, Day = 4, Night = 3, Description = "", Notes = "", IsDiscount = "0", Discount = "0", IsRupees = 0, FacilityID = "", UserID = 0, IsCustomize = 0, IsFixedDate = 0, IsGroupPackage = 0, MinAmountPaid = 0, FixedDate = "", OperationType = "insert", IsActive = 1 }))["AutoID"];
        }

        // A master row entered by the admin panel (TourType, Country, State, City, WayToReach, Facility, CarType, ...), found by its unique name.
        public static string Master(string operation, object body, string name)
        {
            // Insert replies list the whole table in data; Single picks the row by name and throws
            // unless exactly one matches, so callers pass Api.Unique names.
            return (string)Ok(Admin(operation, body))["data"].Single(r => (string)r["Name"] == name)["ID"];
        }

        public static int Facility(string name)
        {
            return int.Parse(Master("Facility", new { ID = "0", Name = name, Description = "", IsActive = 1, OperationType = "insert" }, name));
        }

        // The admin panel's Hotel body (insert) of a hotel by the sea.
        public static object HotelBody(string name, int packageId = 0, int destination = 0, string facilities = "", string star = "5")
        {
            return new { ID = "0", Name = name, PackageID = packageId.ToString(), DestinationID = destination.ToString(), Description = "By the sea", Address = "Beach Road", Landmark = "", CountryID = "0", CityID = "0", Zipcode = "403001", MobileNo = "9000", Website = "hotel.test", Landline = "", Email = "h@hotel.test", Rating = "4", Star = star, FacilityType = facilities, IsActive = "1", OperationType = "insert" };
        }

        // An employee as the admin panel's Employee operation takes it; the operation stores the password as sent.
        public static object EmployeeBody(string email, string op, string id = "0", string mobile = "9800000001", string cityId = "", string password = "pw")
        {
            // Mobile, cityId and password are parameters so tests can send an empty mobile, a real
            // city or another password; an update passes the existing id.
            return new { ID = id, FirstName = "Ravi", LastName = "Kumar", EmailID = email, Password = password, MobileNo = mobile, CityID = cityId, Pincode = "411001",
                RoleID = "1", DepartmetID = "1", DesignationID = "2", JoiningDate = "2024-04-01", IsActive = "1", OperationType = op };
        }

        public static string Employee(string email, string mobile = "9800000001", string cityId = "", string password = "pw")
        {
            // The new employee is found by email in the returned list, so each call needs an email
            // no other employee has.
            return (string)Ok(Admin("Employee", EmployeeBody(email, "insert", mobile: mobile, cityId: cityId, password: password)))["data"].Single(e => (string)e["EmailID"] == email)["ID"];
        }

        // The app's wishlist toggle: adds a package (isPackage "1") or a destination ("0").
        public static void Wish(string user, int id, string isPackage) { Ok(App("WishlistInsertDelete", new { UserID = user, PackageID = id.ToString(), IsPackage = isPackage })); }

        /// <summary>
        /// Not wrapped in Ok, so callers can assert failing replies. The adult 20000 plus child
        /// 5000 amounts make the 25000 total later read as 25000.00. OprationType also selects
        /// Update, with bookingId naming the booking.
        /// </summary>
        public static JToken Book(int user, int package, string from, string to, string operation = "Insert", string bookingId = "0")
        {
            return Api.Post("App", "WebTourBooking", new
            {
                OprationType = operation, TourBookingID = bookingId, UserID = user.ToString(), PackageID = package.ToString(),
                FromLocation = "Pune & Goa", PickupLocation = "Station", DepartureDate = from, EndDate = to, EmailID = "guest@cyrovik.test",
                MobileNo = "9876543210", NoOfAdults = "2", NoOfChild = "1", NoOfInfants = "0", AdultsAmount = "20000", ChildAmount = "5000",
                InfantAmount = "0", TotalAmount = "25000", NoofChildrenwithBed = "0", ChildWithBedRate = "0", NoofThreeSharing = "0",
                NoofFourSharing = "0", ThreeSharingRate = "0", FourSharingRate = "0"
            });
        }

        /// <summary>
        /// Thirty days after or before today, as yyyy-MM-dd, so a booking on Upcoming lies ahead
        /// and one on Past is over whenever the test runs.
        /// </summary>
        public static string Upcoming { get { return DateTime.Today.AddDays(30).ToString("yyyy-MM-dd"); } }
        public static string Past { get { return DateTime.Today.AddDays(-30).ToString("yyyy-MM-dd"); } }
    }

    public class TourBookingTests
    {
        [Fact]
        public void WebTourBookingSavesTheBookingAndTellsTheAdmin()
        {
            string name = Api.Unique("Asha ");
            int user = Seed.User(name);
            string package = Api.Unique("Goa Beach ");
            var reply = Seed.Book(user, Seed.Package(package), Seed.Upcoming, Seed.Upcoming);
            Assert.Equal(200, (int)reply["status"]);
            var booking = reply["data"].Single();
            Assert.Equal(package, (string)booking["PackageName"]);
            Assert.Equal(name, (string)booking["UserName"]);
            // The reference is TB plus the ID padded to six digits: ID 42 gives TB000042.
            Assert.Equal("TB" + ((int)booking["ID"]).ToString("D6"), (string)booking["BookingRefNo"]);
            // The departure date comes back with the time 00:00 added.
            Assert.Equal(Seed.Upcoming + " 00:00", (string)booking["DepartureDatetime"]);
            // An SMS to the fixed number 9000000002 must carry the user's name.
            Assert.Contains(Api.Sms(), s => (string)s["mobile"] == "9000000002" && ((string)s["message"]).Contains(name));
            // The mail can arrive after the reply, so it is polled up to 50 times at 100 ms, about
            // five seconds.
            for (int i = 0; i < 50 && !Api.Mails().Any(m => m.Contains(package)); i++) Thread.Sleep(100);
            Assert.Contains(Api.Mails(), m => m.Contains(package) && m.Contains("admin@cyrovik.test") && m.Contains("Destination Name :- </strong>  Pune &amp; Goa<br>"));
        }

        [Fact]
        public void BookingHistoryShowsUpcomingAndPastBookings()
        {
            int user = Seed.User("Ravi");
            int package = Seed.Package(Api.Unique("Kerala "));
            string upcoming = (string)Seed.Book(user, package, Seed.Upcoming, Seed.Upcoming)["data"][0]["ID"];
            string past = (string)Seed.Book(user, package, Seed.Past, Seed.Past)["data"][0]["ID"];
            // A quote request is written straight into the table, which gives the history its
            // Request section with 3 adults and 1 child with bed.
            Api.Sql("INSERT INTO QuoteRequest (UserID, IsPackage, PackageID, NoOfAdults, NoOfChildWithBed) VALUES (@p0, 1, @p1, 3, 1)", user, package);
            var reply = Api.Post("App", "BookingHistory", new { UserID = user.ToString() });
            Assert.Equal(200, (int)reply["status"]);
            // Only the upcoming booking is under Bookings; the past one is under PastBookings.
            var booking = reply["data"][0]["Bookings"].Single();
            Assert.Equal(upcoming, (string)booking["BookingID"]);
            Assert.Equal(Seed.Upcoming, (string)booking["TourDate"]);
            Assert.Equal("Upcoming", (string)booking["TourStatus"]);
            Assert.Equal("25000.00", (string)booking["TotalAmount"]);
            string image = (string)Api.Sql("SELECT di.Image FROM DestinationImage di JOIN Package p ON p.DestinationID = di.DestinationID WHERE p.ID = @p0", package).Rows[0][0];
            // The image is the DestinationImage file name behind the fixed host's
            // Uploads/Destination/ path.
            Assert.Equal("http://127.0.0.1:8080/Uploads/Destination/" + image, (string)booking["Image"]);
            Assert.Equal(past, (string)reply["data"][0]["PastBookings"].Single()["BookingID"]);
            var request = reply["data"][0]["Request"].Single();
            Assert.Equal("3", (string)request["Adultcount"]);
            Assert.Equal("1", (string)request["NoofChildWithBed"]);
        }

        [Fact]
        public void PastBookingHistoryShowsOnlyToursThatAreOver()
        {
            int user = Seed.User("Meera");
            string package = Api.Unique("Ladakh ");
            int packageId = Seed.Package(package);
            // An upcoming booking that must not show in the past history.
            Seed.Book(user, packageId, Seed.Upcoming, Seed.Upcoming);
            string past = (string)Seed.Book(user, packageId, Seed.Past, Seed.Past)["data"][0]["ID"];
            var reply = Api.Post("App", "PastBookingHistory", new { UserID = user.ToString() });
            Assert.Equal(200, (int)reply["status"]);
            var booking = reply["data"].Single();
            Assert.Equal(past, (string)booking["BookingID"]);
            Assert.Equal(package, (string)booking["PackageName"]);
            Assert.Equal(Seed.Past, (string)booking["TourDate"]);
            // A fresh user with no bookings gets 404.
            Assert.Equal(404, (int)Api.Post("App", "PastBookingHistory", new { UserID = Seed.User("Nobody").ToString() })["status"]);
        }

        [Fact]
        public void WebTourBookingViewsUpdatesDeletesAndRefusesWhatIsMissing()
        {
            int user = Seed.User("Kiran");
            int package = Seed.Package(Api.Unique("Sikkim "));
            string id = (string)Seed.Book(user, package, Seed.Upcoming, Seed.Upcoming)["data"][0]["ID"];
            string end = DateTime.Today.AddDays(35).ToString("yyyy-MM-dd");
            // Update moves the end date from today plus 30 days to today plus 35, which the view
            // then shows.
            Assert.Equal("Tour booking updated.", (string)Seed.Book(user, package, Seed.Upcoming, end, "Update", id)["message"]);
            var view = Api.Post("App", "WebTourBooking", new { OprationType = "View", TourBookingID = id });
            Assert.Equal(end, (string)view["data"].Single()["EndDate"]);
            Assert.Equal(200, (int)Api.Post("App", "WebTourBooking", new { OprationType = "Delete", TourBookingID = id })["status"]);
            var gone = Api.Post("App", "WebTourBooking", new { OprationType = "View", TourBookingID = id });
            // Viewing a deleted booking answers 201 with a not-found message.
            Assert.Equal(201, (int)gone["status"]);
            Assert.Equal("Tour booking not found.", (string)gone["message"]);

            // Each check leaves one required field empty; the messages keep the "Opration"
            // spelling.
            var noType = Api.Post("App", "WebTourBooking", new { OprationType = "" });
            Assert.Equal("Opration Type is required.", (string)noType["message"]);
            var noDate = Seed.Book(user, package, "", Seed.Upcoming);
            Assert.Equal(400, (int)noDate["status"]);
            Assert.Equal("Departure Date is required.", (string)noDate["message"]);
            var noId = Api.Post("App", "WebTourBooking", new { OprationType = "View", TourBookingID = "" });
            Assert.Equal("Tour Booking ID is required.", (string)noId["message"]);
        }
    }
}
