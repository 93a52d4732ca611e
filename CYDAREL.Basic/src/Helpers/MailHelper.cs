/*
 * Sends an HTML mail through SMTP, using either a caller-supplied server and login or the server,
 * sender and delivery method from the application's mail settings. Errors are caught and returned
 * as the Result message.
 */
using System;
using System.Configuration;
using System.Linq;
using System.Net;
using System.Net.Configuration;
using System.Net.Mail;
using System.Text;

namespace CYDAREL.Basic.Helpers
{
    /// <summary>
    /// SMTP服务器设置
    /// </summary>
    public class SMTPObject
    {
        public string Host { set; get; }
        public int Port { set; get; }
        public string UserName { set; get; }
        public string Password { set; get; }
        public string From { set; get; }
    }

    public class MailHelper
    {
        /// <summary>
        /// 发送邮件；smtp为null时使用配置文件的system.net/mailSettings/smtp
        /// </summary>
        public static Result SendMail(string[] mailto, string mailsubject, string mailbody, string[] files, SMTPObject smtp)
        {
            var r = new Result();
            // Blank addresses are dropped first, so a list of only blanks fails with no recipients
            // before any SMTP work.
            var to = (mailto ?? new string[0]).Where(o => !string.IsNullOrWhiteSpace(o)).ToArray();
            if (to.Length == 0) return r.Return("没有收件人");
            try
            {
                using (var message = new MailMessage())
                {
                    // The config section is read even when smtp is given, but its From address is
                    // used only in the null case.
                    var section = (SmtpSection)ConfigurationManager.GetSection("system.net/mailSettings/smtp");
                    message.From = new MailAddress(smtp == null ? section.From : smtp.From);
                    foreach (var item in to) message.To.Add(item.Trim());
                    message.Subject = mailsubject;
                    message.Body = mailbody;
                    message.IsBodyHtml = true;
                    message.SubjectEncoding = Encoding.UTF8;
                    message.BodyEncoding = Encoding.UTF8;
                    if (files != null)
                    {
                        // Attachments are opened by file path; null or empty entries are skipped,
                        // and a missing file throws into the catch below.
                        foreach (var file in files.Where(o => !string.IsNullOrEmpty(o)))
                            message.Attachments.Add(new Attachment(file));
                    }

                    // A port of zero or less falls back to 25. Without smtp, the parameterless
                    // client takes its host and port from config.
                    using (var client = smtp == null ? new SmtpClient() : new SmtpClient(smtp.Host, smtp.Port > 0 ? smtp.Port : 25))
                    {
                        if (smtp != null)
                            client.Credentials = new NetworkCredential(smtp.UserName, smtp.Password);
                        else if (section.DeliveryMethod == SmtpDeliveryMethod.SpecifiedPickupDirectory)
                        {
                            //Mono的SmtpClient不读取配置中的投递方式
                            client.DeliveryMethod = section.DeliveryMethod;
                            client.PickupDirectoryLocation = section.SpecifiedPickupDirectory.PickupDirectoryLocation;
                        }
                        client.Send(message);
                    }
                }
                return r.Return("发送成功", true);
            }
            catch (Exception ex)
            {
                return r.Return(ex.Message);
            }
        }
    }
}
