/*
 * Drives the administrator's Sys controller through SysTestBase's helpers, one test per group of
 * management pages. The groups are menus, users, roles, validation rules, code tables, table
 * definitions, online and login lists, the error log, notices, messages and departments. Each test
 * creates records named with Tag, finds their ids in list pages with IdAfter, checks the edit and
 * view pages, and deletes the records again. A few steps go past the pages: SysSite.Host.Bll calls
 * SysUserBLL and SysErrorLogBLL methods by name to create rows, and the message test runs
 * DeleteAsAnotherUser inside the site with a changed session.
 */
using Xunit;

namespace CYDAREL.OA.Sys.Tests
{
    /// <summary>One test per Sys job (1-12): the actions, the database and the views they render.</summary>
    public class SysJobTests : SysTestBase
    {
        [Fact]
        public void Console_links_the_admin_pages()
        {
            Assert.Contains("/Sys/SysDepartmentList", Get("Console"));
        }

        [Fact]
        public void Menus_are_added_edited_and_deleted()
        {
            Assert.Contains("SysMenuAddAction", Get("SysMenuAdd"));
            Assert.Contains("添加成功", Post("SysMenuAddAction", "MenuId=" + Tag + "&MenuName=M" + Tag + "&NavigateUrl=/x&SortId=1&IsShow=true"));
            // The menu is found by its MenuId, which is the bare Tag.
            var id = IdAfter(Get("SysMenuList", None), Tag, "SysMenuEdit");
            Assert.Contains("value=\"M" + Tag + "\"", Get("SysMenuEdit", id));
            Assert.Contains("编辑成功", Post("SysMenuEditAction", "MenuId=" + Tag + "&MenuName=N" + Tag, id));
            Assert.Contains("N" + Tag, Get("SysMenuList", None));
            // SysMenuDeleteAll takes the id as a string.
            Get("SysMenuDeleteAll", id.ToString());
            Assert.DoesNotContain(Tag, Get("SysMenuList", None));
        }

        [Fact]
        public void Users_are_added_edited_with_roles_and_deleted()
        {
            Assert.Contains("DepartmentId", Get("SysUserAdd"));
            // The user joins department 1, which is why SysUserListAjax is asked for department 1
            // to find its id.
            Assert.Contains("添加成功", Post("SysUserAddAction", "UserName=u" + Tag + "&FullName=F" + Tag + "&DepartmentId=1"));
            Assert.Contains("admin", Get("SysUserList", None));
            var id = IdAfter(Get("SysUserListAjax", (long?)1), "u" + Tag, "SysUserEdit");
            Assert.Contains("编辑成功", Post("SysUserEditAction", "UserName=u" + Tag + "&FullName=G" + Tag + "&SelectRoleId=2", id));
            var edit = Get("SysUserEdit", id);
            Assert.Contains("value=\"G" + Tag + "\"", edit);
            // SelectRoleId=2 gives role 2, which the edit page labels 普通用户 (ordinary user) and
            // shows checked.
            Assert.Matches("value=\"2\" checked=\"checked\" />普通用户", edit);
            Assert.Contains("123456", Get("SysUserResetPassword", (long?)id));
            Assert.Contains("checkDept", Get("SelectReceiver"));
            // The unread count body must be exactly two integers in brackets, such as [0,3].
            Assert.Matches(@"^\[\d+,\d+\]$", Get("UserUnReadCount"));
            Assert.Contains("删除成功", Get("SysUserDelete", id));
        }

        [Fact]
        public void Roles_get_menu_permissions()
        {
            Assert.Contains("RoleName", Get("SysRoleAdd"));
            Assert.Contains("添加成功", Post("SysRoleAddAction", "RoleName=r" + Tag + "&Memo=m"));
            var id = IdAfter(LastPage("SysRoleList"), "r" + Tag, "SysRoleEdit");
            // SelectedMenuId=6,7 grants menus 6 and 7: the edit page shows 7 (labelled 9006)
            // checked and 8 unchecked.
            Assert.Contains("编辑成功", Post("SysRoleEditAction", "RoleName=r" + Tag + "&SelectedMenuId=6,7", id));
            Assert.Matches("value=\"7\" checked=\"checked\" />9006", Get("SysRoleEdit", id));
            Assert.DoesNotMatch("value=\"8\" checked", Get("SysRoleEdit", id));
            Assert.Contains("删除成功", Get("SysRoleDelete", id));
        }

