using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using MySqlConnector;
using Newtonsoft.Json.Linq;

namespace CyroVik.Tests
{
    // Talks to the started program over HTTP + JSON, as its mobile app and admin panel do, and reads what the
    // stand-ins of stubs/ received.
    static class Api
    {
        public const string Host = "http://127.0.0.1:8080/";
        public const string Database = "Server=127.0.0.1;Port=3306;Database=cyrovik;User ID=cyrovik;Password=cyrovik;TreatTinyAsBoolean=false";
        public static readonly byte[] Png = Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAAAQAAAAECAIAAAAmkwkpAAAAEElEQVR4nGP4z8AARwzEcQCukw/x0F8jngAAAABJRU5ErkJggg==");
        static readonly HttpClient client = new HttpClient();

        public static string Root
        {
            get
            {
                var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
                while (!File.Exists(Path.Combine(dir.FullName, "start.sh"))) dir = dir.Parent;
                return dir.FullName;
            }
        }

        public static JToken Post(string service, string operation, object body)
        {
            string json = body as string ?? JObject.FromObject(body).ToString();
            return Send(service + ".svc/" + operation, new StringContent(json, Encoding.UTF8, "application/json"));
        }

        public static JToken Admin(string operation, object body) { return Post("AdminPanel", operation, body); }

        public static JToken App(string operation, object body) { return Post("App", operation, body); }

        // The reply of an operation that must succeed.
        public static JToken Ok(JToken reply)
        {
            Xunit.Assert.True((int)reply["status"] == 200, reply.ToString());
            return reply;
        }

        // A multipart body with one file part, as the upload operations take it; the arguments go in the path.
        public static JToken Upload(string service, string operationPath, byte[] file, string fileName = "photo.png", string contentType = "image/png")
        {
            var content = new MultipartFormDataContent();
            var part = new ByteArrayContent(file);
            part.Headers.ContentType = new MediaTypeHeaderValue(contentType);
            content.Add(part, "file", fileName);
            return Send(service + ".svc/" + operationPath, content);
        }

        // A raw text body, as the Stream operations that read the body themselves take it (AdminItineraryImage, AdminPackageItinerary).
        public static JToken PostRaw(string service, string operationPath, string body)
        {
            return Send(service + ".svc/" + operationPath, new StringContent(body, Encoding.UTF8, "text/plain"));
        }

        public static byte[] Download(string url)
        {
            return client.GetByteArrayAsync(url).Result;
        }

        static JToken Send(string path, HttpContent content)
        {
            var response = client.PostAsync(Host + path, content).Result;
            var text = response.Content.ReadAsStringAsync().Result;
            Xunit.Assert.True(response.IsSuccessStatusCode, path + ": " + (int)response.StatusCode + " " + text);
            return JToken.Parse(text);
        }

        // The test's own SQL, for data that no operation enters; values go as parameters @p0, @p1, ...
        public static DataTable Sql(string sql, params object[] values)
        {
            using (var connection = new MySqlConnection(Database))
            using (var command = new MySqlCommand(sql, connection))
            {
                for (int i = 0; i < values.Length; i++) command.Parameters.AddWithValue("@p" + i, values[i]);
                var table = new DataTable();
                new MySqlDataAdapter(command).Fill(table);
                return table;
            }
        }

        // The test's own INSERT, answering the new row's ID.
        public static int SqlId(string sql, params object[] values)
        {
            return Convert.ToInt32(Sql(sql + "; SELECT LAST_INSERT_ID()", values).Rows[0][0]);
        }

        public static List<JObject> Sms() { return Records("sms"); }

        public static List<JObject> Pushes() { return Records("push"); }

        static List<JObject> Records(string kind)
        {
            string file = Path.Combine(Root, ".run", kind + ".jsonl");
            return File.Exists(file) ? File.ReadAllLines(file).Select(JObject.Parse).ToList() : new List<JObject>();
        }

        // The mails the SMTP stand-in received, as raw text.
        public static List<string> Mails()
        {
            string dir = Path.Combine(Root, ".run", "mail", "new");
            return Directory.Exists(dir) ? Directory.GetFiles(dir).Select(File.ReadAllText).ToList() : new List<string>();
        }

        // A value no other test run uses, for names that must be unique.
        public static string Unique(string prefix)
        {
            return prefix + Guid.NewGuid().ToString("N").Substring(0, 8);
        }
    }
}
