/*
 * Tests the library helpers: form validation from cached rules, session-held query conditions and
 * orders driving the pager, enum drop-downs, translated class codes, cache reloads, file upload
 * and unzip, mail, captcha, memcached containers, bounce processing and the machine code. Most
 * facts pass a static method's name to Host.Run, some adding a config section declaration and
 * config text as further arguments. Those that need a request build one with WebContext.Create.
 * Tests that add rows give them GUID-based names and remove them afterwards.
 */
using System;
using System.Collections.Specialized;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Threading;
using System.Web;
using CYDAREL.Basic.Helpers;
using CYDAREL.OA.Library.Helpers;
using CYDAREL.OA.Library.Helpers.Cache;
using CYDAREL.OA.Models;
using CYDAREL.OA.Sys.Tests;
using Xunit;

namespace CYDAREL.OA.Library.Tests
{
    /// <summary>One test per helper job of 004 (needs db/pg.sh start; the memcached test needs stubs/memcached.sh start).</summary>
    public class LibraryJobTests
    {
        [Fact]
        public void Form_is_checked_against_the_rules_from_ValidatorEntityListCache() { Host.Run(nameof(Form_is_checked_against_the_rules_from_ValidatorEntityListCache_)); }

        static void Form_is_checked_against_the_rules_from_ValidatorEntityListCache_()
        {
            var name = "T" + Guid.NewGuid().ToString("N");
            var db = new GWOAEntities();
            db.SysValidatorEntities.AddObject(new SysValidatorEntity { EntityName = name });
            db.SysValidatorConfigs.AddObject(new SysValidatorConfig { EntityName = name, FieldName = "Title", Description = "标题", FieldType = "String", Required = true, MaxLength = 5 });
            db.SysValidatorConfigs.AddObject(new SysValidatorConfig { EntityName = name, FieldName = "Age", Description = "年龄", FieldType = "Number", MinValue = 1, MaxValue = 120 });
            db.SaveChanges();
            try
            {
                // Clearing the cache makes ValidatorForm load the rules just inserted rather than
                // a list built before them.
                new ValidatorEntityListCache().Clear();
                Assert.True(ValidatorHelper.ValidatorForm(new NameValueCollection { { "Title", "abc" }, { "Age", "30" } }, name).Successful);

                var result = ValidatorHelper.ValidatorForm(new NameValueCollection { { "Title", "" }, { "Age", "200" } }, name);
                Assert.False(result.Successful);
                // Each failing field gives one message, Title's before Age's: the empty required
                // Title, and the Age of 200, which is above the maximum of 120.
                Assert.Equal(new[] { "必须填写标题信息", "年龄不能大于120" }, result.Items.Select(o => o.Message));
                // Six characters exceed Title's MaxLength of 5, even with Age left out of the
                // form.
                Assert.False(ValidatorHelper.ValidatorForm(new NameValueCollection { { "Title", "abcdef" } }, name).Successful);
            }
            finally
            {
                // The configs that name the entity are removed before the entity row. The cache is
                // then cleared again so that later lookups do not hold the deleted rules.
                foreach (var o in db.SysValidatorConfigs.Where(o => o.EntityName == name).ToList()) db.SysValidatorConfigs.DeleteObject(o);
                foreach (var o in db.SysValidatorEntities.Where(o => o.EntityName == name).ToList()) db.SysValidatorEntities.DeleteObject(o);
                db.SaveChanges();
                new ValidatorEntityListCache().Clear();
            }
        }

        [Fact]
        public void Common_query_conditions_and_orders_from_the_session_filter_and_sort_the_pager() { Host.Run(nameof(Common_query_conditions_and_orders_from_the_session_filter_and_sort_the_pager_)); }

