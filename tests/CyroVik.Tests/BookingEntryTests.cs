/*
 * Tests for the AdminPanel operations that add hotel, flight, train, car and general bookings to a
 * tour booking. Each test first makes a fresh user and a tour booking of a new package. The
 * helpers then post one entry each, filled with fixed dates so the split date and time fields can
 * be checked exactly. Master rows such as flight classes and car types get unique names. Most
 * checks read back the reply of an insert, a list or a view.
 */
using System.Linq;
using Newtonsoft.Json.Linq;
using Xunit;

namespace CyroVik.Tests
{
    // The admin's entries of the hotel, flight, train, car and other bookings that make up a tour booking.
    public class BookingEntryTests
    {
        /// <summary>
        /// Creates a new user and a booking of a new package, both dated Seed.Upcoming. It returns
        /// the booking ID and hands out the user ID through user.
        /// </summary>
        static int TourBooking(out int user)
        {
            user = Seed.User("Entry guest");
            // Api.Ok fails the test unless the booking is answered with 200.
            return (int)Api.Ok(Seed.Book(user, Seed.Package(Api.Unique("Entry tour ")), Seed.Upcoming, Seed.Upcoming))["data"][0]["ID"];
        }

        /// <summary>
        /// Each call first creates a new four-star hotel, so two calls never share a hotel ID. An
        /// insert uses id 0; an update passes the existing entry's ID with "Update".
        /// </summary>
        static JToken Hotel(int user, int booking, string number, string operation = "Insert", int id = 0)
        {
            int hotel = (int)Api.Ok(Api.Admin("Hotel", Seed.HotelBody("Sea View " + number, star: "4")))["data"].Single()["ID"];
            return Api.Post("AdminPanel", "HotelBooking", new
            {
                ID = id, UserID = user, BookingID = booking, HotelID = hotel, CheckInDate = "2030-05-10 14:00", CheckOutDate = "2030-05-13 11:00",
                Nights = 3, RoomTypeID = 0, ExtraBed = 1, Notes = "Sea side", HotelBookingNo = number, IsActive = 1, OperationType = operation
            });
        }

        static JToken Flight(int user, int booking, string className = null)
        {
            // A unique class name keeps the FlightClass insert from clashing with classes made by
            // other tests.
            className = className ?? Api.Unique("Economy");
            // Seed.Master answers the class ID as a string.
            int cls = int.Parse(Seed.Master("FlightClass", new { ID = "0", Name = className, IsActive = 1, OperationType = "insert" }, className));
            return Api.Post("AdminPanel", "FlightBooking", new
            {
                UserID = user, BookingID = booking, ClassID = cls, Airline = "IndiGo", PNR = Api.Unique("P"), FlightNo = "6E-101",
                FromShortName = "PNQ", ToShortName = "GOI", FromLocation = "Pune", ToLocation = "Goa", FlightDeptDatetime = "2030-05-10 06:05",
                FlightArrvDatetime = "2030-05-10 07:15", Terminal = "1", DeptAirportName = "Lohegaon", ArravAirportName = "Dabolim", SeatNo = "12A",
                IsActive = 1, OperationType = "Insert"
            });
        }

        static JToken Train(int user, int booking)
        {
            return Api.Post("AdminPanel", "AdminTrainBooking", new
            {
                UserID = user, BookingID = booking, PNRNo = Api.Unique("T"), TrainNo = "12051", TrainName = "Jan Shatabdi", DepDateTime = "2030-05-10 05:10",
                ArrDateTime = "2030-05-10 13:40", Class = "CC", FromShortCode = "CSMT", ToShortCode = "MAO", FromLocation = "Mumbai", ToLocation = "Madgaon",
                SeatNo = "C1-22", IsActive = 1, OperationType = "Insert"
            });
        }

