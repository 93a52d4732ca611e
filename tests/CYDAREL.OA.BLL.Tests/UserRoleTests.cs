/*
 * Tests users, roles, menus, online status and departments through BLLFactory.BF, reading results
 * back from the BLL or from BLLFactory.BF.Context. Role and menu assignments come back as
 * DataTables with lowercase id and limit columns, which Limit reads. These tables also hold rows
 * for unassigned roles or menus, with a limit of 0, so a test can check both assigned and
 * unassigned entries. Departments form a tree through ParentId, and the last two tests check
 * moves, reordering and deletes on that tree.
 */
using System;
using System.Data;
using System.Linq;
using CYDAREL.OA.Models;
using Xunit;

namespace CYDAREL.OA.BLL.Tests
{
    public class UserRoleTests
    {
        /// <summary>
        /// Returns the limit column of the row whose id matches. Single throws if that id is absent
        /// or repeated, so the row must exist even for an unassigned entry.
        /// </summary>
        static long Limit(DataTable table, long id)
        {
            return Convert.ToInt64(table.Rows.Cast<DataRow>().Single(r => Convert.ToInt64(r["id"]) == id)["limit"]);
        }

        [Fact]
        public void User_add_is_refused_for_a_duplicate_user_name()
        {
            var user = TestData.NewUser();
            Assert.True(user.Id > 0);

            var result = BLLFactory.BF.SysUserBLL.Add(new SysUser { UserName = user.UserName });

            Assert.False(result.Successful);
            // The error is tied to the UserName field, and HTMLErrorMessage carries exactly this
            // one message.
            Assert.Equal("UserName", result.Items.Single().FieldName);
            Assert.Equal("用户名已经存在，请选择其他", result.HTMLErrorMessage);
        }

        [Fact]
        public void Login_checks_the_password_and_writes_the_login_log()
        {
            var user = TestData.NewUser("secret");
            var bll = BLLFactory.BF.SysUserBLL;

            Assert.False(bll.ValidateUserPassword(user.UserName, "wrong").Successful);
            var login = bll.ValidateUserPassword(user.UserName, "secret");
            Assert.True(login.Successful);
            // UpdateUserLog takes the user returned by a successful check. LoginNumber then goes
            // from the 0 set by NewUser to 1, and one SysUserLog row is written.
            bll.UpdateUserLog(login.Data, "127.0.0.1");

            Assert.Equal(1, BLLFactory.BF.Context.SysUsers.Single(o => o.Id == user.Id).LoginNumber);
            Assert.Equal(1, BLLFactory.BF.Context.SysUserLogs.Count(o => o.UserId == user.Id));
            // The overload keyed by user Id reports a wrong password with this exact message and
            // accepts the password given to NewUser.
            Assert.Equal("原密码错误", BLLFactory.BF.SysUserBLL.ValidateUserPassword(user.Id, "wrong").Message);
            Assert.True(BLLFactory.BF.SysUserBLL.ValidateUserPassword(user.Id, "secret").Successful);
        }

        [Fact]
        public void Save_with_role_ids_replaces_the_user_roles()
        {
            var user = TestData.NewUser();
            var role1 = new SysRole { RoleName = TestData.Unique("r") };
            var role2 = new SysRole { RoleName = TestData.Unique("r") };
            BLLFactory.BF.SysRoleBLL.Add(role1);
            BLLFactory.BF.SysRoleBLL.Add(role2);

            // Role ids are a comma list. The non-numeric x and the space before the second id do
            // not stop Save, and both roles end up with a nonzero limit.
            Assert.True(BLLFactory.BF.SysUserBLL.Save(user, role1.Id + ",x, " + role2.Id).Successful);
            var roles = BLLFactory.BF.SysUserBLL.GetUserRoles(user.Id);
            Assert.NotEqual(0, Limit(roles, role1.Id));
            Assert.NotEqual(0, Limit(roles, role2.Id));

            // Saving again with only role2 replaces the set rather than adding to it, so role1
            // drops to a limit of 0.
            BLLFactory.BF.SysUserBLL.Save(user, role2.Id.ToString());
            roles = BLLFactory.BF.SysUserBLL.GetUserRoles(user.Id);
            Assert.Equal(0, Limit(roles, role1.Id));
            Assert.NotEqual(0, Limit(roles, role2.Id));

            var added = new SysUser { UserName = TestData.Unique("u"), Password = "pw", LoginNumber = 0, RegTime = DateTime.Now };
            // A user that is not yet stored is inserted by Save, which gives it the Id that
            // GetUserRoles is then called with.
            Assert.True(BLLFactory.BF.SysUserBLL.Save(added, role1.Id.ToString()).Successful);
            Assert.NotEqual(0, Limit(BLLFactory.BF.SysUserBLL.GetUserRoles(added.Id), role1.Id));
        }

