/*
 * Drives the Sys web actions end to end through the Get and Post helpers of SysTestBase, checking
 * each response for its success message or rendered markup and reading record ids back out of list
 * pages with IdOf. Each test in SysJobs2Tests walks one feature through add, view, edit and
 * delete, so every step depends on the ids and rows the earlier steps created. Most tests delete
 * what they created at the end, and names carry Tag so a test finds its own rows. SysRules2Tests
 * posts invalid input and checks that the matching refusal message comes back.
 */
using System;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using ICSharpCode.SharpZipLib.Zip;
using Xunit;

namespace CYDAREL.OA.Sys.Tests
{
    public abstract class SysTest2Base : SysTestBase
    {
        /// <summary>
        /// CodeBase is a file URI, so it goes through Uri.LocalPath to become a path; the site
        /// folder sits next to the assembly that holds SysSite, and backups, uploads and update
        /// files are read from and written under it.
        /// </summary>
        protected static readonly string Site = Path.Combine(Path.GetDirectoryName(new Uri(typeof(SysSite).Assembly.CodeBase).LocalPath), "site");

        /// <summary>The id in the "{action}/{id}" link whose text starts with text.</summary>
        protected static long IdOf(string html, string action, string text)
        {
            // Matches a link ending in "/Sys/{action}/{digits}" and its closing quote, any further
            // attributes, then the tag's text starting with the escaped text. Only text is
            // escaped, so action is used as a pattern. For example, <a
            // href="/Sys/SysMailEdit/42">dX…</a> with text "dX" gives 42. Only the first match is
            // used.
            var m = Regex.Match(html, "/Sys/" + action + "/(\\d+)\"[^>]*>" + Regex.Escape(text));
            Assert.True(m.Success, text + " not linked to " + action);
            return long.Parse(m.Groups[1].Value);
        }
    }

    /// <summary>One test per Sys job (13-26): the actions, the database and the views they render.</summary>
    public class SysJobs2Tests : SysTest2Base
    {
        [Fact]
        public void Mail_is_drafted_sent_dealt_with_and_deleted()
        {
            Assert.Contains("SelectReceiver", Get("SysMailAdd"));
            // Saves a draft (IsSent=false) to receiver 1 with one attachment, a.txt, whose content
            // carries Tag so the file view can be checked later.
            Assert.Contains("成功保存到草稿箱", Post("SysMailAddAction", SysSite.Multipart("Title=d" + Tag, "UserIds=1", "IsSent=false", "File1@a.txt=hello" + Tag), null, "", "1"));
            // The draft is found by its title in the draft list; its edit link gives the mail id
            // used by every later step.
            var mail = IdOf(Get("SysMailDraft", None), "SysMailEdit", "d" + Tag);
            // The attachment id comes from the edit page, before the mail is sent, and is reused
            // at the end to read the file back.
            var file = IdOf(Get("SysMailEdit", mail), "SysMailFileView", "a.txt");
            // Resending the same mail id with IsSent=true and a new title turns the draft into a
            // sent mail.
            Assert.Contains("发送公文成功", Post("SysMailEditAction", SysSite.Multipart("Title=m" + Tag, "UserIds=1", "IsSent=true"), mail, "", "1"));
            // The receiver's copy has its own id, taken from the inbox list by the new title;
            // later receiver actions use this id, not the mail id.
            var inbox = IdOf(Get("SysMailList", None, "0"), "SysMailView", "m" + Tag);
            Assert.Contains("a.txt", Get("SysMailView", inbox));
            Assert.Contains("hello" + Tag, Get("SysMailFileView", file));
            // The receiver deals with the mail, adding a remark and a reply attachment; the checks
            // after it expect the remark and reply.txt on the sender's and the receiver's views.
            Assert.Contains("邮件处理成功", Post("SysMailUserEditAction", SysSite.Multipart("DealStatus=1", "Remark=r" + Tag, "File1@reply.txt=re"), inbox, (byte)1, "r" + Tag));
            Assert.Contains("m" + Tag, Get("SysMailSent", None));
            Assert.Contains("r" + Tag, Get("SysMailSentView", mail));
            Assert.Contains("reply.txt", Get("SysMailUserView", inbox));
            Assert.Contains("SysMailSentViewAll/" + mail, Get("SysMailSentAll"));
            Assert.Contains("r" + Tag, Get("SysMailSentViewAll", mail));
            // After the delete, the sent list must no longer show the title.
            Assert.Contains("删除成功", Get("SysMailDelete", mail));
            Assert.DoesNotContain("m" + Tag, Get("SysMailSent", None));
        }

