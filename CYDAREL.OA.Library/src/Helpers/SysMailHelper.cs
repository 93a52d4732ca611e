/*
 * Sends mail through MailHelper after removing blacklisted recipients, then writes a
 * SysMailHistory row for the send. Every overload ends in the array-and-files SendMail. That
 * method checks recipients against active SysMailBlackLists entries in Validate, builds SMTP
 * settings from the current space, sends, and records the outcome. A failure to write the history
 * is logged and does not change the send result returned.
 */
using CYDAREL.Basic;
using CYDAREL.Basic.Extensions;
using CYDAREL.Basic.Helpers;
using CYDAREL.OA.BLL;
using CYDAREL.OA.Models;
using System;
using System.Linq;

namespace CYDAREL.OA.Library.Helpers
{
    public class SysMailHelper
    {
        public static Result SendMail(string mailto, string mailsubject, string mailbody)
        {
            return SendMail(new string[] { mailto }, mailsubject, mailbody);
        }

        /// <summary>
        /// Splits on commas and semicolons without trimming, so "a, b" yields "a" and " b" with a
        /// leading space.
        /// </summary>
        public static Result SendMails(string mailto, string mailsubject, string mailbody) {
            var addresses = mailto.Split(',', ';');
            return SendMail(addresses, mailsubject, mailbody);
        }

        /// <summary>
        /// Wraps the single files value in a one-element array.
        /// </summary>
        public static Result SendMail(string mailto, string mailsubject, string mailbody, string files)
        {
            return SendMail(new string[] { mailto }, mailsubject, mailbody, new string[] { files });
        }

        public static Result SendMail(string[] mailto, string mailsubject, string mailbody)
        {
            return SendMail(mailto, mailsubject, mailbody, null);
        }
        public static Result SendMail(string[] mailto, string mailsubject, string mailbody, string[] files)
        {
            // Validation runs before sending, so blacklisted addresses are left out of the list
            // passed to MailHelper.
            var validateResult = SysMailHelper.Validate(mailto);
            
            SMTPObject smtp = new SMTPObject()
            {
                Host = SysSpaceHelper.GetSetting("smtp_Host"),
                Port = SysSpaceHelper.GetSetting("smtp_Port").ToInt(),
                UserName = SysSpaceHelper.GetSetting("smtp_UserName"),
                Password = SysSpaceHelper.GetSetting("smtp_Password"),
                From = SysSpaceHelper.GetSetting("smtp_From"),
            };
            // An empty smtp_UserName sets smtp to null, and the history below then takes the
            // sender from web.config's mailSettings.
            if (smtp.UserName == "") smtp = null;

            // Sends to validateResult.Data, which is empty when every address was blacklisted.
            var sendResult = MailHelper.SendMail(validateResult.Data, mailsubject, mailbody, files, smtp);

            //登记发送记录
            try
            {
                if (smtp == null)
                {
                    // Reads the from address of the root web.config smtp section, used only for
                    // the history row.
                    var configuration = System.Web.Configuration.WebConfigurationManager.OpenWebConfiguration("/");
                    var settingsSection = (System.Net.Configuration.SmtpSection)configuration.GetSection("system.net/mailSettings/smtp");
                    smtp = new SMTPObject();
                    smtp.From = settingsSection.From;
                }

                var sendMailString = "";
                // The history lists every requested address, blacklisted ones included, joined
                // with semicolons.
                if (mailto!=null) sendMailString = string.Join(";", mailto);

                var db = DB.GetDB();
                var item = new SysMailHistory();
                item.MailTo = sendMailString;
                item.MailFrom = smtp.From;
                item.Title = mailsubject;
                item.Content = mailbody;
                item.FilesCount = files == null ? 0 : files.Length;
                item.SendTime = DateTime.Now;
                item.ResultMessage = sendResult.Message;
                item.ResultSuccessful = sendResult.Successful;
                // Example: blacklist hits x and y give the send message followed by 黑名单：x,y.
                if(!validateResult.Successful)
                    item.ResultMessage =string.Format("{0} 黑名单：{1}", sendResult.Message, validateResult.Message);
                // ResultMessage is cut with Left(500) before saving.
                item.ResultMessage = item.ResultMessage.Left(500);
                db.AddToSysMailHistories(item);
                db.SaveChanges();
            }
            catch (Exception ex)
            {
                string data = string.Format("mailto:{0};title:{1};files:{3}"
                    , mailto == null ? "null" : string.Join(";", mailto)
                    , mailsubject
                    , mailbody
                    , files == null ? "null" : string.Join(";", files));

                // Logging the error here keeps a history failure from replacing the send result.
                SettingHelper.WriteLog(ex, "记录发送邮件历史出错" + data);
            }
            // Blacklist removals appear only in the history row, not in this returned result.
            return sendResult;
        }


        
        /// <summary>
        /// Returns the addresses minus active blacklist entries; Successful is false when any were
        /// removed, with the removed addresses comma-joined in Message.
        /// </summary>
        private static Result<string[]> Validate(string[] mailto) {

            var result = new Result<string[]>();
            var db = DB.GetDB();
            // Contains on the array is translated into the database query, so the database's
            // comparison rules decide which addresses match.
            var blackList = db.SysMailBlackLists.Where(o => mailto.Contains(o.Email) && o.Status == true).Select(o => o.Email).ToList();
            if (blackList.Count > 0)
            {
                var newList = mailto.ToList();
                // RemoveAll drops every copy: mailto [a, b, a] with a blacklisted leaves [b].
                newList.RemoveAll(o => blackList.Contains(o));
                result.Data = newList.ToArray();
                result.Successful = false;
                result.Message = string.Join(",", blackList);
            }
            else
            {
                // With no hits the same array instance is returned, not a copy.
                result.Data = mailto;
                result.Successful = true;
                result.Message = "";
            }
            return result;
        }

    }
}
