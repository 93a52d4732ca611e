/*
 * Drives the mail and message business classes end to end: sending to several recipients,
 * attachments written to disk, read flags, replies that set the mail's FinishStatus, deletion
 * rules and not-found messages. Upload and file-path calls run inside a Web scope, which builds a
 * current HttpContext over a temporary folder and clears it on Dispose. PostedFile and PostedFiles
 * supply uploads with a given name and a zero-filled body of a chosen length.
 */
using System;
using System.Configuration;
using System.IO;
using System.Reflection;
using System.Linq;
using System.Web;
using System.Web.Hosting;
using CYDAREL.OA.Models;
using Xunit;

namespace CYDAREL.OA.BLL.Tests
{
    public class MailMessageTests
    {
        /// <summary>
        /// An upload whose body is length zero bytes; SaveAs writes those bytes to the target path.
        /// </summary>
        class PostedFile : HttpPostedFileBase
        {
            readonly string _name;
            readonly byte[] _data;
            public PostedFile(string name, int length) { _name = name; _data = new byte[length]; }
            public override int ContentLength { get { return _data.Length; } }
            public override string ContentType { get { return "text/plain"; } }
            public override string FileName { get { return _name; } }
            public override void SaveAs(string filename) { File.WriteAllBytes(filename, _data); }
        }

        /// <summary>
        /// Holds a fixed array of uploads; only Count and the int indexer are overridden.
        /// </summary>
        class PostedFiles : HttpFileCollectionBase
        {
            readonly PostedFile[] _files;
            public PostedFiles(params PostedFile[] files) { _files = files; }
            public override int Count { get { return _files.Length; } }
            public override HttpPostedFileBase this[int index] { get { return _files[index]; } }
        }

        /// <summary>
        /// A request for "default.aspx" at the application root. MapPath joins the root folder with
        /// the virtual path minus its leading slash, so "/Uploads/MailFiles" maps to the root's
        /// Uploads\MailFiles.
        /// </summary>
        class Request : SimpleWorkerRequest
        {
            readonly string _root;
            public Request(string root) : base("/", root, "default.aspx", "", TextWriter.Null) { _root = root; }
            public override string MapPath(string virtualPath) { return Path.Combine(_root, virtualPath.TrimStart('/')); }
        }

        // MapPath("/Uploads/MailFiles") needs a current request of an application rooted in a folder. System.Web then
        // puts its own config system in place (a web application's config); the test config is put back at once.
        class Web : IDisposable
        {
            /// <summary>
            /// The private static field of ConfigurationManager holding the active config system,
            /// read and written through reflection.
            /// </summary>
            static readonly FieldInfo ConfigSystem = typeof(ConfigurationManager).GetField("configSystem", BindingFlags.Static | BindingFlags.NonPublic);

            public Web()
            {
                var root = Path.Combine(Path.GetTempPath(), "bll-tests-site");
                // Saved before HttpContext is set up, so the test config can be written back
                // afterwards.
                var config = ConfigSystem.GetValue(null);
                // These give the application its physical root folder and the virtual path "/".
                AppDomain.CurrentDomain.SetData(".appPath", root + "/");
                AppDomain.CurrentDomain.SetData(".appVPath", "/");
                HttpContext.Current = new HttpContext(new Request(root));
                // This first MapPath triggers the System.Web setup here in the constructor, so the
                // next line can undo the config swap at once.
                HttpContext.Current.Server.MapPath("/");
                ConfigSystem.SetValue(null, config);
            }

            public void Dispose()
            {
                // Clearing the current context keeps later code from seeing this request.
                HttpContext.Current = null;
            }
        }