        [Fact]
        public void Mail_files_and_receivers_are_kept_as_raw_records()
        {
            // A plain form body with no attachment; the draft only serves as the MailId that the
            // raw file record below points to.
            Post("SysMailAddAction", "Title=raw" + Tag + "&IsSent=false", null, "", "1");
            var mail = IdOf(Get("SysMailDraft", None), "SysMailEdit", "raw" + Tag);
            Assert.Contains("SysMailFileAddAction", Get("SysMailFileAdd"));
            // Adds a file record directly, with a file name and length but no uploaded content.
            Assert.Contains("添加成功", Post("SysMailFileAddAction", "MailId=" + mail + "&FileName=f" + Tag + "&Title=t&ContentLength=3"));
            var file = IdOf(Get("SysMailFileList", None), "SysMailFileView", "f" + Tag);
            // The edited file name must show up as the input value on the edit page.
            Assert.Contains("编辑成功", Post("SysMailFileEditAction", "FileName=g" + Tag + "&Title=t", file));
            Assert.Contains("value=\"g" + Tag + "\"", Get("SysMailFileEdit", file));
            Assert.Contains("删除成功", Get("SysMailFileDelete", file));
            Assert.Contains("SysMailUserAddAction", Get("SysMailUserAdd"));
            Assert.Contains("添加成功", Post("SysMailUserAddAction", "UserId=1&DealStatus=0&Remark=u" + Tag));
            // The receiver record is found by its remark and the SysMailUserEdit link.
            var user = IdAfter(Get("SysMailUserList", None), "u" + Tag, "SysMailUserEdit");
            Assert.Contains("u" + Tag, Get("SysMailUserEdit", user));
            Assert.Contains("删除成功", Get("SysMailUserDelete", user));
            // Removes the draft mail created at the start.
            Get("SysMailDelete", mail);
        }

        [Fact]
        public void Settings_are_added_updated_and_deleted()
        {
            // The settings page is expected to list the Sys_IsOpened key.
            Assert.Contains("Sys_IsOpened", Get("SysSetting"));
            Assert.Contains("添加成功", Post("SysSettingAddAction", "Title=t&Key=k" + Tag + "&Value=v"));
            // The new setting's id is found next to its key, through its delete link.
            var id = IdAfter(Get("SysSetting"), "k" + Tag, "SysSettingDelete");
            // The update sends the id in the body, with lower-case field names.
            Assert.Contains("编辑成功", Post("SysSettingUpdate", "Id=" + id + "&title=t&key=k" + Tag + "&value=w" + Tag));
            Assert.Contains("value=\"w" + Tag + "\"", Get("SysSetting"));
            Assert.Contains("删除成功", Get("SysSettingDelete", id));
            Assert.DoesNotContain("k" + Tag, Get("SysSetting"));
        }

        [Fact]
        public void All_caches_are_cleared()
        {
            Assert.Contains("清理所有缓存成功", Get("ClearAllCache"));
        }

