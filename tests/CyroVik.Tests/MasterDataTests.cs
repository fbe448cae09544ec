/*
 * Exercises the admin panel's master-data operations over HTTP through Api.Post. The operations
 * covered are insert, update, view and delete for twelve master tables, along with image uploads,
 * banner fields, validation messages, unknown IDs and duplicate names. Most tests build their JSON
 * from the single-quoted templates below through Send, which fills in the ID, name and operation.
 * They then find the row they made by its name with Row. Insert chains these two and returns the
 * new ID, which the later update, view, delete and upload steps need, so each test begins with an
 * insert of its own.
 */
using System.Linq;
using Newtonsoft.Json.Linq;
using Xunit;

namespace CyroVik.Tests
{
    public class MasterDataTests
    {
        [Fact]
        public void CountryInsertedIsListed()
        {
            string name = Api.Unique("Country");
            var saved = Api.Post("AdminPanel", "Country", new { ID = "0", Name = name, ShortName = "CT", IsActive = 1, OperationType = "Insert" });
            Assert.Equal(200, (int)saved["status"]);
            var list = Api.Post("AdminPanel", "Country", new { ID = "0", OperationType = "view" });
            // Single throws unless exactly one listed row has the new name; the view answers the
            // short name under the lowercase key shortName.
            Assert.Equal("CT", (string)list["data"].Single(c => (string)c["Name"] == name)["shortName"]);
        }

        // Request templates (' for "): #ID, #NAME and #OP are filled in by Send.
        const string TourType = "{'ID':'#ID','Name':'#NAME','Description':'Hills','IsActive':1,'OperationType':'#OP'}";
        /// <summary>
        /// TourTypeID's quoted '1' is the only quoted 1 in this template, so the required-fields
        /// test can blank it with a plain Replace while the unquoted IsActive stays.
        /// </summary>
        const string TourCategory = "{'ID':'#ID','TourTypeID':'1','Name':'#NAME','Description':'Treks','IsActive':1,'OperationType':'#OP'}";
        const string DocumentCategory = "{'ID':'#ID','AdminID':'1','IsUser':1,'Name':'#NAME','Description':'Papers','IsActive':1,'OperationType':'#OP'}";
        const string State = "{'ID':'#ID','CountryID':'1','Name':'#NAME','IsActive':'1','OperationType':'#OP'}";
        const string City = "{'ID':'#ID','StateID':'1','Name':'#NAME','IsActive':'1','OperationType':'#OP'}";
        /// <summary>
        /// The banner keeps its title in BannerTitle, so #NAME goes there; the dates and the
        /// BannerFor flag are what the banner test reads back.
        /// </summary>
        const string Banners = "{'ID':'#ID','BannerID':'0','BannerTitle':'#NAME','BannerKey':'Home','FromDate':'2030-01-01','ToDate':'2030-02-01',"
            + "'IsPackage':'0','BannerFor':'1','IsActive':'1','OperationType':'#OP'}";
        /// <summary>
        /// Named serves FlightClass, RoomType, CarType and WayToReach; Described adds a Description
        /// for Facility and AttractionType.
        /// </summary>
        const string Named = "{'ID':'#ID','Name':'#NAME','IsActive':1,'OperationType':'#OP'}";
        const string Described = "{'ID':'#ID','Name':'#NAME','Description':'About','IsActive':1,'OperationType':'#OP'}";

        static JToken Send(string operation, string template, string id, string name, string op)
        {
            // The markers are replaced before the quote swap, so each value lands inside its
            // quoted slot. For example, ID 7, name X and op view on the City template give ID "7",
            // StateID "1", Name "X", IsActive "1" and OperationType "view".
            return Api.Post("AdminPanel", operation, template.Replace("#ID", id).Replace("#NAME", name).Replace("#OP", op).Replace('\'', '"'));
        }

        // The row of a list answer that holds the given value (names are unique per test).
        static JToken Row(JToken reply, string value)
        {
            // Every property value of a row is compared as a string, so the match can be on any
            // column; SingleOrDefault gives null when no row matches and throws when two do.
            return reply["data"].SingleOrDefault(r => r.Values().Any(v => (string)v == value));
        }

