/*
 * Checks the Service1 sample operations through Api.Post. It also sends raw requests the host
 * cannot read and confirms each gets the expected HTTP status while GetData keeps working.
 */
using System.Net.Http;
using System.Text;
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
            // StringValue comes back with "Suffix" appended when BoolValue is true; with false it
            // returns unchanged.
            var on = Api.Post("Service1", "GetDataUsingDataContract", "{\"BoolValue\":true,\"StringValue\":\"Trip \"}");
            Assert.Equal("Trip Suffix", (string)on["StringValue"]);
            var off = Api.Post("Service1", "GetDataUsingDataContract", "{\"BoolValue\":false,\"StringValue\":\"Trip \"}");
            Assert.Equal("Trip ", (string)off["StringValue"]);
        }

        // Requests the host can't read (no Content-Type, a body the operation can't take, a raw line break in a JSON string)
        // answer an error, and the same host goes on serving.
        [Fact]
        public void UnreadableRequestsAnswerAnErrorAndTheHostGoesOn()
        {
            // Each tuple holds a path under the host, a body and the expected status; a null body
            // sends no Content-Type and gets 415.
            var requests = new[]
            {
                ("AdminPanel.svc/DestinationImage/1/1/x/1/delete", (HttpContent)null, 415),
                ("Service1.svc/GetData", new StringContent("x", Encoding.UTF8, "text/plain"), 500),
                ("App.svc/VerificationCode", new StringContent("{\"UserID\":\"1\",\"VerificationCode\":\"12\n34\"}", Encoding.UTF8, "application/json"), 500),
            };
            // A bare HttpClient is used so the content type and body reach the host exactly as
            // written.
            using (var client = new HttpClient())
                foreach (var (path, body, status) in requests)
                {
                    Assert.Equal(status, (int)client.PostAsync(Api.Host + path, body).Result.StatusCode);
                    Assert.Equal("You entered: 42", (string)Api.Post("Service1", "GetData", "42"));
                }
        }
    }
}