        static void Common_query_conditions_and_orders_from_the_session_filter_and_sort_the_pager_()
        {
            WebContext.Create();
            CommonQueryHelper.AddOrder("SysRole", "Id", "desc");
            // GetPager applies the order held in the session, so ids must come back descending. At
            // least two SysRole rows are needed for that check to mean anything.
            var pager = Pager.GetPager("SysRole", "", "Id", 1, 20, "");
            var ids = pager.DT.Rows.Cast<System.Data.DataRow>().Select(o => Convert.ToInt64(o["id"])).ToList();
            Assert.True(ids.Count >= 2);
            Assert.Equal(ids.OrderByDescending(o => o), ids);

            CommonQueryHelper.AddCondition("SysRole", "Id", "<=", "1", "1");
            // The condition is kept as SQL text with its value quoted and is applied to the next
            // pager, leaving only the role with id 1.
            Assert.Equal("Id <= '1'", CommonQueryHelper.GetConditionSql("SysRole"));
            pager = Pager.GetPager("SysRole", "", "Id", 1, 20, "");
            Assert.Equal(1L, Convert.ToInt64(pager.DT.Rows.Cast<System.Data.DataRow>().Single()["id"]));

            // A value containing quotes is added as a condition. The pager still returns its
            // columns but no rows, so the quotes stayed part of the searched text and did not
            // widen the query.
            CommonQueryHelper.AddCondition("SysRole", "RoleName", "like", "x' or '1'='1", "x");
            pager = Pager.GetPager("SysRole", "", "Id", 1, 20, "");
            Assert.NotEmpty(pager.DT.Columns.Cast<System.Data.DataColumn>());
            Assert.Empty(pager.DT.Rows.Cast<System.Data.DataRow>());

            CommonQueryHelper.ClearCondition("SysRole");
            CommonQueryHelper.ClearOrder("SysRole");
            Assert.Equal("", CommonQueryHelper.GetConditionSql("SysRole"));

            // the page links keep the form's names and values as they were sent
            WebContext.Create("a%3Cb=x+y%26z%7B");
            // The {0} is left for the page number. The comparison ignores case because the hex in
            // the escapes may come back in a different case from the posted form.
            Assert.Equal("/upload?Page={0}&a%3cb=x+y%26z%7b", WebHelper.GetPagerUrlWithParm(), ignoreCase: true);
        }

        enum Level : byte { Low = 1, High = 2 }

        [Fact]
        public void Enum_drop_down_lists_a_byte_enum_with_its_value_selected()
        {
            // Passing 2 selects High. Texts follow the declaration order, and each value is the
            // enum number as a string.
            var items = DropDownHelper.GetEnumSelectList<Level>(2);
            Assert.Equal(new[] { "Low", "High" }, items.Select(o => o.Text));
            Assert.Equal("2", items.Single(o => o.Selected).Value);
        }

        [Fact]
        public void Class_code_names_are_translated_for_the_request_and_not_in_the_cache() { Host.Run(nameof(Class_code_names_are_translated_for_the_request_and_not_in_the_cache_)); }

        static void Class_code_names_are_translated_for_the_request_and_not_in_the_cache_()
        {
            var main = "M" + Guid.NewGuid().ToString("N").Substring(0, 10);
            var db = new GWOAEntities();
            // The word is named after the main code and the class code joined by a hyphen, which
            // is what ties it to the class code being translated.
            var word = new SysLanguageWord { Category = "data", Name = main + "-1", Status = true };
            db.SysClassCodes.AddObject(new SysClassCode { MainCode = main, ClassCode = "1", ClassName = "one", SortNo = "1" });
            db.SysLanguageWords.AddObject(word);
            // The word is saved first so that its generated Id exists for the word item.
            db.SaveChanges();
            db.SysLanguageWordItems.AddObject(new SysLanguageWordItem { WordId = word.Id, LanguageId = 1, Content = "壹" });
            db.SaveChanges();
            try
            {
                WebContext.Create("Lang=zh-cn");
                // A request carrying Lang gets the translated name, while the cached list still
                // holds the stored one, so the translation is not written back into
                // CacheHelper.SysClassCodeList.
                Assert.Equal("壹", ClassCodeHelper.GetClassCodeList(main).Single().ClassName);
                Assert.Equal("one", CacheHelper.SysClassCodeList.Single(o => o.MainCode == main).ClassName);
            }
            finally
            {
                db.SysLanguageWordItems.DeleteObject(db.SysLanguageWordItems.Single(o => o.WordId == word.Id));
                db.SysLanguageWords.DeleteObject(word);
                db.SysClassCodes.DeleteObject(db.SysClassCodes.Single(o => o.MainCode == main));
                db.SaveChanges();
            }
        }

        [Fact]
        public void Caches_are_cleared_and_reloaded() { Host.Run(nameof(Caches_are_cleared_and_reloaded_)); }

        static void Caches_are_cleared_and_reloaded_()
        {
            new SysSettingCache().Clear();
            new SysUserListCache().Clear();
            new SysUserInMenuListCache().Clear();
            new SysDepartmentListCache().Clear();
            // Fresh instances reload from the database after Clear. The department cache is only
            // required to load, since it may hold no rows.
            Assert.NotEmpty(new SysSettingCache().CacheData);
            Assert.NotEmpty(new SysUserListCache().CacheData);
            Assert.NotEmpty(new SysUserInMenuListCache().CacheData);
            Assert.NotNull(new SysDepartmentListCache().CacheData);
        }

        [Fact]
        public void Files_are_validated_uploaded_unzipped_and_deleted() { Host.Run(nameof(Files_are_validated_uploaded_unzipped_and_deleted_)); }