        static string Insert(string operation, string template, string name)
        {
            // An insert always goes out with ID 0, and its reply must list the saved rows, because
            // the new ID is read from them.
            var saved = Send(operation, template, "0", name, "insert");
            // The server's message becomes the failure text, so a refused insert shows why.
            Assert.True((string)saved["status"] == "200", (string)saved["message"]);
            // If the name is missing from the reply, Row gives null and this indexer throws.
            return (string)Row(saved, name)["ID"];
        }

        [Theory]
        [InlineData("TourType", TourType)]
        [InlineData("TourCategory", TourCategory)]
        [InlineData("DocumentCategory", DocumentCategory)]
        [InlineData("State", State)]
        [InlineData("City", City)]
        [InlineData("Banners", Banners)]
        [InlineData("FlightClass", Named)]
        [InlineData("RoomType", Named)]
        [InlineData("CarType", Named)]
        [InlineData("Facility", Described)]
        [InlineData("WayToReach", Named)]
        [InlineData("AttractionType", Described)]
        public void MasterIsInsertedUpdatedAndDeleted(string operation, string template)
        {
            // Two different names let the view after the update prove that the row took the new
            // one.
            string name = Api.Unique(operation), renamed = Api.Unique(operation);
            string id = Insert(operation, template, name);

            var updated = Send(operation, template, id, renamed, "update");
            Assert.Equal("200", (string)updated["status"]);
            var view = Send(operation, template, id, renamed, "view");
            // Banners keep the name in BannerTitle; every other master uses Name.
            Assert.Equal(renamed, (string)view["data"].Single()[operation == "Banners" ? "BannerTitle" : "Name"]);

            var deleted = Send(operation, template, id, renamed, "delete");
            Assert.Equal("200", (string)deleted["status"]);
            // After the delete, the same view answers an empty data array rather than an error.
            Assert.Empty(Send(operation, template, id, renamed, "view")["data"]);
        }

        [Fact]
        public void BannerDatesAndFlagsComeBackAsEntered()
        {
            string title = Api.Unique("Banner");
            // The insert reply's own row is read, so this checks the fields as stored without a
            // separate view.
            var banner = Row(Send("Banners", Banners, "0", title, "insert"), title);
            Assert.Equal("2030-01-01", (string)banner["FromDate"]);
            Assert.Equal("2030-02-01", (string)banner["ToDate"]);
            Assert.Equal(1, (int)banner["BannerFor"]);
        }

        [Theory]
        [InlineData("TourTypeImageUpload", "TourType", TourType, "tourtypes")]
        [InlineData("TourCategoryImageUpload", "TourCategory", TourCategory, "Tourcategory")]
        [InlineData("DocumentCategoryImageUpload", "DocumentCategory", DocumentCategory, "DocumentCategory")]
        [InlineData("BannersImageUpload", "Banners", Banners, "Banners")]
        [InlineData("RoomTypeImageUpload", "RoomType", Named, "RoomType")]
        [InlineData("CarTypeImageUpload", "CarType", Named, "carType")]
        [InlineData("FacilityTypeImageUpload", "Facility", Described, "facilitytype")]
        [InlineData("WayToReachImageUpload", "WayToReach", Named, "waytoreach")]
        [InlineData("AttractionTypeImageUpload", "AttractionType", Described, "attractiontype")]
        public void ImageUploadSetsTheRowsPictureWhichIsServed(string upload, string operation, string template, string folder)
        {
            string name = Api.Unique(operation);
            string id = Insert(operation, template, name);

            // The route is the upload operation, the row ID and Upload; the same PNG is sent for
            // every master.
            var reply = Api.Upload("AdminPanel", upload + "/" + id + "/Upload", Api.Png);
            Assert.Equal(200, (int)reply["status"]);
            string url = (string)reply["imagePath"];
            Assert.StartsWith(Api.Host + "Uploads/" + folder + "/", url);
            var jpeg = Api.Download(url);
            // FF D8 is the JPEG start-of-image marker, so the PNG that was sent comes back served
            // as a JPEG.
            Assert.Equal(new byte[] { 0xFF, 0xD8 }, jpeg.Take(2));

            var row = Send(operation, template, id, name, "view")["data"].Single();
            if (row["Image"] != null) Assert.Equal(url, (string)row["Image"]);   // the banner list carries no picture
        }

