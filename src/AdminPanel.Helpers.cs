/*
 * Gives the AdminPanel operations the database connection setting, a decoder for uploaded picture
 * bytes, and two ways to notify. Email sends HTML mail over SMTP using settings read again on
 * every call. The two push methods each build a JSON payload and hand it to PostJson, which posts
 * it with an Authorization header. The push endpoints and key are read from appSettings when each
 * call is made.
 */
using System;
using System.Configuration;
using System.IO;
using System.Net;
using System.Net.Mail;
using System.Text;
using Newtonsoft.Json;

namespace CyroVik
{
    /// <summary>
    /// What the operations of AdminPanel share: the database, the uploaded picture, and the e-mail and push senders
    /// of the notifications.
    /// </summary>
    public partial class AdminPanel
    {
        static ConnectionStringSettings Connection
        {
            // Read on every access and never cached; ConfigurationManager returns null when no
            // connection string is named CyroVik.
            get { return ConfigurationManager.ConnectionStrings["CyroVik"]; }
        }

        static System.Drawing.Image LoadImage(string fileName, string contentType, byte[] contents)
        {
            // Only the bytes are decoded, and the format is detected from them. The returned Image
            // keeps reading from this stream, so the stream must stay open as long as the image is
            // in use.
            return System.Drawing.Image.FromStream(new MemoryStream(contents));
        }

        /// <summary>
        /// Sends one mail through the SMTP server of the settings. It runs on a background thread of its own, so a
        /// failure is written to the trace rather than thrown, which would end the host.
        /// </summary>
        void Email(string ToEmailID, string Subject, string CC, string BCC, string Body)
        {
            var settings = ConfigurationManager.AppSettings;
            // Every call overwrites these members from appSettings, so they hold the values of the
            // latest send.
            FromEmailID = settings["FromEmailID"];
            Password = settings["MailPassword"];
            SMTPIpAddress = settings["SMTPIpAddress"];
            SMTPPort = Convert.ToInt32(settings["SMTPPort"]);
            CompanyName = settings["CompanyName"];
            try
            {
                using (var message = new MailMessage(new MailAddress(FromEmailID, CompanyName), new MailAddress(ToEmailID)))
                using (var client = new SmtpClient(SMTPIpAddress, SMTPPort))
                {
                    message.Subject = Subject;
                    message.Body = Body;
                    message.IsBodyHtml = true;
                    if (!string.IsNullOrEmpty(CC)) message.CC.Add(CC);
                    if (!string.IsNullOrEmpty(BCC)) message.Bcc.Add(BCC);
                    // Without a password no credentials are set, and the mail is sent
                    // unauthenticated.
                    if (!string.IsNullOrEmpty(Password)) client.Credentials = new NetworkCredential(FromEmailID, Password);
                    client.Send(message);
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.TraceError("Email to " + ToEmailID + ": " + ex.Message);
            }
        }

        void PushNotification_Andoroid(string DeviceToken, string Message, string Subject, string MessageType, string BookingID)
        {
            // The header value is the key prefixed with "key=". The device token goes in to, the
            // visible text under notification, and MessageType and BookingID under data.
            PostJson(ConfigurationManager.AppSettings["AndroidPushURL"], "key=" + ConfigurationManager.AppSettings["PushAuthKey"], new
            {
                to = DeviceToken,
                notification = new { title = Subject, body = Message },
                data = new { MessageType = MessageType, BookingID = BookingID }
            });
        }

        void SendNotificationiOS_PushSharp(string Message, string Subject, string BookingID, string MessageType, string DeviceToken)
        {
            // Unlike the Android sender, the device token is appended to the configured URL and
            // the key follows "bearer ". The alert and default sound sit under aps, and
            // MessageType and BookingID sit at the top level.
            PostJson(ConfigurationManager.AppSettings["IOSPushURL"] + DeviceToken, "bearer " + ConfigurationManager.AppSettings["PushAuthKey"], new
            {
                aps = new { alert = new { title = Subject, body = Message }, sound = "default" },
                MessageType = MessageType,
                BookingID = BookingID
            });
        }

        static void PostJson(string url, string authorization, object payload)
        {
            // Json.NET uses the anonymous types' property names, exactly as declared, as the JSON
            // keys.
            byte[] body = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(payload));
            var request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = "POST";
            request.ContentType = "application/json";
            request.Headers["Authorization"] = authorization;
            using (Stream stream = request.GetRequestStream())
                stream.Write(body, 0, body.Length);
            // A non-success status makes GetResponse throw WebException, and that exception
            // reaches the caller of the push method. The response is closed at once to release the
            // connection.
            request.GetResponse().Close();
        }
    }
}
