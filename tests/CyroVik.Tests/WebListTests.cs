/*
 * Checks the website list and form endpoints of the AdminPanel controller. Each test seeds its own
 * rows, either through Seed helpers or direct SQL via Api.Sql and Api.SqlId. It then posts to one
 * endpoint and asserts on the status, the fields of the returned data and the message for bad
 * input. Blogs, offers and inquiries are found by a name from Api.Unique, so rows that other tests
 * leave behind do not match.
 */
using System;
using System.Linq;
using Xunit;

namespace CyroVik.Tests
{
    // The website's lists; blogs, offers, payments and user notifications are filled by the test's own SQL.
    public class WebListTests
    {
        [Fact]
        public void WebPaymentListShowsPaidAndDueAmounts()
        {
            int user = Seed.User("Payer");
            string booking = (string)Seed.Book(user, Seed.Package(Api.Unique("Andaman ")), Seed.Upcoming, Seed.Upcoming)["data"][0]["ID"];
            // Inserts two payments on one booking: 10000 with PaymentStatus 1 and 5000 with
            // PaymentStatus 0.
            Api.Sql("INSERT INTO Payment (TourBookingID, PaymentID, Amount, Mode, PaymentStatus) VALUES (@p0, 'pay_ok', 10000, 'Card', 1), (@p0, 'pay_fail', 5000, 'Card', 0)", booking);
            int due = Api.SqlId("INSERT INTO Installment (TourBookingID, DueDate, DueAmount) VALUES (@p0, '2030-04-01', 15000)", booking);
            // Only this user's single booking is expected back, so Single() fails if the reply
            // holds more or fewer entries.
            var reply = Api.Post("AdminPanel", "WebPaymentList", new { UserID = user.ToString() });
            Assert.Equal(200, (int)reply["status"]);
            var entry = reply["data"].Single();
            // 10000.00 rather than 15000.00 means the 5000 payment with status 0 is not counted in
            // the paid total. Both payments still appear in PaidPayment, as Success then Fail.
            Assert.Equal("10000.00", (string)entry["TotalPaidAmount"]);
            // The due total equals the one 15000 installment. Its id, returned by SqlId, is
            // compared as a string.
            Assert.Equal("15000.00", (string)entry["TotalDueAmount"]);
            Assert.Equal(new[] { "Success", "Fail" }, entry["PaidPayment"].Select(p => (string)p["PaymentStatus"]));
            Assert.Equal(due.ToString(), (string)entry["DuePayment"].Single()["InstallmentId"]);
            // An empty UserID gives this message.
            Assert.Equal("User ID is required.", (string)Api.Post("AdminPanel", "WebPaymentList", new { UserID = "" })["message"]);
        }

        [Fact]
        public void WebBlogListShowsEachBlogWithItsImages()
        {
            string title = Api.Unique("Monsoon in Goa ");
            int blog = Api.SqlId("INSERT INTO Blog (Title, BlogDate, ShortDescription, ViewCount, UserImage) VALUES (@p0, '2030-01-02', 'Rain', 7, 'me.jpg')", title);
            Api.Sql("INSERT INTO BlogImage (BlogID, AltTag, Image) VALUES (@p0, 'beach', 'beach.jpg')", blog);
            var reply = Api.Post("AdminPanel", "WebBlogList", "{}");
            Assert.Equal(200, (int)reply["status"]);
            // Single needs exactly one blog with this title, so the unique title is what picks out
            // this test's row among all blogs.
            var entry = reply["data"].Single(b => (string)b["Title"] == title);
            Assert.Equal("2030-01-02", (string)entry["BlogDate"]);
            Assert.Equal(7, (int)entry["ViewCount"]);
            // The stored file name comes back as a full URL under Uploads/Blog, not as the bare
            // name that was inserted.
            Assert.Equal("http://127.0.0.1:8080/Uploads/Blog/beach.jpg", (string)entry["BlogImage"].Single()["Image"]);
        }

