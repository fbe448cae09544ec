/*
 * Drives the admin panel's user, employee, cashback and wishlist operations end to end. Each call
 * sends an anonymous body whose OperationType (insert, update, view or delete) picks the action,
 * then reads the reply's status, message and data. The User and Cashback builders fix every field,
 * so only the email, name, id or one edited value varies. AddUser picks the inserted row out of
 * the returned list by its email. Each test seeds its own rows under Api.Unique names, so tests
 * share no rows, and some tests read stored columns directly through Sql.
 */
using System.Linq;
using Newtonsoft.Json.Linq;
using Xunit;
using static CyroVik.Tests.Api;

namespace CyroVik.Tests
{
    // The admin panel's people: registered users, employees and their pictures, cashback offers, wishlists.
    public class PeopleTests
    {
        /// <summary>
        /// Builds a UsersRegistrations body; id "0" goes with insert, and city is the one field the
        /// update test changes, from Pune to Goa.
        /// </summary>
        static object User(string email, string op, string id = "0", string city = "Pune")
        {
            return new { ID = id, FirstName = "Asha", LastName = "Rao", EmailID = email, Password = "pw1", MobileNo = "9876500000", CityName = city,
                DOB = "1990-05-17", IsActive = "1", OperationType = op };
        }

        /// <summary>
        /// Builds a CashbackManagement body for every operation, view and delete included, which
        /// send the whole offer with the id; value is the only field the edit test changes.
        /// </summary>
        static object Cashback(string name, string op, string id = "0", string value = "10")
        {
            return new { ID = id, Name = name, CashbackValueType = "1", CashbackValue = value, MaxCashbackValue = "500", RedimDays = "30",
                MinPackageAmount = "5000", FromDate = "2030-01-01", ToDate = "2030-12-31", IsActive = "1", OperationType = op };
        }

        static string NewEmail() { return Api.Unique("p") + "@mail.test"; }

        static string AddUser(string email)
        {
            // Insert replies list users in data; Single picks the new row by email and throws if
            // none or more than one match, so every email must be unused.
            return (string)Admin("UsersRegistrations", User(email, "insert"))["data"].Single(u => (string)u["Email"] == email)["ID"];
        }

        [Fact]
        public void UsersRegistrationsAddsListsEditsAndRemovesAUser()
        {
            string email = NewEmail();
            var user = Admin("UsersRegistrations", User(email, "insert"))["data"].Single(u => (string)u["Email"] == email);
            Assert.Equal("1990-05-17", (string)user["DOB"]);
            // The reply leaves the password empty instead of echoing the stored one.
            Assert.Equal("", (string)user["Password"]);
            string id = (string)user["ID"];

            Assert.Equal("200", (string)Admin("UsersRegistrations", User(email, "update", id, "Goa"))["status"]);
            var view = Admin("UsersRegistrations", new { ID = id, OperationType = "view" });
            Assert.Equal("Goa", (string)view["data"].Single()["CityName"]);

            Assert.Equal("200", (string)Admin("UsersRegistrations", new { ID = id, OperationType = "delete" })["status"]);
            // After delete, a view of the same ID returns an empty data list.
            Assert.Empty(Admin("UsersRegistrations", new { ID = id, OperationType = "view" })["data"]);
        }