        [Fact]
        public void Database_is_backed_up_listed_downloaded_restored_and_deleted()
        {
            // The backup action is run only after making sure the Backup folder under the site
            // exists.
            Directory.CreateDirectory(Path.Combine(Site, "Backup"));
            Assert.Contains("备份成功", Get("DatabaseBackupNew"));
            // The backup file name is read from an id attribute on the database page: gwoa_,
            // fourteen digits, .bak.
            var name = Regex.Match(Get("Database"), "id=(gwoa_\\d{14}\\.bak)").Groups[1].Value;
            // A downloaded backup is SQL text, so it holds the CREATE TABLE statement for
            // public.sysuser.
            Assert.Contains("CREATE TABLE public.sysuser", Get("DatabaseDownloadDBFile", name));
            // a whole-database restore would pull the tables from under the other test runs: restore a small file
            File.WriteAllText(Path.Combine(Site, "Backup", "r" + Tag + ".bak"), "select 1;");
            Assert.Contains("还原成功", Get("DatabaseRestoreDBFile", "r" + Tag + ".bak"));
            // Both the restore file and the new backup are deleted, and the database page must no
            // longer list the backup.
            Get("DatabaseDeleteDBFile", "r" + Tag + ".bak");
            Get("DatabaseDeleteDBFile", name);
            Assert.DoesNotContain(name, Get("Database"));
            // an id naming a file outside the backup folder reaches only the folder's own file of that name
            File.WriteAllText(Path.Combine(Site, "o" + Tag + ".bak"), "outside");
            // Downloading with a "../" name must throw, because the backup folder holds no file of
            // that name.
            Assert.NotNull(Record.Exception(() => Get("DatabaseDownloadDBFile", "../o" + Tag + ".bak")));
            Get("DatabaseDeleteDBFile", "../o" + Tag + ".bak");
            // The delete with the same "../" name must leave the file outside the folder in place.
            Assert.True(File.Exists(Path.Combine(Site, "o" + Tag + ".bak")));
        }

        [Fact]
        public void Version_is_upgraded_from_a_zip_and_config_downloaded()
        {
            // The current version is shown as a fourteen-digit stamp.
            Assert.Matches("当前版本 \\d{14}", Get("Version"));
            // Fifty years ahead, in the same fourteen-digit form as the version, so the stamp lies
            // after the current one; it becomes the zip's file name.
            var stamp = DateTime.Now.AddYears(50).ToString("yyyyMMddHHmmss");
            var zip = new MemoryStream();
            // Both entries hold the same insert statement; the test then expects the setting to
            // exist and update/v….txt to have been extracted under the site.
            using (var z = new ZipOutputStream(zip))
                foreach (var entry in new[] { "update/sql.txt", "update/v" + Tag + ".txt" })
                {
                    z.PutNextEntry(new ZipEntry(entry));
                    var text = Encoding.UTF8.GetBytes("insert into syssetting (title, key, value) values ('v', 'v" + Tag + "', '1')");
                    z.Write(text, 0, text.Length);
                }
            // Code page 28591 (ISO-8859-1) maps each zip byte to one character of the same value,
            // so the binary zip can be passed as the text of a multipart file part.
            var package = SysSite.Multipart("File@" + stamp + ".zip=" + Encoding.GetEncoding(28591).GetString(zip.ToArray()));
            Assert.Contains("版本更新成功", Post("Version", package, "x"));
            Assert.Contains("当前版本 " + stamp, Get("Version"));
            Assert.True(File.Exists(Path.Combine(Site, "update", "v" + Tag + ".txt")));
            // Finding and deleting the inserted setting shows that sql.txt was run, and removes
            // the row.
            Assert.Contains("删除成功", Get("SysSettingDelete", IdAfter(Get("SysSetting"), "v" + Tag, "SysSettingDelete")));
            // The same package a second time must be reported as already applied.
            Assert.Contains("已经更新过该更新包", Post("Version", package, "x"));
            // a package whose sql fails is reported and leaves the version as it was
            zip = new MemoryStream();
            using (var z = new ZipOutputStream(zip))
            {
                z.PutNextEntry(new ZipEntry("update/sql.txt"));
                // 36 is the byte length of this all-ASCII statement, so the whole statement is
                // written.
                z.Write(Encoding.UTF8.GetBytes("insert into no_such_table values (1)"), 0, 36);
            }
            // Fifty-one years ahead keeps this stamp after the first one.
            var later = DateTime.Now.AddYears(51).ToString("yyyyMMddHHmmss");
            Assert.Contains("升级sql执行出错", Post("Version", SysSite.Multipart("File@" + later + ".zip=" + Encoding.GetEncoding(28591).GetString(zip.ToArray())), "x"));
            // After the failed package, the version must still be the first stamp.
            Assert.Contains("当前版本 " + stamp, Get("Version"));
            // The config download is expected to be XML with a configuration element.
            Assert.Contains("<configuration>", Get("BackupConfig"));
        }