        [Fact]
        public void WebInquiryIsKeptAndNeedsAllItsFields()
        {
            string name = Api.Unique("Visitor ");
            var reply = Api.Post("AdminPanel", "WebInquiry", new { Name = name, Phone = "9000000009", Email = "v@cyrovik.test", Message = "Trips in May?" });
            Assert.Equal(200, (int)reply["status"]);
            Assert.Equal("Trips in May?", Api.Sql("SELECT Message FROM Inquiry WHERE Name = @p0", name).Rows[0][0]);
            // Every field but Phone is filled, so the 400 status and message are tied to Phone
            // alone.
            var noPhone = Api.Post("AdminPanel", "WebInquiry", new { Name = name, Phone = "", Email = "v@cyrovik.test", Message = "Hi" });
            Assert.Equal(400, (int)noPhone["status"]);
            Assert.Equal("Phone is required.", (string)noPhone["message"]);
        }

        [Fact]
        public void WebOffersListShowsOffersThatHaveNotEnded()
        {
            string running = Api.Unique("Summer "), ended = Api.Unique("Winter ");
            // The first offer runs from the database's current date for nine days. The second
            // ended in January 2020 and must not be listed.
            Api.Sql("INSERT INTO Offer (Name, FromDate, ToDate, Link, Image) VALUES (@p0, CURDATE(), CURDATE() + INTERVAL 9 DAY, '/summer', 's.jpg'), (@p1, '2020-01-01', '2020-01-31', '/w', 'w.jpg')", running, ended);
            var reply = Api.Post("AdminPanel", "WebOffersList", "{}");
            var offer = reply["data"].Single(o => (string)o["Name"] == running);
            // CURDATE is the database's date and DateTime.Today is the test machine's, so this
            // check assumes both are on the same day.
            Assert.Equal(DateTime.Today.AddDays(9).ToString("yyyy-MM-dd"), (string)offer["ToDate"]);
            Assert.Equal("http://127.0.0.1:8080/Uploads/Offers/s.jpg", (string)offer["Image"]);
            Assert.DoesNotContain(reply["data"], o => (string)o["Name"] == ended);
        }

        [Fact]
        public void WebDashboardCountsTheUsersBookings()
        {
            int user = Seed.User("Dash");
            int package = Seed.Package(Api.Unique("Kashmir "));
            string booking = (string)Seed.Book(user, package, Seed.Upcoming, Seed.Upcoming)["data"][0]["ID"];
            // Adds two general bookings, A and B, to the user's tour booking. The dashboard should
            // count them as 2, with no flight bookings.
            foreach (var number in new[] { "A", "B" })
                Api.Post("AdminPanel", "AdminGeneralBooking", new
                {
                    UserID = user, BookingID = int.Parse(booking), BookingTitle = "Boat", BookingRefNo = Api.Unique(number), BookingDatetime = "2030-05-11 18:30",
                    FromLocation = "Dal", ToLocation = "Dal", Amount = "900", IsActive = 1, OperationType = "Insert"
                });
            Api.Sql("INSERT INTO UserNotification (UserID, BookingID, PackageID, NotificationType, NotificationTitle) VALUES (@p0, @p1, @p2, 'Booking', 'Tickets ready')", user, booking, package);
            var reply = Api.Post("AdminPanel", "WebDashboard", new { UserID = user });
            Assert.Equal(200, (int)reply["status"]);
            var dashboard = reply["data"].Single();
            Assert.Equal(2, (int)dashboard["GeneralBookings"]);
            Assert.Equal(0, (int)dashboard["FlightBookings"]);
            Assert.Equal(package, (int)dashboard["tourPackage"].Single()["PackageID"]);
            Assert.Equal("Tickets ready", (string)dashboard["notification"].Single()["NotificationTitle"]);
            // UserID 0 has no user, and the expected reply is status 201 with a message rather
            // than a 400.
            var unknown = Api.Post("AdminPanel", "WebDashboard", new { UserID = 0 });
            Assert.Equal(201, (int)unknown["status"]);
            Assert.Equal("User not found.", (string)unknown["message"]);
        }
    }
}
