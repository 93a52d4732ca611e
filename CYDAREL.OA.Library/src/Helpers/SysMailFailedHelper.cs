/*
 * Reads mail delivery failure reports from an Aliyun MNS queue on a separate thread and records
 * them in the database. Run starts a thread that reads MNS settings from appSettings, stops if the
 * feature is disabled or settings are missing, and then polls the queue. HandleFailedData parses
 * each message body as a query string. Reports whose from matches the configured sender and whose
 * status is positive are saved to the failure history, and status 2 also puts the recipient on the
 * mail blacklist that SysMailHelper checks before sending.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Aliyun;
using Aliyun.MNS;
using Aliyun.MNS.Model;
using CYDAREL.Basic;
using CYDAREL.OA.Models;
using CYDAREL.Basic.Extensions;
using System.Net.Mail;
using System.Web;

namespace CYDAREL.OA.Library.Helpers
{
    public class SysMailFailedHelper
    {
        public static void Run()
        {
            // The thread is created with default settings, so it is a foreground thread, and each
            // call to Run starts another polling loop.
            System.Threading.Thread th = new System.Threading.Thread(ReadFailedMail);
            th.Start();
        }
        private static void ReadFailedMail()
        {
            string enable = System.Configuration.ConfigurationManager.AppSettings["MNS.Enable"];
            // Only a setting that converts to true lets polling start.
            if (!enable.ToBoolean()) return;

            string accessKeyId = System.Configuration.ConfigurationManager.AppSettings["MNS.Key"];
            string accessKeySecret = System.Configuration.ConfigurationManager.AppSettings["MNS.Secret"];
            string endPoint = System.Configuration.ConfigurationManager.AppSettings["MNS.EndPoint"];
            string queueName = System.Configuration.ConfigurationManager.AppSettings["MNS.QueueName"];
            string from = System.Configuration.ConfigurationManager.AppSettings["MNS.From"];


            // Missing credentials, endpoint or queue name end the thread without logging anything.
            if (accessKeyId.IsNullOrEmpty() || accessKeySecret.IsNullOrEmpty() || endPoint.IsNullOrEmpty()) return;
            if (queueName.IsNullOrEmpty()) return;

            // One client and one queue handle are reused for every poll.
            IMNS client = new MNSClient(accessKeyId, accessKeySecret, endPoint);

            try
            {
                Aliyun.MNS.Queue queue = client.GetNativeQueue(queueName);

                // Loops forever; a failed receive (for example an empty queue after the 30 second
                // wait) is swallowed and the loop polls again after a pause.
                while (true)
                {
                    try
                    {
                        // 接收消息, 长轮询等待30秒。
                        ReceiveMessageResponse response = queue.ReceiveMessage(30);

                        Message message = response.Message;

                        // The message is deleted after handling whatever the result, so reports
                        // from another sender or with bad data are dropped rather than retried.
                        Result receiveMailResult = HandleFailedData(message.Body, from);

                        //删除消息, 接收到消息之后一定要显式的调用DeleteMessage，
                        //目的是为了把已经处理的消息从队列里面删除, 如果客户端没有显式的调用DeleteMessage,那么消息将在一段时间后会被重新投递，以使得消费者可以再次处理.
                        string receipt_handle = message.ReceiptHandle;
                        DeleteMessageResponse delResponse = queue.DeleteMessage(receipt_handle);
                    }
                    catch (Exception)
                    {
                        // The 5 second pause also spaces out retries when the endpoint keeps
                        // failing, for example with bad credentials.
                        System.Threading.Thread.Sleep(5000);
                    }
                }
            }
            catch (Exception ex)
            {
                // Reached only by errors outside the inner try, such as getting the queue; the
                // thread then ends.
                SettingHelper.WriteLog(ex, "ReadFailedMail");
            }
        }
        /// <summary>
        /// Takes a report such as rcpt=x&amp;status=2&amp;from=y and returns a failed Result for
        /// another sender or missing fields, and a successful one after saving or when status is
        /// not positive.
        /// </summary>
        public static Result HandleFailedData(string report, string from)
        {
            Result result = new Result();
            try
            {
                // ParseQueryString URL-decodes values, and a field that is absent reads as null.
                var collection = HttpUtility.ParseQueryString(report);

                string rcpt = collection["rcpt"];
                string status = collection["status"];
                string mailFrom = collection["from"];

                // Exact, case-sensitive comparison with the configured MNS.From sender.
                if (mailFrom != from)
                {
                    return result.Return("not my from email.",false);
                }

                if (rcpt.IsNullOrEmpty() 
                    || status.IsNullOrEmpty())
                {
                    return result.Return("error data", false);
                }

                SysMailFailedHistory item = new SysMailFailedHistory();
                item.AddTime = DateTime.Now;
                item.Email = collection["rcpt"];
                item.ErrorCode = collection["err_code"];
                item.From = collection["from"];
                item.Status = collection["status"].ToInt();
                item.SourceData = report.Left(500);

                // Only a Status above 0 is stored: status=2 is saved, while status=0 returns
                // success without any database write.
                if (item.Status > 0)
                {
                    var db = DB.GetDB();
                    
                    db.AddToSysMailFailedHistories(item);

                    if (item.Status == 2)
                    {
                        // An existing entry is looked up first so one address keeps a single
                        // blacklist row, and a disabled entry is switched back on.
                        var blackItem = db.SysMailBlackLists.FirstOrDefault(o => o.Email == item.Email);
                        if (blackItem != null)
                        {
                            if (!blackItem.Status)
                                blackItem.Status = true;
                        }
                        else
                        {
                            // A new entry takes its reason from err_msg and its address from rcpt,
                            // the same value as item.Email.
                            blackItem = new SysMailBlackList();
                            blackItem.AddReason = collection["err_msg"].Left(500);
                            blackItem.AddTime = DateTime.Now;
                            blackItem.Email = collection["rcpt"];
                            blackItem.Status = true;
                            db.AddToSysMailBlackLists(blackItem);
                        }
                        
                    }
                    // One SaveChanges writes the history row and any blacklist change together.
                    db.SaveChanges();
                }
                // Success is also reported when Status is 0 or less and nothing was written.
                result.Successful = true;

            }
            catch (Exception ex)
            {
                // Errors, including database failures, are logged and returned in Message, and
                // Successful is not set to true.
                SettingHelper.WriteLog(ex, "HandleFailedData");
                result.Message = ex.Message;
            }

            return result;
        }


        /// <summary>
        /// Decodes Base64 into UTF-8 text; null or empty gives an empty string, and invalid Base64
        /// makes FromBase64String throw FormatException.
        /// </summary>
        public static string UnBase64String(string value)
        {
            if (value == null || value == "")
            {
                return "";
            }

            byte[] bytes = Convert.FromBase64String(value);

            //如果要“传送”的内容中有中文字符，最好先转成 utf－8 的格式，在做编码。
            return Encoding.UTF8.GetString(bytes);
        }
        /// <summary>
        /// Inverse of UnBase64String: for example ab becomes YWI=.
        /// </summary>
        public static string ToBase64String(string value)
        {
            if (value == null || value == "")
            {
                return "";
            }

            //如果要“传送”的内容中有中文字符，最好先转成 utf－8 的格式，在做编码。
            byte[] bytes = Encoding.UTF8.GetBytes(value);
            return Convert.ToBase64String(bytes);
        }
    }
}
