/*
 * End-to-end tests of the user account operations of the App service, run over HTTP against the
 * started program. Each test registers fresh users with unique email, mobile and name, so tests do
 * not see each other's data. Most tests then read what the program sent out: the newest SMS logged
 * for the number and the raw mails, through Api. Register drives the usual order: RegisterUser,
 * then read the code from the SMS, then VerificationCode. Where no operation can create the data a
 * test needs, the test reads or writes the tables directly through Api.Sql.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using Newtonsoft.Json.Linq;
using Xunit;

namespace CyroVik.Tests
{
    // Accounts and the user's own area (App): sign-up, login, passwords, dossier PIN, uploads, inbox, reviews, wishlist.
    public class AccountTests
    {
        class User { public string ID, Email, Mobile, Password, Name; }

        /// <summary>
        /// One shared generator for all tests; it is only touched under a lock because Random is
        /// not thread-safe and xUnit may run test classes in parallel.
        /// </summary>
        static readonly Random random = new Random();

        /// <summary>
        /// Builds a ten-digit number starting with 9. Next's upper bound is exclusive, so for
        /// example "9" + 123456789 gives "9123456789".
        /// </summary>
        static string NewMobile() { lock (random) return "9" + random.Next(100000000, 999999999); }

        // The last SMS the gateway stand-in got for this number.
        static string Sms(string mobile) { return (string)Api.Sms().Last(s => (string)s["mobile"] == "91" + mobile)["message"]; }

        /// <summary>
        /// Returns the first run of 4 to 6 digits, so the code must be the first digit run in the
        /// text. For example, "Your code is 482913" gives "482913".
        /// </summary>
        static string Code(string sms) { return Regex.Match(sms, @"\d{4,6}").Value; }

        /// <summary>
        /// Scans the raw mail text for a "To: " header naming the recipient, plus the given text
        /// anywhere in the mail.
        /// </summary>
        static bool Mailed(string to, string text) { return Api.Mails().Any(m => m.Contains("To: " + to) && m.Contains(text)); }

        /// <summary>
        /// Unless verify is false, the user is verified with the code taken from their SMS. Callers
        /// that need an unverified account pass false.
        /// </summary>
        static User Register(bool verify = true)
        {
            var u = new User { Email = Api.Unique("u") + "@test.com", Mobile = NewMobile(), Password = Api.Unique("pw"), Name = Api.Unique("Ann") };
            var reply = Api.Post("App", "RegisterUser", new { UserName = u.Name, u.Email, u.Password, MobileNo = u.Mobile, DeviceToken = "tok", DeviceType = 1 });
            Assert.Equal(200, (int)reply["status"]);
            // The new user's ID comes back as a string in the first data row; later steps pass it
            // on unchanged.
            u.ID = (string)reply["data"][0]["ID"];
            if (verify) Assert.Equal(200, (int)Verify(u.ID, Code(Sms(u.Mobile)))["status"]);
            return u;
        }

        /// <summary>
        /// Answers 200 for the right code and 201 for a wrong one, with a message naming the
        /// reason.
        /// </summary>
        static JToken Verify(string id, string code) { return Api.Post("App", "VerificationCode", new { UserID = id, VerificationCode = code }); }

        /// <summary>
        /// The DeviceType sent here is "2", while Register sends 1, so a login can be seen to store
        /// the device it came from.
        /// </summary>
        static JToken Login(User u, string password) { return Api.Post("App", "UserLogin", new { EmailID = u.Email, Password = password, DeviceToken = "tok2", DeviceType = "2" }); }

        static JToken Inbox(object body) { return Api.Post("App", "AdminInbox", body); }

        [Fact]
        public void RegisterUserSendsTheVerificationCodeBySmsAndMail()
        {
            var u = Register(verify: false);
            string code = Code(Sms(u.Mobile));
            // The registration code has exactly six digits, unlike the four-digit dossier PIN.
            Assert.Matches(@"^\d{6}$", code);
            Assert.True(Mailed(u.Email, code));
            // Until VerificationCode succeeds, the row stays with IsVerified = 0.
            Assert.Equal(u.Mobile, Api.Sql("SELECT MobileNo FROM Users WHERE ID = @p0 AND IsVerified = 0", u.ID).Rows[0][0]);
        }

        [Fact]
        public void VerificationCodeVerifiesAndWelcomesTheUser()
        {
            var u = Register(verify: false);
            var reply = Verify(u.ID, Code(Sms(u.Mobile)));
            Assert.Equal(200, (int)reply["status"]);
            var user = reply["data"][0];
            // A fresh user has no booking, so Tour_Ongoing is "0".
            Assert.Equal(new[] { u.ID, u.Name, u.Mobile, u.Email, "9000000002", "0" },
                new[] { "ID", "UserName", "MobileNo", "Email", "AdminMobileNo", "Tour_Ongoing" }.Select(k => (string)user[k]));
            // The welcome SMS is the newest one for the number and names the user.
            Assert.Contains(u.Name, Sms(u.Mobile));
            Assert.True(Mailed(u.Email, "Your CyroVik account is verified"));
        }

        [Fact]
        public void ResendVerificationCodeSendsANewCodeThatVerifies()
        {
            var u = Register(verify: false);
            string first = Code(Sms(u.Mobile));
            Assert.Equal(200, (int)Api.Post("App", "ResendVerificationCode", new { UserID = u.ID })["status"]);
            string code = Code(Sms(u.Mobile));
            Assert.NotEqual(first, code);
            Assert.True(Mailed(u.Email, code));
            // The first code is tried while the user is still unverified and is refused with 201,
            // so a resend replaces the old code.
            Assert.Equal(201, (int)Verify(u.ID, first)["status"]);
            Assert.Equal(200, (int)Verify(u.ID, code)["status"]);
        }

        [Fact]
        public void RegisterFBSignsUpAndSignsInAgainWithTheSameKey()
        {
            string mobile = NewMobile(), key = Api.Unique("fb");
            var body = new { UserName = "Bob", Email = Api.Unique("fb") + "@test.com", UniqueKey = key, MobileNo = mobile, DeviceToken = "tok", DeviceType = 1, LoginType = 1 };
            string id = (string)Api.Post("App", "RegisterFB", body)["data"][0]["ID"];
            // Sending the same body again with the same UniqueKey signs the user in rather than
            // creating a second account, so the ID is the same.
            var again = Api.Post("App", "RegisterFB", body);
            Assert.Equal(id, (string)again["data"][0]["ID"]);
            var user = Verify(id, Code(Sms(mobile)));
            // LoginType 1 from the sign-up body comes back on the verified user.
            Assert.Equal("1", (string)user["data"][0]["LoginType"]);
        }

        [Fact]
        public void UserLoginAnswersTheUserAndTheOngoingTour()
        {
            var u = Register();
            var user = Login(u, u.Password)["data"][0];
            // DeviceType now reads "2" from this login, not 1 from registration.
            Assert.Equal(new[] { u.ID, "2", "0" }, new[] { (string)user["ID"], (string)user["DeviceType"], (string)user["Tour_Ongoing"] });
            // A booking running from Seed.Past to Seed.Upcoming turns the next login's
            // Tour_Ongoing to "1".
            Api.Ok(Seed.Book(int.Parse(u.ID), Seed.Package(Api.Unique("Goa Trip")), Seed.Past, Seed.Upcoming));
            Assert.Equal("1", (string)Login(u, u.Password)["data"][0]["Tour_Ongoing"]);
        }

        [Fact]
        public void ForgotPasswordSendsTheStoredPassword()
        {
            var u = Register();
            Assert.Equal(200, (int)Api.Post("App", "ForgotPassword", new { u.Email, RequestType = "1" })["status"]);
            // The SMS holds the plain password, so the store can be turned back into plain text.
            Assert.Equal("Your CyroVik password is " + u.Password + ".", Sms(u.Mobile));
            Assert.True(Mailed(u.Email, "Dear " + u.Name + ",</p><p>Your CyroVik password is " + u.Password));
        }

        [Fact]
        public void AgentForgotPasswordSendsTheEmployeePassword()
        {
            var u = Register();
            // Users.Password holds the stored form. Copying it into an employee row makes
            // AgentForgotPassword send the same plain password, which shows that both tables use
            // the same reversible encoding.
            string cipher = (string)Api.Sql("SELECT Password FROM Users WHERE ID = @p0", u.ID).Rows[0][0];
            string email = Api.Unique("agent") + "@test.com", mobile = NewMobile();
            Seed.Employee(email, mobile, password: cipher);
            Assert.Equal(200, (int)Api.Post("App", "AgentForgotPassword", new { Email = email })["status"]);
            Assert.Contains(u.Password, Sms(mobile));
            Assert.True(Mailed(email, u.Password));
        }

        [Fact]
        public void ChangePasswordStoresTheNewPassword()
        {
            var u = Register();
            string fresh = Api.Unique("pw");
            var reply = Api.Post("App", "ChangePassword", new { ID = int.Parse(u.ID), OldPassword = u.Password, NewPassword = fresh, ConfirmPassword = fresh, RequestType = "1" });
            Assert.Equal(200, (int)reply["status"]);
            Assert.Contains(fresh, Sms(u.Mobile));
            Assert.True(Mailed(u.Email, fresh));
            // After the change, the new password logs in and the old one is refused with 201.
            Assert.Equal(200, (int)Login(u, fresh)["status"]);
            Assert.Equal(201, (int)Login(u, u.Password)["status"]);
        }

        [Fact]
        public void DossierPinRequestSendsTheUsersPin()
        {
            var u = Register();
            // The reply's pin field is 0, so the test takes the PIN from the SMS instead.
            Assert.Equal(0, (int)Api.Post("App", "DossierPinRequest", new { UserID = u.ID })["pin"]);   // the PIN goes by SMS and mail only
            string pin = Code(Sms(u.Mobile));
            // The PIN has four digits, from 1000 to 9999.
            Assert.InRange(int.Parse(pin), 1000, 9999);
            Assert.True(Mailed(u.Email, pin));
            Api.Post("App", "DossierPinRequest", new { UserID = u.ID });
            // A second request sends the same PIN again rather than a new one.
            Assert.Equal(pin, Code(Sms(u.Mobile)));
        }

        [Fact]
        public void DossierPinCheckOpensTheCurrentTour()
        {
            var u = Register();
            Api.Post("App", "DossierPinRequest", new { UserID = u.ID });
            string pin = Code(Sms(u.Mobile)), package = Seed.Package(Api.Unique("Goa Trip")).ToString();
            // The booking has fixed end values, "2030-05-06 18:30", so the split fields below can
            // be checked exactly.
            Api.Ok(Seed.Book(int.Parse(u.ID), int.Parse(package), "2030-05-01 08:00", "2030-05-06 18:30"));
            var reply = Api.Post("App", "DossierPinCheck", new { UserID = int.Parse(u.ID), Pin = pin });
            Assert.Equal(200, (int)reply["status"]);
            var tour = reply["data"][0];
            Assert.Equal(Api.Sql("SELECT PackageName FROM Package WHERE ID = @p0", package).Rows[0][0], (string)tour["PackageName"]);
            // The end date-time comes back split into EndDate and EndTime.
            Assert.Equal(new[] { "2030-05-06", "18:30" }, new[] { (string)tour["EndDate"], (string)tour["EndTime"] });
        }

        [Fact]
        public void ProfileImageUploadIsServedAndShownAtLogin()
        {
            var u = Register();
            var reply = Api.Upload("App", "ProfileImageUpload/" + u.ID, Api.Png);
            Assert.Equal(200, (int)reply["status"]);
            // The served file starts with 0xFF, as a JPEG does.
            Assert.Equal(0xFF, Api.Download((string)reply["imagePath"])[0]);
            // The same URL is then stored on the user and answered at login as ProfileImage.
            Assert.Equal((string)reply["imagePath"], (string)Login(u, u.Password)["data"][0]["ProfileImage"]);
        }

        [Fact]
        public void InboxImageUploadAttachesThePictureToTheMessage()
        {
            var u = Register();
            string admin = Seed.Employee(Api.Unique("admin") + "@test.com", NewMobile());
            // An empty InboxKey with IsKey "0" starts a new thread. The reply gives the message
            // ID, used by the upload, and its UniqueKey, used to read it back.
            var sent = Inbox(new { OprationType = "Insert", AdminID = admin, UserID = u.ID, SubjectName = "Visa", Message = "Your visa", InboxKey = "", InboxID = "0", IsKey = "0" })["data"][0];
            var reply = Api.Upload("App", "InboxImageUpload/" + (string)sent["ID"], Api.Png);
            Assert.Equal(200, (int)reply["status"]);
            Assert.Equal(0xFF, Api.Download((string)reply["imagePath"])[0]);
            var message = Inbox(new { OprationType = "Details", InboxKey = (string)sent["UniqueKey"], InboxID = "0", IsKey = "0" })["data"][0];
            // The upload marks the message as attached and lists the file's URL as its first
            // document.
            Assert.Equal("1", (string)message["IsAttached"]);
            Assert.Equal((string)reply["imagePath"], (string)message["InboxDocument"][0]["Document"]);
        }

        [Fact]
        public void DocumentImageUploadStoresTheTitledPicture()
        {
            var u = Register();
            // No operation creates a UserDocument row, so the test inserts one. LAST_INSERT_ID
            // runs in the same command and connection, so it returns this row's ID.
            string id = Api.Sql("INSERT INTO UserDocument (UserID, DocumentTitle) VALUES (@p0, 'Passport'); SELECT LAST_INSERT_ID()", u.ID).Rows[0][0].ToString();
            // The path carries the document ID and a new title. The title "Passport" is replaced
            // by "Visa".
            var reply = Api.Upload("App", "DocumentImageUpload/" + id + "/Visa", Api.Png);
            Assert.Equal(200, (int)reply["status"]);
            Assert.Equal(0xFF, Api.Download((string)reply["imagePath"])[0]);
            var row = Api.Sql("SELECT DocumentTitle, Image FROM UserDocument WHERE ID = @p0", id).Rows[0];
            Assert.Equal("Visa", row[0]);
            // Only the file name is stored in Image; the answered URL ends with it.
            Assert.EndsWith("/" + row[1], (string)reply["imagePath"]);
        }

        [Fact]
        public void AdminInboxSendsRepliesUpdatesAndDeletes()
        {
            var u = Register();
            string admin = Seed.Employee(Api.Unique("admin") + "@test.com", NewMobile());
            var first = Inbox(new { OprationType = "Insert", AdminID = admin, UserID = u.ID, SubjectName = "Trip", Message = "Confirmed", InboxKey = "", InboxID = "0", IsKey = "0" })["data"][0];
            // The reply names both sides and the message text.
            Assert.Equal(new[] { u.Name, "Ravi Kumar", "Confirmed" }, new[] { (string)first["ToUserName"], (string)first["FromUserName"], (string)first["MailText"] });
            string key = (string)first["UniqueKey"];
            // The lowercase "insert" shows the operation type is matched regardless of case. IsKey
            // "1" with the first message's key adds a reply to that thread, and the whole
            // two-message thread comes back with the reply second.
            var thread = Inbox(new { OprationType = "insert", AdminID = admin, UserID = u.ID, SubjectName = "Re: Trip", Message = "Bring your passport", InboxKey = key, InboxID = "0", IsKey = "1" })["data"];
            Assert.Equal(2, thread.Count());
            string reply = (string)thread[1]["ID"];
            // Update finds the reply by InboxID and answers the changed text.
            var updated = Inbox(new { OprationType = "Update", AdminID = admin, UserID = u.ID, SubjectName = "Re: Trip", Message = "Bring two photos", InboxKey = key, InboxID = reply, IsKey = "1" });
            Assert.Equal("Bring two photos", (string)updated["data"][0]["MailText"]);
            Assert.Equal(200, (int)Inbox(new { OprationType = "Delete", InboxID = reply, IsKey = "0" })["status"]);
            var listed = Inbox(new { OprationType = "list", UserID = u.ID, InboxID = "0", IsKey = "0" })["data"];
            // After the reply is deleted, the user's list holds exactly the first message.
            Assert.Equal(new[] { (string)first["ID"] }, listed.Select(m => (string)m["ID"]));
        }

        [Fact]
        public void ReviewIsSavedUpdatedListedAndDeleted()
        {
            string title = Api.Unique("Great trip ");
            // Reviews take no user ID. The rating "4.5" comes back as the same string.
            var saved = Api.Post("App", "Review", new { OprationType = "Insert", ReviewID = "0", ReviewTitle = title, Description = "Loved it", Rating = "4.5" })["data"][0];
            string id = (string)saved["ReviewID"];
            Assert.Equal("4.5", (string)saved["Rating"]);
            var updated = Api.Post("App", "Review", new { OprationType = "Update", ReviewID = id, ReviewTitle = title, Description = "Loved it all", Rating = "5" });
            Assert.Equal("Loved it all", (string)updated["data"][0]["Description"]);
            var list = Api.Post("App", "Review", new { OprationType = "Listing", ReviewID = "0" })["data"];
            // Listing returns every review in the database, so the test finds its own by the
            // unique title; Single also checks there is only one.
            Assert.Equal(id, (string)list.Single(r => (string)r["ReviewTitle"] == title)["ReviewID"]);
            Assert.Equal(200, (int)Api.Post("App", "Review", new { OprationType = "Delete", ReviewID = id })["status"]);
            // Once a review is deleted, View answers 404 instead of a message.
            Assert.Equal(404, (int)Api.Post("App", "Review", new { OprationType = "View", ReviewID = id })["status"]);
        }

        [Fact]
        public void WishlistInsertDeleteTogglesTheItem()
        {
            var u = Register();
            string package = Seed.Package(Api.Unique("Goa Trip")).ToString();
            // The count is read again on each call. MySQL's COUNT(*) arrives as a long, hence 1L
            // and 0L below.
            Func<object> count = () => Api.Sql("SELECT COUNT(*) FROM Wishlist WHERE UserID = @p0 AND PackageID = @p1 AND IsPackage = 1", u.ID, package).Rows[0][0];
            var body = new { UserID = u.ID, PackageID = package, IsPackage = "1" };
            // The same body adds the package when it is missing and removes it when present.
            Assert.Equal("Added to wishlist.", (string)Api.Post("App", "WishlistInsertDelete", body)["message"]);
            Assert.Equal(1L, count());
            Assert.Equal("Removed from wishlist.", (string)Api.Post("App", "WishlistInsertDelete", body)["message"]);
            Assert.Equal(0L, count());
        }

        [Fact]
        public void EmptyRequiredFieldsAnswer400WithTheMessage()
        {
            // Each case leaves one required field empty and expects that field's own message with
            // status 400. Some cases leave other fields out altogether.
            var cases = new (string op, object body, string message)[]
            {
                ("UserLogin", new { EmailID = "a@test.com", Password = "" }, "Password is required."),
                ("RegisterUser", new { UserName = "", Email = "a@test.com", Password = "x", MobileNo = "9" }, "User Name is required."),
                ("RegisterFB", new { UserName = "B", Email = "a@test.com", UniqueKey = "", MobileNo = "9" }, "Unique Key is required."),
                ("VerificationCode", new { UserID = "1", VerificationCode = "" }, "Verification Code is required."),
                ("ResendVerificationCode", new { UserID = "" }, "User ID is required."),
                ("ForgotPassword", new { Email = "", RequestType = "1" }, "EmailID is required."),
                ("AgentForgotPassword", new { Email = "" }, "EmailID is required."),
                ("ChangePassword", new { ID = 1, OldPassword = "x", NewPassword = "", ConfirmPassword = "x" }, "New Password is required."),
                ("DossierPinRequest", new { UserID = "" }, "User ID is required."),
                ("DossierPinCheck", new { UserID = 1, Pin = "" }, "Pin is required."),
                ("WishlistInsertDelete", new { UserID = "1", PackageID = "" }, "Package ID is required."),
                ("Review", new { OprationType = "insert", ReviewTitle = "T", Rating = "" }, "Rating is required."),
                ("Review", new { OprationType = "View", ReviewID = "" }, "ReviewID is required."),
                ("AdminInbox", new { OprationType = "insert", AdminID = "1", UserID = "1", SubjectName = "S", Message = "" }, "Message is required."),
            };
            foreach (var c in cases)
            {
                var reply = Api.Post("App", c.op, c.body);
                // The failure text names the operation and the whole reply, so one failing case is
                // easy to find in the loop.
                Assert.True(400 == (int)reply["status"] && c.message == (string)reply["message"], c.op + ": " + reply);
            }
        }

        [Fact]
        public void AccountErrorsAnswerTheProceduresReason()
        {
            var u = Register();
            var pending = Register(verify: false);
            // A taken email is refused both by plain sign-up and by the social sign-up.
            Assert.Equal("Email ID already exists.", (string)Api.Post("App", "RegisterUser", new { UserName = "X", u.Email, Password = "x", MobileNo = NewMobile(), DeviceToken = "", DeviceType = 1 })["message"]);
            Assert.Equal("Email ID already exists.", (string)Api.Post("App", "RegisterFB", new { UserName = "X", u.Email, UniqueKey = Api.Unique("fb"), MobileNo = NewMobile(), DeviceToken = "", DeviceType = 1, LoginType = 1 })["message"]);
            Assert.Equal("Invalid Email ID or Password.", (string)Login(u, "wrong")["message"]);
            // The pending user has the right password, but login is refused because they have
            // never verified.
            Assert.Equal("Please verify your mobile number first.", (string)Login(pending, pending.Password)["message"]);
            // "1" can never match a six-digit code.
            Assert.Equal("Invalid verification code.", (string)Verify(pending.ID, "1")["message"]);
            // The ID 999999999 stands for a user that no test creates.
            Assert.Equal("User not found.", (string)Verify("999999999", "1")["message"]);
            Assert.Equal("Email ID is not registered.", (string)Api.Post("App", "ForgotPassword", new { Email = "nobody@test.com", RequestType = "1" })["message"]);
            Assert.Equal("Email ID is not registered.", (string)Api.Post("App", "AgentForgotPassword", new { Email = "nobody@test.com" })["message"]);
            // Every call asks for "n1" as the new password. Only the old password and the
            // confirmation change between checks.
            Func<string, string, string> change = (old, confirm) => (string)Api.Post("App", "ChangePassword", new { ID = int.Parse(u.ID), OldPassword = old, NewPassword = "n1", ConfirmPassword = confirm, RequestType = "1" })["message"];
            Assert.Equal("Old Password is incorrect.", change("wrong", "n1"));
            Assert.Equal("New Password and Confirm Password do not match.", change(u.Password, "n2"));
            // RequestType "x" instead of "1" makes the operation fail after both password checks
            // have passed.
            var failed = Api.Post("App", "ChangePassword", new { ID = int.Parse(u.ID), OldPassword = u.Password, NewPassword = "n1", ConfirmPassword = "n1", RequestType = "x" });
            Assert.True(201 == (int)failed["status"] && !string.IsNullOrEmpty((string)failed["message"]), failed.ToString());   // an exception answers its text
            // "1" lies outside the 1000–9999 range of real PINs, so it never matches.
            Assert.Equal("Invalid PIN.", (string)Api.Post("App", "DossierPinCheck", new { UserID = int.Parse(u.ID), Pin = "1" })["message"]);
            Assert.Equal("User not found.", (string)Api.Post("App", "DossierPinRequest", new { UserID = "999999999" })["message"]);
        }

        [Fact]
        public void UnknownIdsAreRefused()
        {
            var u = Register();
            Assert.Equal("User not found.", (string)Api.Upload("App", "ProfileImageUpload/999999999", Api.Png)["message"]);
            Assert.Equal("Inbox message not found.", (string)Api.Upload("App", "InboxImageUpload/999999999", Api.Png)["message"]);
            Assert.Equal("Document not found.", (string)Api.Upload("App", "DocumentImageUpload/999999999/Visa", Api.Png)["message"]);
            Assert.Equal("Package not found.", (string)Api.Post("App", "WishlistInsertDelete", new { UserID = u.ID, PackageID = "999999999", IsPackage = "1" })["message"]);
            // IsPackage "0" makes PackageID be looked up as a destination, hence the different
            // message.
            Assert.Equal("Destination not found.", (string)Api.Post("App", "WishlistInsertDelete", new { UserID = u.ID, PackageID = "999999999", IsPackage = "0" })["message"]);
            // An unknown review answers status 404, like View after a delete.
            Assert.Equal(404, (int)Api.Post("App", "Review", new { OprationType = "Update", ReviewID = "999999999", ReviewTitle = "T", Rating = "1" })["status"]);
            Assert.Equal("Admin not found.", (string)Inbox(new { OprationType = "insert", AdminID = "999999999", UserID = u.ID, SubjectName = "S", Message = "M", InboxID = "0", IsKey = "0" })["message"]);
            // Delete of an unknown inbox ID gets a message rather than a silent success.
            Assert.Equal("Inbox message not found.", (string)Inbox(new { OprationType = "delete", InboxID = "999999999", IsKey = "0" })["message"]);
        }
    }
}