        [Fact]
        public void RequiredFieldsLeftEmptyAnswer400WithTheCodesMessage()
        {
            var cases = new[]
            {
                new { Operation = "TourType", Body = TourType, Message = "Tour Type is required." },
                new { Operation = "TourCategory", Body = TourCategory.Replace("'1'", "''"), Message = "ID or Tour Type ID is required." },
                new { Operation = "State", Body = State, Message = "State is required." },
                new { Operation = "Banners", Body = Banners, Message = "Banner Title is required." },
                new { Operation = "FlightClass", Body = Named, Message = "Fligh class name is required." },
                new { Operation = "CarType", Body = Named, Message = "Car Type is required." },
            };
            foreach (var c in cases)
            {
                // ID 0 with an empty name must answer status 400 and the exact message of that
                // operation.
                var reply = Send(c.Operation, c.Body, "0", "", "insert");
                Assert.Equal("400", (string)reply["status"]);
                Assert.Equal(c.Message, (string)reply["message"]);
            }
            // An update with an empty ID is refused with its own message even though a name is
            // given.
            var noId = Send("RoomType", Named, "", "x", "update");
            Assert.Equal(400, (int)noId["status"]);
            Assert.Equal("ID is required.", (string)noId["message"]);
            Assert.Equal("200", (string)Send("AttractionType", Described, "", Api.Unique("Fort"), "insert")["status"]);   // an insert needs no ID
        }

        [Fact]
        public void UnknownIdsAreNotFound()
        {
            // Not-found is answered as status 201 with a message; 999999 is taken to be an unused
            // ID.
            var update = Send("TourType", TourType, "999999", Api.Unique("TourType"), "update");
            Assert.Equal(201, (int)update["status"]);
            Assert.Equal("Tour type not found.", (string)update["message"]);
            var delete = Send("City", City, "999999", "x", "delete");
            Assert.Equal("City not found.", (string)delete["message"]);
            var flight = Send("FlightClass", Named, "999999", "x", "delete");
            // Status is read as a string here and as an int elsewhere; Json.NET's explicit
            // conversions accept either form of the value.
            Assert.Equal("201", (string)flight["status"]);
            Assert.Equal("Flight class not found.", (string)flight["message"]);
            // The upload route checks the row too, refusing an image for a missing car type.
            var upload = Api.Upload("AdminPanel", "CarTypeImageUpload/999999/Upload", Api.Png);
            Assert.Equal(201, (int)upload["status"]);
            Assert.Equal("Car type not found.", (string)upload["message"]);
        }

        [Fact]
        public void DuplicateNamesAreRefused()
        {
            string name = Api.Unique("Dup");
            Insert("WayToReach", Named, name);
            var again = Send("WayToReach", Named, "0", name, "insert");
            Assert.Equal(201, (int)again["status"]);
            Assert.Equal("Way to reach already exists.", (string)again["message"]);

            // The same name goes into FlightClass while WayToReach already holds it, so the
            // duplicate check is per master.
            Insert("FlightClass", Named, name);
            var flight = Send("FlightClass", Named, "0", name, "insert");
            Assert.Equal("201", (string)flight["status"]);
            Assert.Equal("Flight class already exists.", (string)flight["message"]);

            Insert("Facility", Described, name);
            // A second facility is renamed onto the first one's name, so updates are checked for
            // duplicates as well.
            string id = Insert("Facility", Described, Api.Unique("Dup"));
            var clash = Send("Facility", Described, id, name, "update");
            Assert.Equal("Facility already exists.", (string)clash["message"]);
        }
    }
}
