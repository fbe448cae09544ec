using System.Linq;
using Xunit;

namespace CyroVik.Tests
{
    public class CatalogueTests
    {
        [Fact]
        public void FAQDataListShowsTheGeneralQuestions()
        {
            string question = Api.Unique("How do I pay? ");
            Api.Sql("INSERT INTO DestinationFAQ (DestinationID, Question, Answer) VALUES (NULL, @p0, 'By card.')", question);
            var reply = Api.Post("App", "FAQDataList", "{}");
            Assert.Equal(200, (int)reply["status"]);
            Assert.Equal("By card.", (string)reply["data"].Single(f => (string)f["Question"] == question)["Answer"]);
        }
    }
}