        [Fact]
        public void Mail_is_composed_with_attachments_sent_read_and_dealt_with()
        {
            var sender = TestData.NewUser();
            var to1 = TestData.NewUser();
            var to2 = TestData.NewUser();
            var mail = new SysMail { UserId = sender.Id, Title = "mail", IsSent = true, FinishStatus = 0, Visible = true, SentTime = DateTime.Now };
            var bll = BLLFactory.BF.SysMailBLL;
            using (new Web())
                Assert.True(bll.UploadAndSaveFile(DateTime.Now, sender.Id, mail, new PostedFiles(new PostedFile("a.txt", 10), new PostedFile("empty.txt", 0))).Successful);
            // Recipients are attached to the mail before Add stores it, and the detail later lists
            // both.
            bll.SendMailToUser(new[] { to1.Id, to2.Id }, mail);
            Assert.True(bll.Add(mail).Successful);

            var detail = BLLFactory.BF.SysMailBLL.GetSentMailDetail(mail.Id, sender.Id).Data;
            Assert.Equal(2, detail.UserList.Count);
            var file = detail.AttachmentList.Single();
            Assert.Equal(1, detail.AttachmentCount);
            using (new Web())
                Assert.True(File.Exists(file.RealFilePath));
            Assert.True(BLLFactory.BF.SysMailFileBLL.Get(file.Id, to1.Id).Successful);

            var row1 = detail.UserList.Single(o => o.ToUserId == to1.Id).Id;
            var row2 = detail.UserList.Single(o => o.ToUserId == to2.Id).Id;
            // One recipient cannot open another recipient's row.
            Assert.False(BLLFactory.BF.SysMailBLL.GetUserMail(row1, to2.Id).Successful);
            // GetUnReadCount gives the mail count first and the message count second; to1 has one
            // unread mail before opening it.
            Assert.Equal(new[] { 1, 0 }, BLLFactory.BF.SysUserBLL.GetUnReadCount(to1.Id));
            var read = BLLFactory.BF.SysMailBLL.GetUserMail(row1, to1.Id);
            Assert.Equal("a.txt", read.Data.Attachments.Single().FileName);
            // Opening the mail through GetUserMail sets IsRead on the recipient's row.
            Assert.True(BLLFactory.BF.Context.SysMailUsers.Single(o => o.Id == row1).IsRead);

            using (new Web())
                Assert.Equal("附件不能大于2M", BLLFactory.BF.SysMailBLL.FinishUserMail(row1, to1.Id, 1, "ok", new PostedFiles(new PostedFile("big.txt", 2048001))).Message);
            Assert.Equal((byte)0, BLLFactory.BF.Context.SysMails.Single(o => o.Id == mail.Id).FinishStatus);
            bll = BLLFactory.BF.SysMailBLL;
            using (new Web())
                Assert.True(bll.FinishUserMail(row1, to1.Id, 1, "ok", new PostedFiles(new PostedFile("re.txt", 5))).Successful);
            // The reply with status 1 sets the mail's FinishStatus to 1, and the sender sees the
            // reply's attachment.
            Assert.Equal((byte)1, BLLFactory.BF.Context.SysMails.Single(o => o.Id == mail.Id).FinishStatus);
            Assert.Equal("re.txt", BLLFactory.BF.SysMailBLL.GetUserMailReply(row1, sender.Id).Data.ReplyAttachments.Single().FileName);
            // to1 cannot finish the row that belongs to to2.
            Assert.False(BLLFactory.BF.SysMailBLL.FinishUserMail(row2, to1.Id, 1, "", new PostedFiles()).Successful);
            using (new Web())
                BLLFactory.BF.SysMailBLL.FinishUserMail(row2, to2.Id, 2, "no", new PostedFiles());
            // to2's reply with status 2 leaves the mail at FinishStatus 2.
            Assert.Equal((byte)2, BLLFactory.BF.Context.SysMails.Single(o => o.Id == mail.Id).FinishStatus);
        }