        [Fact]
        public void EmployeeIsAddedWithItsCityEditedAndRemoved()
        {
            string city = Api.Unique("City");
            // The employee is tied to a freshly inserted city so the view can be checked to show
            // the city's name rather than its ID.
            string cityId = (string)Admin("City", new { ID = "0", StateID = "1", Name = city, IsActive = "1", OperationType = "insert" })["data"]
                .Single(c => (string)c["Name"] == city)["ID"];
            string email = NewEmail();
            string id = Seed.Employee(email, cityId: cityId);

            var employee = Admin("Employee", new { ID = id, OperationType = "view" })["data"].Single();
            Assert.Equal(city, (string)employee["City"]);
            Assert.Equal("2024-04-01", (string)employee["JoiningDate"]);
            Assert.Equal("411001", (string)employee["Pincode"]);

            Assert.Equal(200, (int)Admin("Employee", Seed.EmployeeBody(email, "update", id, "9811111111"))["status"]);
            Assert.Equal("9811111111", (string)Admin("Employee", new { ID = id, OperationType = "view" })["data"].Single()["MobileNo"]);
            // A partial update sending only the security question and answer; the next view must
            // still blank the password and the answer.
            Ok(Admin("Employee", new { ID = id, SecurityQuestion = "Pet", SecurityAnswer = "Rex", OperationType = "update" }));
            var shown = Admin("Employee", new { ID = id, OperationType = "view" })["data"].Single();
            // Joining with a slash checks both fields at once: "/" means both came back empty.
            Assert.Equal("/", shown["Password"] + "/" + shown["SecurityAnswer"]);
            Ok(Admin("Employee", new { ID = id, Password = "", SecurityAnswer = "", OperationType = "update" }));   // the form sent back as shown
            // The raw columns show that the blank fields sent back kept the stored password "pw"
            // and answer "Rex".
            Assert.Equal("pw/Rex", Sql("SELECT CONCAT(Password, '/', SecurityAns) FROM Employee WHERE ID = @p0", id).Rows[0][0]);

            Assert.Equal(200, (int)Admin("Employee", new { ID = id, OperationType = "delete" })["status"]);
            // A deleted employee's view answers 404, unlike a deleted user's empty list.
            Assert.Equal(404, (int)Admin("Employee", new { ID = id, OperationType = "view" })["status"]);
        }

        [Fact]
        public void AdminProfileImageUploadSetsTheEmployeesPictureWhichIsServed()
        {
            string id = Seed.Employee(NewEmail());
            var reply = Api.Upload("AdminPanel", "AdminProfileImageUpload/" + id + "/Upload", Api.Png);
            Assert.Equal(200, (int)reply["status"]);
            string url = (string)reply["imagePath"];
            Assert.StartsWith(Api.Host + "Uploads/ProfileImage/", url);
            // The served file begins with FF D8, the JPEG start-of-image marker.
            Assert.Equal(new byte[] { 0xFF, 0xD8 }, Api.Download(url).Take(2));
            // The Image column holds only the text after the URL's last slash: for
            // .../ProfileImage/a.jpg it is a.jpg.
            Assert.Equal(url.Substring(url.LastIndexOf('/') + 1), Api.Sql("SELECT Image FROM Employee WHERE ID = @p0", id).Rows[0][0]);
        }

        [Fact]
        public void CashbackIsAddedEditedAndRemoved()
        {
            string name = Api.Unique("Cashback");
            var offer = Admin("CashbackManagement", Cashback(name, "insert"))["data"].Single(c => (string)c["Name"] == name);
            // The reply spells the fields CashBackValue and ReDimDays, unlike the body's
            // CashbackValue and RedimDays, and they must read back as the 10 and 30 sent.
            Assert.Equal(10, (int)offer["CashBackValue"]);
            Assert.Equal(30, (int)offer["ReDimDays"]);
            Assert.Equal("2030-12-31", (string)offer["ToDate"]);
            string id = (string)offer["ID"];

            // The update reply is not checked; the view below shows the value went from 10 to 15.
            Admin("CashbackManagement", Cashback(name, "update", id, "15"));
            Assert.Equal(15, (int)Admin("CashbackManagement", Cashback(name, "view", id))["data"].Single()["CashBackValue"]);

            Assert.Equal(200, (int)Admin("CashbackManagement", Cashback(name, "delete", id))["status"]);
            Assert.Equal(404, (int)Admin("CashbackManagement", Cashback(name, "view", id))["status"]);
        }

