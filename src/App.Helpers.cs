/*
 * Gives the App operations a two-way cipher for stored passwords, the mail settings wrapped as a
 * one-row result, and an SMTP sender that reads those settings. The password key and IV are
 * derived from the LoginKey setting with a fixed salt, so EncryptLogin and DecryptLogin reverse
 * each other only while LoginKey keeps its value.
 */
using System;
using System.Configuration;
using System.IO;
using System.Net;
using System.Net.Mail;
using System.Security.Cryptography;
using System.Text;

namespace CyroVik
{
    /// <summary>
    /// What the operations of App share: the database, the stored-password cipher, the mail settings and sender,
    /// and the uploaded picture.
    /// </summary>
    public partial class App
    {
        static ConnectionStringSettings Connection
        {
            get { return ConfigurationManager.ConnectionStrings["CyroVik"]; }
        }

        static System.Drawing.Image LoadImage(string fileName, string contentType, byte[] contents)
        {
            return System.Drawing.Image.FromStream(new MemoryStream(contents));
        }

        /// <summary>
        /// Passwords are stored encrypted with the LoginKey setting, the same text giving the same cipher text,
        /// so the procedures compare them as they are, and the forgot-password flows can send them back.
        /// </summary>
        static string EncryptLogin(string plainText)
        {
            // The default AES mode pads the input up to the next 16 bytes. "abc" (3 bytes) becomes
            // one block, 24 Base64 characters; 16 bytes become two blocks, 44 characters. A null
            // input is encrypted as the empty string.
            using (var aes = LoginCipher())
            {
                byte[] plain = Encoding.UTF8.GetBytes(plainText ?? "");
                return Convert.ToBase64String(aes.CreateEncryptor().TransformFinalBlock(plain, 0, plain.Length));
            }
        }

        static string DecryptLogin(string cipherText)
        {
            using (var aes = LoginCipher())
            {
                // Text not produced by EncryptLogin under the same LoginKey fails here with
                // FormatException, or usually at the padding check with CryptographicException.
                byte[] cipher = Convert.FromBase64String(cipherText);
                return Encoding.UTF8.GetString(aes.CreateDecryptor().TransformFinalBlock(cipher, 0, cipher.Length));
            }
        }

        static Aes LoginCipher()
        {
            var key = new Rfc2898DeriveBytes(ConfigurationManager.AppSettings["LoginKey"], Encoding.UTF8.GetBytes("CyroVik.Login"), 1000);
            var aes = Aes.Create();
            aes.Key = key.GetBytes(32);
            // GetBytes continues one derived stream: the key is its first 32 bytes and the IV the
            // next 16. Changing this order, the salt or the count makes stored passwords
            // undecryptable.
            aes.IV = key.GetBytes(16);
            return aes;
        }

        static NResultSet MailCredentials()
        {
            var settings = ConfigurationManager.AppSettings;
            // One row, so callers read it as data[0] and TotalRecords is 1.
            var result = new NResultSet { IsSuccess = true };
            result.data.Add(new MailCredentialsContract
            {
                FromEmailID = settings["FromEmailID"],
                CompanyName = settings["CompanyName"],
                SupportMobileNo = settings["SupportMobileNo"],
                SignatureName = settings["SignatureName"],
                SupportEmailID = settings["SupportEmailID"],
                SMTPIpAddress = settings["SMTPIpAddress"],
                SMTPPort = settings["SMTPPort"],
                Password = settings["MailPassword"],
                AdminMobileNo = settings["AdminMobileNo"],
                AdminEmailID = settings["AdminEmailID"]
            });
            result.TotalRecords = result.data.Count;
            return result;
        }

        static void MailSendSMTP(string ToEmailID, string CC, string Subject, string Body, string BCC)
        {
            MailCredentialsContract mail = MailCredentials().data[0];
            using (var message = new MailMessage(new MailAddress(mail.FromEmailID, mail.CompanyName), new MailAddress(ToEmailID)))
            using (var client = new SmtpClient(mail.SMTPIpAddress, Convert.ToInt32(mail.SMTPPort)))
            {
                message.Subject = Subject;
                message.Body = Body;
                message.IsBodyHtml = true;
                // An empty string skips CC or BCC.
                if (CC != "") message.CC.Add(CC);
                if (BCC != "") message.Bcc.Add(BCC);
                if (!string.IsNullOrEmpty(mail.Password)) client.Credentials = new NetworkCredential(mail.FromEmailID, mail.Password);
                // There is no catch here, unlike AdminPanel.Email, so a send failure reaches the
                // caller.
                client.Send(message);
            }
        }
    }
}