        [Fact]
        public void Mail_delete_is_owner_only_and_refused_once_acted_on_except_for_admin()
        {
            var sender = TestData.NewUser();
            var to = TestData.NewUser();
            var mail = new SysMail { UserId = sender.Id, Title = "m", IsSent = true, FinishStatus = 0, Visible = true, SentTime = DateTime.Now };
            BLLFactory.BF.SysMailBLL.SendMailToUser(new[] { to.Id }, mail);
            BLLFactory.BF.SysMailBLL.Add(mail);
            var draft = new SysMail { UserId = sender.Id, Title = "d", IsSent = false, FinishStatus = 0, Visible = true };
            BLLFactory.BF.SysMailBLL.Add(draft);
            draft.Title = "d2";
            var bll = BLLFactory.BF.SysMailBLL;
            using (new Web())
                Assert.True(bll.SaveDraft(draft, DateTime.Now, sender.Id, new[] { to.Id }, new PostedFiles(new PostedFile("b.txt", 3))).Successful);
            var file = BLLFactory.BF.SysMailBLL.GetDraft(draft.Id, sender.Id).Data.AttachmentList.Single();
            using (new Web())
            {
                var files = new PostedFiles(new PostedFile("b.txt", 3), new PostedFile("big.txt", 2048001));
                // An oversized file makes the whole save fail, but the attachment already on disk
                // is kept.
                Assert.False(BLLFactory.BF.SysMailBLL.SaveDraft(draft, DateTime.Now, sender.Id, new[] { to.Id }, files).Successful);
                Assert.True(File.Exists(file.RealFilePath));
            }

            // Only the sender may delete, so the recipient's id is refused.
            Assert.False(BLLFactory.BF.SysMailBLL.Delete(draft.Id, to.Id).Successful);
            bll = BLLFactory.BF.SysMailBLL;
            using (new Web())
            {
                Assert.True(bll.Delete(draft.Id, sender.Id).Successful);
                // Deleting the draft removes its file from disk and, as checked below, its
                // SysMailFiles rows.
                Assert.False(File.Exists(file.RealFilePath));
            }
            Assert.Equal(0, BLLFactory.BF.Context.SysMailFiles.Count(o => o.MailId == draft.Id));

            var row = BLLFactory.BF.Context.SysMailUsers.Single(o => o.MailId == mail.Id).Id;
            using (new Web())
                BLLFactory.BF.SysMailBLL.FinishUserMail(row, to.Id, 1, "ok", new PostedFiles());
            // Once a recipient has replied, the sender can no longer delete the mail, yet a delete
            // with user id 0 removes the mail and its recipient rows.
            Assert.False(BLLFactory.BF.SysMailBLL.Delete(mail.Id, sender.Id).Successful);
            Assert.True(BLLFactory.BF.SysMailBLL.Delete(mail.Id, 0).Successful);
            var context = BLLFactory.BF.Context;
            Assert.Equal(0, context.SysMails.Count(o => o.Id == mail.Id));
            Assert.Equal(0, context.SysMailUsers.Count(o => o.MailId == mail.Id));
        }

        [Fact]
        public void Missing_mail_rows_give_not_found()
        {
            // long.MaxValue ids match no row, and each of the three getters returns the same
            // not-found message.
            Assert.Equal("数据不存在", BLLFactory.BF.SysMailBLL.GetUserMail(long.MaxValue, 1).Message);
            Assert.Equal("数据不存在", BLLFactory.BF.SysMailBLL.GetUserMailReply(long.MaxValue, 1).Message);
            Assert.Equal("数据不存在", BLLFactory.BF.SysMailBLL.GetSentMailDetail(long.MaxValue, 1).Message);
        }

        [Fact]
        public void Messages_are_sent_read_by_their_recipient_only_and_deleted()
        {
            var sender = TestData.NewUser();
            var to1 = TestData.NewUser();
            var to2 = TestData.NewUser();
            Assert.True(BLLFactory.BF.SysMessageBLL.SendMessage(new[] { to1.Id, to2.Id }, sender.Id, "hi", "memo").Successful);
            // SendMessage stores one SysMessage row per recipient; to1's row is picked here.
            var id = BLLFactory.BF.Context.SysMessages.Single(o => o.ToUserId == to1.Id).Id;
            // Index 1 of GetUnReadCount counts unread messages.
            Assert.Equal(1, BLLFactory.BF.SysUserBLL.GetUnReadCount(to1.Id)[1]);

            // to2 cannot open to1's message; to1's own read returns the memo and brings the unread
            // count back to 0.
            Assert.False(BLLFactory.BF.SysMessageBLL.GetMessageDetail(id, to2.Id).Successful);
            Assert.Equal("memo", BLLFactory.BF.SysMessageBLL.GetMessageDetail(id, to1.Id).Data.Memo);
            Assert.Equal(0, BLLFactory.BF.SysUserBLL.GetUnReadCount(to1.Id)[1]);

            // Save refuses a message that was never added.
            Assert.False(BLLFactory.BF.SysMessageBLL.Save(new SysMessage { ToUserId = to1.Id, Title = "new" }).Successful);
            Assert.True(BLLFactory.BF.SysMessageBLL.Delete(id).Successful);
            Assert.Equal(0, BLLFactory.BF.Context.SysMessages.Count(o => o.ToUserId == to1.Id));
        }
    }
}