        [Fact]
        public void Role_menus_are_saved_and_read_back()
        {
            var menu1 = TestData.NewMenu();
            var menu2 = TestData.NewMenu();
            var role = new SysRole { RoleName = TestData.Unique("r") };
            BLLFactory.BF.SysRoleBLL.Add(role);
            // Role names are unique: a second role with the same name is refused.
            Assert.False(BLLFactory.BF.SysRoleBLL.Add(new SysRole { RoleName = role.RoleName }).Successful);

            Assert.True(BLLFactory.BF.SysRoleBLL.Save(role, menu2.Id.ToString()).Successful);

            var menus = BLLFactory.BF.SysRoleBLL.GetMenus(role.Id);
            // Only menu2 was passed, so menu1 still appears in the GetMenus table, but with a
            // limit of 0.
            Assert.Equal(0, Limit(menus, menu1.Id));
            Assert.NotEqual(0, Limit(menus, menu2.Id));
        }

        [Fact]
        public void UpdateUserStatus_keeps_one_row_and_DeleteOfflineUser_drops_idle_users()
        {
            var menu = TestData.NewMenu();
            var idle = TestData.NewUser();
            var active = TestData.NewUser();
            BLLFactory.BF.SysUserBLL.UpdateUserStatus(idle.Id, menu.Id);
            // A second status update for the same user leaves a single SysOnline row, as the count
            // below checks.
            BLLFactory.BF.SysUserBLL.UpdateUserStatus(idle.Id, menu.Id);
            BLLFactory.BF.SysUserBLL.UpdateUserStatus(active.Id, menu.Id);
            using (var context = BLLFactory.BF.Context)
            {
                Assert.Equal(1, context.SysOnlines.Count(o => o.UserId == idle.Id));
                // Moving ActiveTime 30 minutes back makes this user idle, while the other user
                // keeps the time just written. DeleteOfflineUser then removes only the idle row.
                context.SysOnlines.Single(o => o.UserId == idle.Id).ActiveTime = DateTime.Now.AddMinutes(-30);
                context.SaveChanges();
            }

            Assert.True(BLLFactory.BF.SysUserBLL.DeleteOfflineUser());

            var context2 = BLLFactory.BF.Context;
            Assert.Equal(0, context2.SysOnlines.Count(o => o.UserId == idle.Id));
            Assert.Equal(1, context2.SysOnlines.Count(o => o.UserId == active.Id));
        }

        [Fact]
        public void Departments_are_added_moved_and_listed_as_a_tree()
        {
            var bll = BLLFactory.BF.SysDepartmentBLL;
            Assert.False(bll.Add(new SysDepartment { Name = "x" }).Successful);
            var a = new SysDepartment { Name = TestData.Unique("d") };
            var b = new SysDepartment { Name = TestData.Unique("d") };
            bll.Add(a);
            bll.Add(b);
            var c1 = new SysDepartment { Name = TestData.Unique("d"), ParentId = a.Id, SortNo = 1 };
            var c2 = new SysDepartment { Name = TestData.Unique("d"), ParentId = a.Id, SortNo = 2 };
            bll.Add(c1);
            bll.Add(c2);

            // Moving c2 to position 1 under its own parent reorders it, giving SortNo 1. Moving c1
            // to parent b then leaves c2 as a's only child.
            Assert.True(BLLFactory.BF.SysDepartmentBLL.MoveDepartment(c2.Id, a.Id, 1).Successful);
            Assert.True(BLLFactory.BF.SysDepartmentBLL.MoveDepartment(c1.Id, b.Id, 1).Successful);
            // Delete refuses a department that still has a child.
            Assert.False(BLLFactory.BF.SysDepartmentBLL.Delete(a.Id).Successful);

            var tree = BLLFactory.BF.SysDepartmentBLL.GetAllDepartment();
            // SysDepartment1 holds the child departments in the returned tree.
            Assert.Equal(new[] { c2.Id }, tree.Single(o => o.Id == a.Id).SysDepartment1.Select(o => o.Id));
            Assert.Equal(1, tree.Single(o => o.Id == c2.Id).SortNo);
            Assert.Equal(b.Id, tree.Single(o => o.Id == c1.Id).ParentId);
        }

        [Fact]
        public void A_department_is_not_moved_under_itself_or_a_descendant_and_DeleteObject_removes_its_subtree()
        {
            var a = new SysDepartment { Name = TestData.Unique("d") };
            BLLFactory.BF.SysDepartmentBLL.Add(a);
            var child = new SysDepartment { Name = TestData.Unique("d"), ParentId = a.Id };
            BLLFactory.BF.SysDepartmentBLL.Add(child);
            var grandchild = new SysDepartment { Name = TestData.Unique("d"), ParentId = child.Id };
            BLLFactory.BF.SysDepartmentBLL.Add(grandchild);

            Assert.False(BLLFactory.BF.SysDepartmentBLL.MoveDepartment(a.Id, a.Id, 1).Successful);
            // Moving a onto itself, or below its own grandchild, would make a loop. Both moves are
            // refused, the second with this message.
            Assert.Equal("部门不能交叉引用。", BLLFactory.BF.SysDepartmentBLL.MoveDepartment(a.Id, grandchild.Id, 1).Message);

            var bll = BLLFactory.BF.SysDepartmentBLL;
            // DeleteObject followed by SaveContext removes the department together with its child
            // and grandchild, whereas Delete above refuses a parent that has children.
            bll.DeleteObject(bll.Get(a.Id).Data);
            bll.SaveContext();
            var ids = new[] { a.Id, child.Id, grandchild.Id };
            Assert.Equal(0, BLLFactory.BF.Context.SysDepartments.Count(o => ids.Contains(o.Id)));
        }
    }
}
