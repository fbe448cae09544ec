/*
 * Checks the notification sender by writing rows straight into the NotificationQueue table and
 * then looking at the SMS, push and mail outputs that Api exposes. NotificationTest sends the
 * pending rows, and SendUpdate marks one row as sent. The second test expects SendUpdate on its
 * own to send nothing and expects a marked row to be skipped by the next NotificationTest run.
 */
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading;
using Xunit;

namespace CyroVik.Tests
{
    // The notification queue is filled by the test's own SQL; both tests are in one class, so they don't run at once.
    public class NotificationTests
    {
        static int Queue(string type, string to, string subject, string message, int? device = null)
        {
            // The parameters map in order to @p0 to @p4; a null device suits SMS and mail rows,
            // and every row gets BookingID 42.
            return Api.SqlId("INSERT INTO NotificationQueue (Notification_type, notify_To, Subject, message, DeviceTypeID, MessageType, BookingID) VALUES (@p0, @p1, @p2, @p3, @p4, 'Booking', 42)",
                type, to, subject, message, device);
        }

        // SendUpdate (one-way) answers with an empty body, which Api.Post does not take.
        static void SendUpdate(int id)
        {
            using (var client = new HttpClient())
                Assert.True(client.PostAsync(Api.Host + "AdminPanel.svc/SendUpdate", new StringContent(id.ToString(), Encoding.UTF8, "application/json")).Result.IsSuccessStatusCode);
        }

        static string Status(int id)
        {
            // Reads SendStatus from the first row the query returns.
            return (string)Api.Sql("SELECT SendStatus FROM NotificationQueue WHERE ID = @p0", id).Rows[0][0];
        }

        [Fact]
        public void NotificationTestSendsEachPendingNotificationTheWayItsTypeSays()
        {
            string text = Api.Unique("Your tour starts ");
            var ids = new[]
            {
                Queue("SMS", "9811122233", "", text),
                Queue("Email", "guest@cyrovik.test", "Mail " + text, "<p>" + text + "</p>"),
                Queue("Push", "android-" + text, "Tour", text, 1),
                Queue("Push", "ios-" + text, "Tour", text, 2)
            };
            Assert.Equal(200, (int)Api.Post("AdminPanel", "NotificationTest", "{}")["status"]);
            foreach (int id in ids) SendUpdate(id);
            // A ten-digit number is expected to go out with 91 in front, so 9811122233 becomes
            // 919811122233.
            Assert.Contains(Api.Sms(), s => (string)s["mobile"] == "919811122233" && (string)s["message"] == text);
            var pushes = Api.Pushes().Where(p => (string)p["body"] == text).ToList();
            // Device 1 is expected as android and device 2 as ios, and the queued BookingID 42
            // travels with the push.
            Assert.Equal("android-" + text, (string)pushes.Single(p => (string)p["platform"] == "android")["token"]);
            Assert.Equal("42", (string)pushes.Single(p => (string)p["platform"] == "ios")["BookingID"]);
            // Mail may arrive late, so this polls up to 50 times at 100 ms, about 5 seconds.
            for (int i = 0; i < 50 && !Api.Mails().Any(m => m.Contains("Mail " + text)); i++) Thread.Sleep(100);
            Assert.Contains(Api.Mails(), m => m.Contains("Mail " + text) && m.Contains("guest@cyrovik.test"));
        }

        [Fact]
        public void SendUpdateMarksTheNotificationSentSoItIsNotSentAgain()
        {
            string text = Api.Unique("Pay the rest ");
            // This number already carries the 91 prefix.
            int id = Queue("SMS", "919811122244", "", text);
            SendUpdate(id);
            for (int i = 0; i < 50 && Status(id) != "Sent"; i++) Thread.Sleep(100);
            Assert.Equal("Sent", Status(id));
            // The reply is not checked; only the absence of a second SMS counts.
            Api.Post("AdminPanel", "NotificationTest", "{}");
            Assert.DoesNotContain(Api.Sms(), s => (string)s["message"] == text);
        }
    }
}