        /// <summary>
        /// A car number of "" lets a test check that the number is required.
        /// </summary>
        static JToken Car(int user, int booking, string carNumber = "GA-01-1234", string typeName = null)
        {
            typeName = typeName ?? Api.Unique("Sedan");
            string type = Seed.Master("CarType", new { ID = "0", Name = typeName, IsActive = 1, OperationType = "insert" }, typeName);
            return Api.Post("AdminPanel", "AdminCarBooking", new
            {
                UserID = user, BookingID = booking, CarCompanyName = "Zoom Cars", CarBookingRefNo = Api.Unique("C"), DriverName = "Ramesh",
                DriverMobileNo = "9000000003", BookDatetime = "2030-05-01 10:00", CarNumber = carNumber, FromLocation = "Airport", ToLocation = "Hotel",
                CarTypeID = type, PickupTime = "07:30", DropTime = "08:45", PickupDate = "2030-05-10", DropDate = "2030-05-10",
                IsActive = 1, OperationType = "Insert"
            });
        }

        static JToken General(int user, int booking)
        {
            return Api.Post("AdminPanel", "AdminGeneralBooking", new
            {
                UserID = user, BookingID = booking, BookingTitle = "Sunset cruise", BookingRefNo = Api.Unique("G"), BookingDatetime = "2030-05-11 18:30",
                FromLocation = "Panaji", ToLocation = "Mandovi", Amount = "1500", Remarks = "Two seats", IsActive = 1, OperationType = "Insert"
            });
        }

        [Fact]
        public void HotelBookingIsListedForItsTourBooking()
        {
            // user is declared first, so TourBooking can fill it through out while booking takes
            // the return value.
            int user, booking = TourBooking(out user);
            Assert.Equal(200, (int)Hotel(user, booking, Api.Unique("HB"))["status"]);
            // Listing by BookingID gives this one hotel entry; Single checks there are no others.
            var entry = Api.Post("AdminPanel", "HotelBooking", new { BookingID = booking, OperationType = "list" })["data"].Single();
            Assert.StartsWith("Sea View HB", (string)entry["HotelName"]);
            Assert.Equal("4", (string)entry["Star"]);
            Assert.Equal("2030-05-13", (string)entry["CheckOutDate"]);
            // "2030-05-13 11:00" comes back split into "2030-05-13" and "11:00".
            Assert.Equal("11:00", (string)entry["CheckOutTime"]);
            Assert.Equal(user, (int)entry["UserId"]);
        }

        [Fact]
        public void FlightBookingSplitsDepartureAndArrival()
        {
            int user, booking = TourBooking(out user);
            string economy = Api.Unique("Economy");
            var entry = Flight(user, booking, economy)["data"].Single();
            Assert.Equal(economy, (string)entry["ClassName"]);
            Assert.Equal("2030-05-10", (string)entry["FlightDeptDate"]);
            Assert.Equal("06:05", (string)entry["FlightDeptTime"]);
            Assert.Equal("07:15", (string)entry["FlightArrvTime"]);
            // Listing by user finds the single flight and shows which tour booking it belongs to.
            Assert.Equal(booking, (int)Api.Post("AdminPanel", "FlightBooking", new { UserID = user, OperationType = "list" })["data"].Single()["BookingID"]);
        }

        [Fact]
        public void AdminTrainBookingIsSaved()
        {
            int user, booking = TourBooking(out user);
            var saved = Train(user, booking);
            Assert.Equal("Train booking saved.", (string)saved["message"]);
            var entry = saved["data"].Single();
            Assert.Equal("Jan Shatabdi", (string)entry["TrainName"]);
            Assert.Equal("13:40", (string)entry["ArrvTime"]);
            // The PNR was made by Api.Unique("T"), so it starts with "T".
            Assert.StartsWith("T", (string)entry["PNRNo"]);
        }

        [Fact]
        public void AdminCarBookingShowsTheCarType()
        {
            int user, booking = TourBooking(out user);
            string sedan = Api.Unique("Sedan");
            var entry = Car(user, booking, typeName: sedan)["data"].Single();
            Assert.Equal(sedan, (string)entry["CarTypeName"]);
            Assert.Equal("07:30", (string)entry["PickupTime"]);
            Assert.Equal("2030-05-10", (string)entry["DropDate"]);
            // BookDatetime comes back whole, while pickup and drop come as separate date and time
            // fields.
            Assert.Equal("2030-05-01 10:00", (string)entry["BookDatetime"]);
        }

        [Fact]
        public void AdminGeneralBookingIsSaved()
        {
            int user, booking = TourBooking(out user);
            var entry = General(user, booking)["data"].Single();
            // Amount was sent as the string "1500" and comes back as a number.
            Assert.Equal(1500, (int)entry["Amount"]);
            Assert.Equal("2030-05-11", (string)entry["BookingDate"]);
            Assert.Equal("18:30", (string)entry["BookingTime"]);
        }

