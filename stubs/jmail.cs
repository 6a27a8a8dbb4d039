// jmail.MessageClass(COM 邮件组件)的替身：用 System.Net.Mail 发信。
// web.config 的 appSettings 里设了 MailPickupDirectory(站点内的虚拟路径)时，
// 邮件不发出，而是以 .eml 文件写进该目录；没有设置时才连 Send 指定的服务器。
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Net;
using System.Net.Mail;
using System.Text;
using System.Web.Hosting;

namespace jmail
{
    public class MessageClass
    {
        private readonly List<string> recipients = new List<string>();

        public string Charset { get; set; }
        public string ContentType { get; set; }
        public string Encoding { get; set; }
        public bool ISOEncodeHeaders { get; set; }
        public string From { get; set; }
        public string FromName { get; set; }
        public string Subject { get; set; }
        public string MailServerUserName { get; set; }
        public string MailServerPassWord { get; set; }
        public string Body { get; set; }

        /// <summary>
        /// recipientName and pgpKey are ignored here, so no display name reaches the To header,
        /// unlike jmail; enque in Send is ignored too.
        /// </summary>
        public void AddRecipient(string emailAddress, string recipientName, string pgpKey)
        {
            recipients.Add(emailAddress);
        }

        public bool Send(string mailServer, bool enque)
        {
            Encoding charset = System.Text.Encoding.GetEncoding(Charset ?? "utf-8");
            using (MailMessage message = new MailMessage())
            {
                message.From = new MailAddress(From, FromName, charset);
                foreach (string recipient in recipients)
                {
                    message.To.Add(recipient);
                }
                message.Subject = Subject;
                message.SubjectEncoding = charset;
                message.Body = Body;
                message.BodyEncoding = charset;
                message.IsBodyHtml = ContentType == "text/html";
                SmtpClient client = new SmtpClient();
                string pickup = ConfigurationManager.AppSettings["MailPickupDirectory"];
                if (!string.IsNullOrEmpty(pickup))
                {
                    string folder = HostingEnvironment.MapPath(pickup);
                    Directory.CreateDirectory(folder);
                    client.DeliveryMethod = SmtpDeliveryMethod.SpecifiedPickupDirectory;
                    client.PickupDirectoryLocation = folder;
                }
                else
                {
                    client.Host = mailServer;
                    client.Credentials = new NetworkCredential(MailServerUserName, MailServerPassWord);
                }
                client.Send(message);
            }
            return true;
        }
    }
}