        [Fact]
        public void Validation_entities_and_rules_are_kept()
        {
            Assert.Contains("EntityName", Get("SysValidatorEntityAdd"));
            Assert.Contains("添加成功", Post("SysValidatorEntityAddAction", "EntityName=E" + Tag + "&Remark=x"));
            var entity = IdAfter(Get("SysValidatorEntityList"), "E" + Tag, "SysValidatorEntityEdit");
            Assert.Contains("value=\"E" + Tag + "\"", Get("SysValidatorEntityEdit", entity));
            // The new validation entity is offered when adding a rule; the rule on Title is later
            // edited from MaxLength 5 to 9.
            Assert.Contains("E" + Tag, Get("SysValidatorConfigAdd"));
            Assert.Contains("添加成功", Post("SysValidatorConfigAddAction", "EntityName=E" + Tag + "&FieldName=Title&Description=d&FieldType=String&Required=true&MaxLength=5"));
            var rule = IdAfter(Get("SysValidatorConfigList", "E" + Tag), "Title", "SysValidatorConfigEdit");
            Assert.Contains("E" + Tag, Get("SysValidatorConfig", None));
            Assert.Contains("编辑成功", Post("SysValidatorConfigEditAction", "EntityName=E" + Tag + "&FieldName=Title&MaxLength=9", rule));
            Assert.Contains("value=\"9\"", Get("SysValidatorConfigEdit", rule));
            Assert.Contains("删除成功", Get("SysValidatorConfigDelete", rule));
            Assert.Contains("删除成功", Get("SysValidatorEntityDelete", entity));
        }

        [Fact]
        public void Main_and_class_codes_are_kept()
        {
            Assert.Contains("MainCode", Get("SysMainCodeAdd"));
            Assert.Contains("添加成功", Post("SysMainCodeAddAction", "MainCode=M" + Tag + "&MainName=N" + Tag));
            var main = IdAfter(LastPage("SysMainCodeList"), "M" + Tag, "SysMainCodeEdit");
            // A second MainCode M + Tag is refused with 类别代码已经存在 (code already exists).
            Assert.Contains("类别代码已经存在", Post("SysMainCodeAddAction", "MainCode=M" + Tag));
            Assert.Contains("编辑成功", Post("SysMainCodeEditAction", "MainName=O" + Tag, main));
            // The class code form for M + Tag shows the main name as renamed by the edit.
            Assert.Contains("O" + Tag, Get("SysClassCodeAdd", "M" + Tag));
            Assert.Contains("添加成功", Post("SysClassCodeAddAction", "MainCode=M" + Tag + "&ClassCode=c1&ClassName=C" + Tag + "&IntOne=3"));
            var cls = IdAfter(Get("SysClassCodeList", None, "M" + Tag), "C" + Tag, "SysClassCodeEdit");
            Assert.Contains("value=\"3\"", Get("SysClassCodeEdit", cls));
            Assert.Contains("删除成功", Get("SysClassCodeDelete", cls));
            Assert.Contains("删除成功", Get("SysMainCodeDelete", main));
        }

        [Fact]
        public void Tables_and_their_columns_are_kept()
        {
            Assert.Contains("TableDescription", Get("SysTableAdd"));
            Assert.Contains("添加成功", Post("SysTableAddAction", "TableName=T" + Tag + "&TableDescription=D"));
            var table = IdAfter(LastPage("SysTableList"), "T" + Tag, "SysTableEdit");
            Assert.Contains("value=\"T" + Tag + "\"", Get("SysTableEdit", table));
            Assert.Contains("value=\"" + table + "\"", Get("SysTableColumnAdd", (long?)table));
            Assert.Contains("添加成功", Post("SysTableColumnAddAction", "TableId=" + table + "&ColumnName=c" + Tag + "&ColumnDescription=d&ColumnType=number"));
            var column = IdAfter(Get("SysTableColumnList", (long?)table, None), "c" + Tag, "SysTableColumnEdit");
            // The column saved as number comes back with number selected in the type list.
            Assert.Matches("<option[^>]*selected[^>]*>number<", Get("SysTableColumnEdit", column));
            Assert.Contains("删除成功", Get("SysTableColumnDelete", column));
            Assert.Contains("删除成功", Get("SysTableDelete", table));
        }

        [Fact]
        public void Online_users_and_login_log_are_listed()
        {
            // Calls SysUserBLL.UpdateUserStatus with 1 and 6 directly, before the online list is
            // rendered.
            SysSite.Host.Bll("SysUserBLL", "UpdateUserStatus", 1L, 6L);
            Assert.Contains("通知公告", Get("SysUserOnlineList"));
            Assert.Contains("LoginIp", Get("SysUserLogList", None));
        }