        [Fact]
        public void Approval_groups_are_kept()
        {
            Assert.Contains("FlowGroupSave/0", Get("FlowGroupAdd"));
            // Id 0 saves a new group, as the add page's FlowGroupSave/0 action shows; saving with
            // a real id edits that group.
            Assert.Contains("保存成功", Post("FlowGroupSave", "Key=k&Name=g" + Tag + "&Description=d", (long?)0));
            var id = IdOf(Get("FlowGroupList"), "FlowGroupView", "g" + Tag);
            Assert.Contains("g" + Tag, Get("FlowGroupView", (long?)id));
            Assert.Contains("保存成功", Post("FlowGroupSave", "Key=k&Name=h" + Tag, (long?)id));
            Assert.Contains("value=\"h" + Tag + "\"", Get("FlowGroupEdit", (long?)id));
            Assert.Contains("删除成功", Get("FlowGroupDelete", (long?)id));
        }

        [Fact]
        public void Approval_nodes_get_their_departments_and_users()
        {
            // A group made only to hold the node; it is deleted at the end.
            Post("FlowGroupSave", "Name=g" + Tag, (long?)0);
            var group = IdOf(Get("FlowGroupList"), "FlowGroupView", "g" + Tag);
            // The node add page must offer the new group.
            Assert.Contains("g" + Tag, Get("FlowNodeDefineAdd"));
            Assert.Contains("保存成功", Post("FlowNodeDefineSave", "GroupId=" + group + "&Name=n" + Tag + "&SortNo=1&IsEnd=false&SelectUserId=1&SelectDeptId=1", (long?)0));
            // The node list is filtered by group id.
            var id = IdOf(Get("FlowNodeDefineList", (long?)group, ""), "FlowNodeDefineView", "n" + Tag);
            // The view page must list department 1 and user 1, each shown with "(1)", on the two
            // lines that follow each other.
            Assert.Matches("部门: [^<]*\\(1\\)[^<]*</p>\\s*<p>用户: [^<]*\\(1\\)", Get("FlowNodeDefineView", (long?)id));
            // Saving with an empty SelectUserId must clear the user, so the edit page shows an
            // empty value.
            Assert.Contains("保存成功", Post("FlowNodeDefineSave", "GroupId=" + group + "&Name=n" + Tag + "&SelectUserId=&SelectDeptId=1", (long?)id));
            Assert.Contains("name=\"SelectUserId\" value=\"\"", Get("FlowNodeDefineEdit", (long?)id));
            Assert.Contains("删除成功", Get("FlowNodeDefineDelete", (long?)id));
            Get("FlowGroupDelete", (long?)group);
        }

        [Fact]
        public void Approval_flows_are_kept()
        {
            Assert.Contains("FlowDefineSave/0", Get("FlowDefineAdd"));
            Assert.Contains("保存成功", Post("FlowDefineSave", "Name=f" + Tag + "&Description=d", (long?)0));
            var id = IdOf(Get("FlowDefineList"), "FlowDefineView", "f" + Tag);
            Assert.Contains("f" + Tag, Get("FlowDefineView", (long?)id));
            Assert.Contains("保存成功", Post("FlowDefineSave", "Name=e" + Tag, (long?)id));
            Assert.Contains("value=\"e" + Tag + "\"", Get("FlowDefineEdit", (long?)id));
            Assert.Contains("删除成功", Get("FlowDefineDelete", (long?)id));
        }

        [Fact]
        public void Flow_transitions_are_kept()
        {
            // A flow made only to hold the transition; it is deleted at the end.
            Post("FlowDefineSave", "Name=f" + Tag, (long?)0);
            var flow = IdOf(Get("FlowDefineList"), "FlowDefineView", "f" + Tag);
            // The add page must carry the flow id as a field value.
            Assert.Contains("value=\"" + flow + "\"", Get("FlowNextNodeDefineAdd", (long?)flow));
            Assert.Contains("保存成功", Post("FlowNextNodeDefineSave", "FlowDefineId=" + flow + "&Name=t" + Tag + "&SortNo=1", (long?)0));
            var id = IdOf(Get("FlowNextNodeDefineList", (long?)flow), "FlowNextNodeDefineView", "t" + Tag);
            Assert.Contains("t" + Tag, Get("FlowNextNodeDefineView", (long?)id));
            Assert.Contains("保存成功", Post("FlowNextNodeDefineSave", "FlowDefineId=" + flow + "&Name=u" + Tag, (long?)id));
            Assert.Contains("value=\"u" + Tag + "\"", Get("FlowNextNodeDefineEdit", (long?)id));
            Assert.Contains("删除成功", Get("FlowNextNodeDefineDelete", (long?)id));
            Get("FlowDefineDelete", (long?)flow);
        }