        [Fact]
        public void WishlistViewShowsAUsersPackagesAndDestinationsAndRemovesOne()
        {
            string email = NewEmail(), package = Api.Unique("Package"), destination = Api.Unique("Destination");
            string userId = AddUser(email);
            Seed.Wish(userId, Seed.Package(package), "1");
            Seed.Wish(userId, Seed.Destination(destination), "0");

            // ID "0" with a UserID lists that user's whole wishlist, package and destination
            // entries together.
            var list = Admin("WishlistView", new { ID = "0", UserID = userId, OperationType = "view" })["data"];
            Assert.Equal(2, list.Count());
            Assert.Equal("Package", (string)list.Single(w => (string)w["Name"] == package)["Type"]);
            var entry = list.Single(w => (string)w["Name"] == destination);
            Assert.Equal("Destination", (string)entry["Type"]);
            Assert.Equal(email, (string)entry["EmailID"]);

            // Delete takes the wishlist entry's own ID from the list, not the destination's ID.
            Assert.Equal(200, (int)Admin("WishlistView", new { ID = (string)entry["ID"], UserID = userId, OperationType = "delete" })["status"]);
            // Only the package entry is left, so Single finds exactly one row.
            Assert.Equal(package, (string)Admin("WishlistView", new { ID = "0", UserID = userId, OperationType = "view" })["data"].Single()["Name"]);
        }

        [Fact]
        public void RequiredFieldsLeftEmptyAnswer400WithTheCodesMessage()
        {
            var user = Admin("UsersRegistrations", User("", "insert"));
            Assert.Equal("400", (string)user["status"]);
            Assert.Equal("Email is required.", (string)user["message"]);
            var employee = Admin("Employee", Seed.EmployeeBody(NewEmail(), "insert", mobile: ""));
            Assert.Equal(400, (int)employee["status"]);
            Assert.Equal("Mobile is required.", (string)employee["message"]);
            Assert.Equal("OperationType is required.", (string)Admin("Employee", Seed.EmployeeBody(NewEmail(), ""))["message"]);
            var cashback = Admin("CashbackManagement", Cashback("", "insert"));
            Assert.Equal(400, (int)cashback["status"]);
            Assert.Equal("Cashback Title is required.", (string)cashback["message"]);
        }

        [Fact]
        public void UnknownIdsAreNotFound()
        {
            // An update of an unknown ID answers status 201 with a not-found message, not 404; the
            // operations below are checked for their own not-found messages.
            var user = Admin("UsersRegistrations", User(NewEmail(), "update", "999999"));
            Assert.Equal("201", (string)user["status"]);
            Assert.Equal("User not found.", (string)user["message"]);
            Assert.Equal("Employee not found.", (string)Admin("Employee", new { ID = "999999", OperationType = "delete" })["message"]);
            Assert.Equal("Cashback not found.", (string)Admin("CashbackManagement", Cashback(Api.Unique("Cashback"), "update", "999999"))["message"]);
            Assert.Equal("Wishlist entry not found.", (string)Admin("WishlistView", new { ID = "999999", UserID = "0", OperationType = "delete" })["message"]);
            // The upload route also checks the employee and answers 201 for an unknown ID.
            var upload = Api.Upload("AdminPanel", "AdminProfileImageUpload/999999/Upload", Api.Png);
            Assert.Equal(201, (int)upload["status"]);
            Assert.Equal("Employee not found.", (string)upload["message"]);
        }

        [Fact]
        public void DuplicatesAreRefused()
        {
            string email = NewEmail();
            AddUser(email);
            var user = Admin("UsersRegistrations", User(email, "insert"));
            Assert.Equal("201", (string)user["status"]);
            Assert.Equal("Email already exists.", (string)user["message"]);

            // An email already held by a user is accepted for a first employee, so users and
            // employees are checked for duplicates separately; only the second employee insert is
            // refused.
            Seed.Employee(email);
            var employee = Admin("Employee", Seed.EmployeeBody(email, "insert"));
            Assert.Equal(201, (int)employee["status"]);
            Assert.Equal("Employee already exists.", (string)employee["message"]);

            string name = Api.Unique("Cashback");
            Admin("CashbackManagement", Cashback(name, "insert"));
            Assert.Equal("Cashback already exists.", (string)Admin("CashbackManagement", Cashback(name, "insert"))["message"]);
        }
    }
}