        static void Files_are_validated_uploaded_unzipped_and_deleted_()
        {
            var root = HttpRuntime.AppDomainAppPath;
            var zip = new MemoryStream();
            // leaveOpen is true so the MemoryStream outlives the archive. Disposing the archive
            // writes the finished zip into the stream before ToArray reads it.
            using (var archive = new ZipArchive(zip, ZipArchiveMode.Create, true))
            using (var writer = new StreamWriter(archive.CreateEntry("update/sql.txt").Open()))
                writer.Write("select 1");
            WebContext.Create(SysSite.Multipart("File@20300101000000.zip=" + Encoding.GetEncoding(28591).GetString(zip.ToArray())));

            // ValidateFile checks the posted file's extension against a comma-separated list of
            // allowed extensions.
            Assert.True(FileHelper.ValidateFile("File", "zip"));
            Assert.False(FileHelper.ValidateFile("File", "csv,xls"));
            Assert.True(FileHelper.ValidateFile("ImageData", "jpg"));   // no file posted under that name

            // FileUpLoad2 saves to the exact site-relative path given. UnZipFile then extracts
            // into the site root, recreating the entry's update folder there.
            Assert.True(FileHelper.FileUpLoad2("File", "/update/history/20300101000000.zip").Successful);
            var saved = Path.Combine(root, "update/history/20300101000000.zip");
            Assert.True(FileHelper.UnZipFile(saved, root).Successful);
            Assert.Equal("select 1", File.ReadAllText(Path.Combine(root, "update/sql.txt")));

            // FileUpLoad picks the file name itself and returns a site-relative path under the
            // folder. The leading slash is trimmed because Path.Combine would otherwise return
            // that rooted path alone.
            var path = FileHelper.FileUpLoad("File", "/Uploads/News/images");
            Assert.StartsWith("/Uploads/News/images/", path);
            Assert.True(FileHelper.DeleteFile(Path.Combine(root, path.TrimStart('/'))));
            Assert.False(File.Exists(Path.Combine(root, path.TrimStart('/'))));
            // A missing archive gives an unsuccessful result instead of an exception.
            Assert.False(FileHelper.UnZipFile(Path.Combine(root, "missing.zip"), root).Successful);
        }

        static readonly string MailFolder = Path.Combine(Path.GetTempPath(), "library-tests-mail");

        [Fact]
        public void A_mail_through_MailHelper_lands_in_the_configured_pickup_folder()
        {
            // The folder is emptied first so that Single below finds only the mail this test
            // sends.
            if (Directory.Exists(MailFolder)) Directory.Delete(MailFolder, true);
            Directory.CreateDirectory(MailFolder);
            // The third argument is config text that sets pickup-directory delivery into that
            // folder, along with the from address the mail is checked for.
            Host.Run(nameof(SendMail), null, "<system.net><mailSettings><smtp deliveryMethod=\"SpecifiedPickupDirectory\" from=\"oa@localhost\">"
                + "<specifiedPickupDirectory pickupDirectoryLocation=\"" + MailFolder + "\" /></smtp></mailSettings></system.net>");
            var mail = File.ReadAllText(Directory.GetFiles(MailFolder, "*.eml").Single());
            Assert.Contains("user@example.com", mail);
            Assert.Contains("oa@localhost", mail);
        }

        static void SendMail()
        {
            // An empty entry in the recipient list must not fail the send. If the send does fail,
            // the result's message is shown.
            var result = MailHelper.SendMail(new[] { "user@example.com", "" }, "subject", "<b>body</b>", null, null);
            Assert.True(result.Successful, result.Message);
        }

        [Fact]
        public void Captcha_code_in_the_session_is_accepted_and_a_wrong_one_refused() { Host.Run(nameof(Captcha_code_in_the_session_is_accepted_and_a_wrong_one_refused_)); }

        static void Captcha_code_in_the_session_is_accepted_and_a_wrong_one_refused_()
        {
            var context = WebContext.Create();
            // GetValidateCode returns the image bytes and stores the code in the session under the
            // given key, which IsValidate then compares against.
            var image = ValidateCodeHelper.GetValidateCode(6, "ValidationCode");
            Assert.Equal(new byte[] { 0xFF, 0xD8 }, image.Take(2));
            var code = (string)context.Session["ValidationCode"];
            Assert.Equal(6, code.Length);
            Assert.True(ValidateCodeHelper.IsValidate("ValidationCode", code));
            // The wrong code is chosen to differ from the real one, so this check cannot pass by
            // chance.
            Assert.False(ValidateCodeHelper.IsValidate("ValidationCode", code == "000000" ? "111111" : "000000"));
            Assert.False(ValidateCodeHelper.IsValidate("ValidationCode", ""));
        }