        [Fact]
        public void Languages_are_kept_and_refreshed_with_every_word()
        {
            Assert.Contains("SysLanguageSave/0", Get("SysLanguageAdd"));
            Assert.Contains("保存成功", Post("SysLanguageSave", "Name=l" + Tag + "&Remark=r&SortNo=9&Status=true", (long?)0));
            var id = IdOf(Get("SysLanguageList"), "SysLanguageView", "l" + Tag);
            Assert.Contains("l" + Tag, Get("SysLanguageView", (long?)id));
            Assert.Contains("value=\"9\"", Get("SysLanguageEdit", (long?)id));
            // A word whose remark is text plus Tag, saved before the language is refreshed.
            Post("SysLanguageWordSave", "Category=d" + Tag + "&Name=w&Remark=text" + Tag, (long?)0, "w", "d" + Tag);
            // After the refresh, the new language's content field for the word must start with the
            // word's remark.
            Assert.Contains("Ok", Get("SysLanguageRefresh", id));
            var word = IdOf(Get("SysLanguageWordList", "w", "", "d" + Tag, "", null), "SysLanguageWordView", "w");
            // The content field is named Content_ plus the language id.
            Assert.Contains("name=\"Content_" + id + "\" rows=\"3\" cols=\"60\">text" + Tag, Get("SysLanguageWordItemEdit", (long?)word));
            Get("SysLanguageWordDelete", (long?)word);
            Assert.Contains("删除成功", Get("SysLanguageDelete", (long?)id));
        }

        [Fact]
        public void Words_are_translated_exported_imported_and_added_in_batch()
        {
            Assert.Contains("SysLanguageWordSave/0", Get("SysLanguageWordAdd"));
            // Saves word w in category c plus Tag; the list below is filtered by that category.
            Assert.Contains("保存成功", Post("SysLanguageWordSave", "Category=c" + Tag + "&Name=w&Remark=r&ContentType=string", (long?)0, "w", "c" + Tag));
            var id = IdOf(Get("SysLanguageWordList", "", "", "c" + Tag, "", null), "SysLanguageWordView", "w");
            Assert.Contains("value=\"c" + Tag + "\"", Get("SysLanguageWordEdit", (long?)id));
            Assert.Contains("Content_1", Get("SysLanguageWordItemEdit", (long?)id));
            // Content_1 is the word's text for language 1.
            Assert.Contains("保存成功", Post("SysLanguageWordItemSave", "Content_1=x" + Tag, (long?)id, (bool?)true));
            Assert.Contains("x" + Tag, Get("SysLanguageWordView", (long?)id));
            Get("SysLanguageRefresh", 1L);
            // The export is expected to write translate.xls under uploads/temp, which is read back
            // right away.
            Get("SysLanguageWordItemExport");
            var xls = File.ReadAllBytes(Path.Combine(Site, "uploads", "temp", "translate.xls"));
            // The text is overwritten with y, so the import must be what brings x back.
            Assert.Contains("保存成功", Post("SysLanguageWordItemSave", "Content_1=y", (long?)id, (bool?)true));
            // The exported bytes are sent back through the same code page 28591 trick as the
            // version zip.
            Assert.Contains("ok", Post("SysLanguageWordItemImport", SysSite.Multipart("csvFile@translate.xls=" + Encoding.GetEncoding(28591).GetString(xls))));
            Assert.Contains("x" + Tag, Get("SysLanguageWordView", (long?)id));
            Assert.Contains("name=\"data\"", Get("SysLanguageWordItemBatch"));
            // One batch line "b…-k,batch…" is expected to yield word k in category b plus Tag with
            // text batch plus Tag; the lookup below depends on that split.
            Assert.Contains("ok", Post("SysLanguageWordItemBatch", "data=b", "b" + Tag + "-k,batch" + Tag + "\r"));
            var batch = IdOf(Get("SysLanguageWordList", "", "", "b" + Tag, "", null), "SysLanguageWordView", "k");
            Assert.Contains("batch" + Tag, Get("SysLanguageWordView", (long?)batch));
            Get("SysLanguageWordDelete", (long?)batch);
            Assert.Contains("删除成功", Get("SysLanguageWordDelete", (long?)id));
        }