        [Fact]
        public void BookingImageUploadSetsAndRemovesThePictureOfEachBookingType()
        {
            int user, booking = TourBooking(out user);
            // All five entries hang off the same tour booking and are made before the loop starts.
            var entries = new[]
            {
                new { Type = "Hotel", Op = "HotelBooking", Entry = Hotel(user, booking, Api.Unique("HB")) },
                new { Type = "Flight", Op = "FlightBooking", Entry = Flight(user, booking) },
                new { Type = "Train", Op = "AdminTrainBooking", Entry = Train(user, booking) },
                new { Type = "Car", Op = "AdminCarBooking", Entry = Car(user, booking) },
                new { Type = "General", Op = "AdminGeneralBooking", Entry = General(user, booking) }
            };
            foreach (var e in entries)
            {
                int id = (int)e.Entry["data"][0]["ID"];
                // The path reads BookingImageUpload/{entry ID}/{action}/{type}. Type picks the
                // table the entry ID refers to.
                var saved = Api.Upload("AdminPanel", "BookingImageUpload/" + id + "/insert/" + e.Type, Api.Png);
                Assert.Equal("Booking image saved.", (string)saved["message"]);
                string url = (string)saved["ImagePath"];
                // The served file starts with 0xFF 0xD8, the JPEG start marker.
                Assert.Equal(new byte[] { 0xFF, 0xD8 }, Api.Download(url).Take(2));
                var listed = Api.Post("AdminPanel", e.Op, new { ID = id, OperationType = "view" })["data"].Single();
                Assert.Equal(url, (string)listed["Image"]);
                // Delete needs no picture, so an empty body is sent.
                Assert.Equal("Booking image deleted.", (string)Api.Upload("AdminPanel", "BookingImageUpload/" + id + "/Delete/" + e.Type, new byte[0])["message"]);
                // After the delete, the entry's Image reads "", not null.
                Assert.Equal("", (string)Api.Post("AdminPanel", e.Op, new { ID = id, OperationType = "view" })["data"].Single()["Image"]);
            }
            // Entry ID 0 matches no booking entry.
            Assert.Equal("Booking not found.", (string)Api.Upload("AdminPanel", "BookingImageUpload/0/insert/Car", Api.Png)["message"]);
            // The unknown type "Bus" is refused with the type message.
            Assert.Equal("Booking type not found.", (string)Api.Upload("AdminPanel", "BookingImageUpload/1/insert/Bus", Api.Png)["message"]);
        }

        [Fact]
        public void BookingEntriesRefuseMissingFieldsDuplicatesAndUnknownIds()
        {
            int user, booking = TourBooking(out user);
            string number = Api.Unique("HB");
            int id = (int)Hotel(user, booking, number)["data"][0]["ID"];
            // The second entry has the same reference number under the same tour booking. It is
            // refused with 201, even though Hotel made a new hotel for it.
            var duplicate = Hotel(user, booking, number);
            Assert.Equal(201, (int)duplicate["status"]);
            Assert.Equal("Hotel booking already exists.", (string)duplicate["message"]);
            // An update that empties the reference number is refused with 400 before anything is
            // saved.
            var empty = Hotel(user, booking, "", "Update", id);
            Assert.Equal(400, (int)empty["status"]);
            Assert.Equal("Hotel Booking Reference No is required.", (string)empty["message"]);
            Assert.Equal("Hotel booking updated.", (string)Hotel(user, booking, Api.Unique("HB"), "Update", id)["message"]);
            Assert.Equal("Hotel booking deleted.", (string)Api.Post("AdminPanel", "HotelBooking", new { ID = id, OperationType = "Delete" })["message"]);
            // Deleting the same ID a second time finds nothing to delete.
            var unknown = Api.Post("AdminPanel", "HotelBooking", new { ID = id, OperationType = "Delete" });
            Assert.Equal("Hotel booking not found.", (string)unknown["message"]);

            // The car entry has an empty car number.
            var noCar = Car(user, booking, "");
            Assert.Equal(400, (int)noCar["status"]);
            Assert.Equal("Car No is required.", (string)noCar["message"]);
        }
    }
}