        [Fact]
        public void Error_log_is_listed_viewed_and_cleared()
        {
            // Writes an error-log row through SysErrorLogBLL.Add; its arguments include E + Tag,
            // which the list shows, and "stack", which the view page shows.
            SysSite.Host.Bll("SysErrorLogBLL", "Add", 1L, "E" + Tag, "src", "", "q=1", "site", "stack");
            var id = IdAfter(Get("SysErrorLogList", None), "E" + Tag, "SysErrorLogView");
            Assert.Contains("stack", Get("SysErrorLogView", id));
            Assert.Contains("删除成功", Get("SysErrorLogDelete", id));
            // Clearing empties the whole log, so afterwards the list has no view link at all.
            Assert.Contains("清空数据成功", Get("SysErrorLogClear"));
            Get("SysUserList", None);
            Assert.DoesNotContain("SysErrorLogView/", Get("SysErrorLogList", None));
        }

        [Fact]
        public void Notices_are_published_edited_and_deleted()
        {
            Assert.Contains("Description", Get("SysNewsAdd"));
            // The description HTML goes both in the form and as an extra action argument, and the
            // view page renders it unescaped.
            Assert.Contains("添加成功", Post("SysNewsAddAction", "Title=n" + Tag + "&Author=a&OnTop=true&Description=<p>body</p>", "<p>body</p>"));
            var id = IdAfter(LastPage("SysNewsList"), "n" + Tag, "SysNewsEdit");
            Assert.Contains("<p>body</p>", Get("SysNewsView", id));
            Assert.Contains("编辑成功", Post("SysNewsEditAction", "Title=o" + Tag + "&Description=x", id, "<b>new</b>"));
            // The edit page shows the new description HTML-encoded.
            Assert.Contains("&lt;b&gt;new&lt;/b&gt;", Get("SysNewsEdit", id));
            Assert.Contains("删除成功", Get("SysNewsDelete", id));
        }

        [Fact]
        public void Messages_are_sent_read_and_deleted()
        {
            Assert.Contains("SelectReceiver", Get("SysMessageAdd"));
            Assert.Contains("请选择接收者", Post("SysMessageAddAction", "Title=x", "", "", "x", "y"));
            // The only change from the refused call is the second extra argument becoming "1", so
            // that argument carries the receivers.
            Assert.Contains("添加成功", Post("SysMessageAddAction", "Title=m" + Tag, "", "1", "m" + Tag, "memo" + Tag));
            var id = IdAfter(LastPage("SysMessageList"), "m" + Tag, "SysMessageDelete");
            Assert.Contains("memo" + Tag, Get("SysMessageView", id));
            // The message id reaches the site's application domain as domain data for
            // DeleteAsAnotherUser.
            SysSite.Host.Domain.SetData("message", id);
            SysSite.InSite(typeof(SysJobTests), nameof(DeleteAsAnotherUser));
            // The refused attempt left the message in place, so the sender can still delete it.
            Assert.Contains("删除成功", Get("SysMessageDelete", id));
        }

        /// <summary>Another user deletes the message (domain data "message"): refused, as viewing it is.</summary>
        static void DeleteAsAnotherUser()
        {
            // Open sets up the SysMessageDelete request with a new session; UserId is then set to
            // -1, so the session is no longer the sender's.
            var sys = (CYDAREL.OA.Library.Controllers.SysController)SysSite.Open("Sys", "SysMessageDelete", "", System.IO.TextWriter.Null, null, null, SysSite.NewSession());
            System.Web.HttpContext.Current.Session["UserId"] = -1L;
            // Calling the action as a method exposes its ViewResult model, a RedirectViewData
            // holding the refusal text.
            var result = (System.Web.Mvc.ViewResult)sys.SysMessageDelete((long)System.AppDomain.CurrentDomain.GetData("message"));
            Assert.Equal("无权查看该消息", ((CYDAREL.OA.Library.RedirectViewData)result.Model).Message);
        }

        [Fact]
        public void Departments_form_a_tree()
        {
            Assert.Contains("SysDepartmentListAjax", Get("SysDepartmentList"));
            Assert.Contains("Name", Get("SysDepartmentAdd"));
            var add = "ParentId=1&Name=D" + Tag + "&SortNo=5";
            Assert.Contains("添加成功", SysSite.Host.Run("SysDepartmentAddAction", add, add));
            var id = IdAfter(Get("SysDepartmentListAjax"), "D" + Tag, "SysDepartmentEdit");
            // The view is expected to show 总部 (head office), the name given for parent department
            // 1.
            Assert.Contains("总部", Get("SysDepartmentView", id));
            Assert.Contains("编辑成功", Post("SysDepartmentEditAction", "Name=E" + Tag + "&SortNo=2", id));
            Assert.Contains("value=\"E" + Tag + "\"", Get("SysDepartmentEdit", id));
            Get("SysDepartmentMove", id, 1L, 0);
            Assert.Contains("value=\"0\"", Get("SysDepartmentEdit", id));
            Assert.Contains("删除成功", Get("SysDepartmentDelete", id));
        }
    }
}