        [Fact]
        public void Smtp_history_is_kept()
        {
            Assert.Contains("SysMailHistorySave/0", Get("SysMailHistoryAdd"));
            Assert.Contains("保存成功", Post("SysMailHistorySave", "MailTo=a" + Tag + "@x&MailFrom=oa@localhost&Title=h" + Tag + "&ResultSuccessful=true&Content=c", (long?)0));
            // The list is filtered by recipient, and its last argument filters on the result; the
            // record saved as successful must appear under true and not under false.
            var id = IdOf(Get("SysMailHistoryList", "a" + Tag, null, null, null, (bool?)true), "SysMailHistoryView", "h" + Tag);
            Assert.DoesNotContain("h" + Tag, Get("SysMailHistoryList", "a" + Tag, null, null, null, (bool?)false));
            Assert.Contains("a" + Tag + "@x", Get("SysMailHistoryView", (long?)id));
            Assert.Contains("保存成功", Post("SysMailHistorySave", "Title=i" + Tag + "&ResultSuccessful=false", (long?)id));
            Assert.Contains("value=\"i" + Tag + "\"", Get("SysMailHistoryEdit", (long?)id));
            Assert.Contains("删除成功", Get("SysMailHistoryDelete", (long?)id));
        }

        [Fact]
        public void Spaces_keep_their_json_settings()
        {
            Assert.Contains("SysSpaceSave/0", Get("SysSpaceAdd"));
            var settings = "{\"smtp_Host\":\"h" + Tag + "\"}";
            // Settings travel URL-escaped in the body; the JSON text is also given to Post as one
            // more argument.
            Assert.Contains("保存成功", Post("SysSpaceSave", "Domains=s" + Tag + ".local&IsDefault=false&Lang=zh-cn&Settings=" + Uri.EscapeDataString(settings), (long?)0, settings));
            var id = IdOf(Get("SysSpaceList"), "SysSpaceView", "s" + Tag);
            Assert.Contains("h" + Tag, Get("SysSpaceView", (long?)id));
            Assert.Contains("s" + Tag, Get("SysSpaceEdit", (long?)id));
            Assert.Contains("删除成功", Get("SysSpaceDelete", (long?)id));
        }
    }

    /// <summary>The rules and error paths Sys jobs 13-26 rest on.</summary>
    public class SysRules2Tests : SysTest2Base
    {
        [Fact]
        public void A_mail_to_nobody_is_refused()
        {
            // No UserIds field at all, so there is no receiver.
            Assert.Contains("请选择收件人", Post("SysMailAddAction", SysSite.Multipart("Title=x", "IsSent=true"), null, "", ""));
        }

        [Fact]
        public void An_attachment_over_2M_is_refused()
        {
            // One attachment of 2,048,001 characters, which must be refused with the attachment
            // size limit message.
            Assert.Contains("附件不能大于2M", Post("SysMailAddAction", SysSite.Multipart("Title=x", "UserIds=1", "IsSent=true", "File1@big.bin=" + new string('x', 2048001)), null, "", "1"));
        }

        [Fact]
        public void A_translation_file_with_an_unknown_word_is_refused()
        {
            // The CSV names a word id that does not exist; the message must echo that id.
            Assert.Contains("错误的标识：no-" + Tag, Post("SysLanguageWordItemImport", SysSite.Multipart("csvFile@t.csv=id\r\nno-" + Tag + ",r,zh-cn,x\r\n")));
        }

        [Fact]
        public void A_space_whose_settings_are_not_json_is_refused()
        {
            // A Settings value that is plain text, not JSON.
            Assert.Contains("配置项不是json", Post("SysSpaceSave", "Domains=x&Settings=smtp_Host", (long?)0, "smtp_Host"));
        }
    }
}