        [Fact]
        public void Memcached_containers_set_get_and_clear()
        {
            // The second argument declares the beitmemcached section. The third fills that section
            // with its server entry and adds the OCS settings to appSettings.
            Host.Run(nameof(UseMemcached), "<section name=\"beitmemcached\" type=\"System.Configuration.NameValueSectionHandler\" />",
                "<beitmemcached><add key=\"MyConfigFileCache\" value=\"127.0.0.1:11311\" /></beitmemcached>"
                + "<appSettings><add key=\"OCS.Address\" value=\"127.0.0.1\" /><add key=\"OCS.UserName\" value=\"cydarel\" /><add key=\"OCS.Password\" value=\"cydarel\" /></appSettings>");
        }

        static void UseMemcached()
        {
            // Both containers run the same sequence: a plain set, a set with a one-minute expiry,
            // reads, a set to null that makes the key read back as null, and a Clear that removes
            // the remaining key.
            foreach (ICacheContainer cache in new ICacheContainer[] { new MemcachedContainer(), new OCSMemcachedContainer() })
            {
                cache.Set("library-test", new[] { "a", "b" });
                cache.Set("library-test2", 5L, TimeSpan.FromMinutes(1));
                Assert.Equal(new[] { "a", "b" }, (string[])cache.Get("library-test"));
                Assert.Equal(5L, cache.Get("library-test2"));
                cache.Set("library-test2", null);
                Assert.Null(cache.Get("library-test2"));
                cache.Clear();
                Assert.Null(cache.Get("library-test"));
            }
        }

        static readonly string MnsFolder = Path.Combine(Path.GetTempPath(), "library-tests-mns");

        [Fact]
        public void Bounce_report_from_the_MNS_queue_becomes_failed_history_and_blacklist_rows()
        {
            Host.Run(nameof(Bounce_), null, "<appSettings><add key=\"MNS.Enable\" value=\"true\" /><add key=\"MNS.Key\" value=\"k\" /><add key=\"MNS.Secret\" value=\"s\" />"
                + "<add key=\"MNS.EndPoint\" value=\"file://" + MnsFolder + "\" /><add key=\"MNS.QueueName\" value=\"bounces\" /><add key=\"MNS.From\" value=\"oa@localhost\" /></appSettings>");
        }

        static void Bounce_()
        {
            var queue = Path.Combine(MnsFolder, "bounces");
            if (Directory.Exists(queue)) Directory.Delete(queue, true);
            Directory.CreateDirectory(queue);
            var rcpt = Guid.NewGuid().ToString("N") + "@example.com";
            var other = Guid.NewGuid().ToString("N") + "@example.com";
            // Only the second message names the configured MNS.From sender. The first, from
            // another sender, must leave no history row.
            File.WriteAllText(Path.Combine(queue, "1.msg"), "rcpt=" + other + "&status=2&from=someone@else&err_code=550");
            File.WriteAllText(Path.Combine(queue, "2.msg"), "rcpt=" + rcpt + "&status=2&from=oa@localhost&err_code=550&err_msg=no+such+user");

            var db = new GWOAEntities();
            Assert.False(db.SysMailBlackLists.Any(o => o.Email == rcpt));   // EF is set up before the reader thread uses it
            SysMailFailedHelper.Run();   // its endless reader thread ends when the site domain is unloaded
            // Polls up to 300 times at 200 ms each, about a minute, waiting for the reader thread
            // to write the blacklist row.
            for (var i = 0; i < 300 && !db.SysMailBlackLists.Any(o => o.Email == rcpt); i++)
                Thread.Sleep(200);

            var history = db.SysMailFailedHistories.Single(o => o.Email == rcpt);
            Assert.Equal(2, history.Status);
            Assert.Equal("550", history.ErrorCode);
            var black = db.SysMailBlackLists.Single(o => o.Email == rcpt);
            Assert.True(black.Status);
            // The plus signs in err_msg come back as spaces.
            Assert.Equal("no such user", black.AddReason);
            Assert.False(db.SysMailFailedHistories.Any(o => o.Email == other));
            db.SysMailFailedHistories.DeleteObject(history);
            db.SysMailBlackLists.DeleteObject(black);
            db.SaveChanges();
        }

        [Fact]
        public void Licence_check_refuses_this_machine_with_a_stable_computer_code()
        {
            Assert.False(PCHelper.IsRegisterd);
            var code = PCHelper.GetComputerCode();
            // The code is four groups of four uppercase hex digits joined by hyphens, and a second
            // call must return the same code.
            Assert.Matches("^[0-9A-F]{4}(-[0-9A-F]{4}){3}$", code);
            Assert.Equal(code, PCHelper.GetComputerCode());
        }
    }
}
