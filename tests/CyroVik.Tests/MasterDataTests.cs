using System.Linq;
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
            Assert.Equal("CT", (string)list["data"].Single(c => (string)c["Name"] == name)["shortName"]);
        }
    }
}
