using System.Net.Http;
using System.Text;
using Newtonsoft.Json.Linq;

namespace CyroVik.Tests
{
    // Talks to the started program over HTTP + JSON, as its mobile app and admin panel do.
    static class Api
    {
        public const string Host = "http://127.0.0.1:8080/";
        static readonly HttpClient client = new HttpClient();

        public static JToken Post(string service, string operation, string json)
        {
            var content = new StringContent(json, Encoding.UTF8, "application/json");
            var response = client.PostAsync(Host + service + ".svc/" + operation, content).Result;
            var text = response.Content.ReadAsStringAsync().Result;
            Xunit.Assert.True(response.IsSuccessStatusCode, operation + ": " + (int)response.StatusCode + " " + text);
            return JToken.Parse(text);
        }
    }
}
