using Xunit;

namespace CyroVik.Tests
{
    public class Service1Tests
    {
        [Fact]
        public void GetDataAnswersTheNumberSent()
        {
            Assert.Equal("You entered: 42", (string)Api.Post("Service1", "GetData", "42"));
        }

        [Fact]
        public void GetDataUsingDataContractAppendsSuffixOnlyWhenBoolValueIsTrue()
        {
            var on = Api.Post("Service1", "GetDataUsingDataContract", "{\"BoolValue\":true,\"StringValue\":\"Trip \"}");
            Assert.Equal("Trip Suffix", (string)on["StringValue"]);
            var off = Api.Post("Service1", "GetDataUsingDataContract", "{\"BoolValue\":false,\"StringValue\":\"Trip \"}");
            Assert.Equal("Trip ", (string)off["StringValue"]);
        }
    }
}
