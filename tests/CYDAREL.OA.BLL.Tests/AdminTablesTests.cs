/*
 * Exercises the admin business classes through the shared BLLFactory.BF against a real database.
 * Each test creates its own records with names from TestData, then checks uniqueness rules, joined
 * names and cascading deletes through the returned results and the Context sets. Assertions filter
 * on values the test itself created rather than counting whole tables.
 */
using System;
using System.Linq;
using CYDAREL.OA.Models;
using Xunit;

namespace CYDAREL.OA.BLL.Tests
{
    public class AdminTablesTests
    {
        [Fact]
        public void A_user_sees_the_menus_of_his_roles()
        {
            var menu = TestData.NewMenu();
            // A second menu with the MenuId of the one just made is refused.
            Assert.False(BLLFactory.BF.SysMenuBLL.Add(new SysMenu { MenuId = menu.MenuId, MenuName = "x" }).Successful);
            var role = new SysRole { RoleName = TestData.Unique("r") };
            BLLFactory.BF.SysRoleBLL.Add(role);
            // Save takes the linked ids as a string; here the role gets the one menu, and below
            // the user gets the one role.
            BLLFactory.BF.SysRoleBLL.Save(role, menu.Id.ToString());
            var user = TestData.NewUser();
            BLLFactory.BF.SysUserBLL.Save(user, role.Id.ToString());

            // The new user holds only this role, so GetMenus is expected to return exactly this
            // menu.
            Assert.Equal(new[] { menu.MenuId }, BLLFactory.BF.SysMenuBLL.GetMenus(user.Id).Select(o => o.MenuId).ToArray());
        }

        [Fact]
        public void Class_codes_are_unique_per_main_code_and_go_with_it()
        {
            var main = new SysMainCode { MainCode = TestData.Unique("c"), MainName = "main" };
            Assert.True(BLLFactory.BF.SysMainCodeBLL.Add(main).Successful);
            // A second main code with the same code is refused.
            Assert.False(BLLFactory.BF.SysMainCodeBLL.Add(new SysMainCode { MainCode = main.MainCode }).Successful);
            Assert.True(BLLFactory.BF.SysClassCodeBLL.Add(new SysClassCode { MainCode = main.MainCode, ClassCode = "01", ClassName = "one" }).Successful);
            // ClassCode "01" is unique only within its main code, so repeating it under the same
            // main code fails.
            Assert.False(BLLFactory.BF.SysClassCodeBLL.Add(new SysClassCode { MainCode = main.MainCode, ClassCode = "01" }).Successful);
            // Each class code in the list carries the MainName of its owning main code.
            Assert.Equal("main", BLLFactory.BF.SysClassCodeBLL.GetClassCodeList().Single(o => o.MainCode == main.MainCode).MainName);

            Assert.True(BLLFactory.BF.SysMainCodeBLL.Delete(main.Id).Successful);
            // Deleting the main code also removes its class codes, checked straight on the
            // Context.
            Assert.Equal(0, BLLFactory.BF.Context.SysClassCodes.Count(o => o.MainCode == main.MainCode));
        }

        [Fact]
        public void Table_columns_are_unique_per_table()
        {
            var table1 = new SysTable { TableName = TestData.Unique("t"), TableDescription = "d" };
            var table2 = new SysTable { TableName = TestData.Unique("t"), TableDescription = "d" };
            BLLFactory.BF.SysTableBLL.Add(table1);
            BLLFactory.BF.SysTableBLL.Add(table2);
            // Table names are unique, so reusing table1's name fails.
            Assert.False(BLLFactory.BF.SysTableBLL.Add(new SysTable { TableName = table1.TableName, TableDescription = "d" }).Successful);

            Assert.True(BLLFactory.BF.SysTableColumnBLL.Add(new SysTableColumn { TableId = table1.Id, ColumnName = "Name", ColumnDescription = "n", ColumnType = "string" }).Successful);
            Assert.False(BLLFactory.BF.SysTableColumnBLL.Add(new SysTableColumn { TableId = table1.Id, ColumnName = "Name", ColumnDescription = "n", ColumnType = "string" }).Successful);
            // The same column name is accepted on another table, so uniqueness is per TableId.
            Assert.True(BLLFactory.BF.SysTableColumnBLL.Add(new SysTableColumn { TableId = table2.Id, ColumnName = "Name", ColumnDescription = "n", ColumnType = "string" }).Successful);
        }

        [Fact]
        public void Validation_rules_are_kept_per_entity()
        {
            var entity = new SysValidatorEntity { EntityName = TestData.Unique("e") };
            Assert.True(BLLFactory.BF.SysValidatorEntityBLL.Add(entity).Successful);
            Assert.False(BLLFactory.BF.SysValidatorEntityBLL.Add(new SysValidatorEntity { EntityName = entity.EntityName }).Successful);
            BLLFactory.BF.SysValidatorConfigBLL.Add(new SysValidatorConfig { EntityName = entity.EntityName, FieldName = "Title", Required = true, MaxLength = 10 });
            // A second config for the same entity and field is refused, with the error text in
            // HTMLErrorMessage.
            var duplicate = BLLFactory.BF.SysValidatorConfigBLL.Add(new SysValidatorConfig { EntityName = entity.EntityName, FieldName = "Title" });
            Assert.Equal("列名已经存在，请选择其他", duplicate.HTMLErrorMessage);

            // Only the first config was stored, so the single row still has MaxLength 10.
            Assert.Equal(10, BLLFactory.BF.SysValidatorConfigBLL.GetListByEntityName(entity.EntityName).Single().MaxLength);
        }

        [Fact]
        public void News_are_added_edited_and_deleted()
        {
            var news = new SysNew { Title = TestData.Unique("n"), PubDate = DateTime.Now };
            Assert.True(BLLFactory.BF.SysNewsBLL.Add(news).Successful);
            news.Description = "text";
            // Save writes the changed Description of the record already added.
            Assert.True(BLLFactory.BF.SysNewsBLL.Save(news).Successful);
            Assert.Equal("text", BLLFactory.BF.SysNewsBLL.Get(news.Id).Data.Description);
            Assert.True(BLLFactory.BF.SysNewsBLL.Delete(news.Id).Successful);
            // After Delete, Get reports failure for the same id.
            Assert.False(BLLFactory.BF.SysNewsBLL.Get(news.Id).Successful);
        }

        [Fact]
        public void A_site_menu_with_children_is_not_deleted()
        {
            // Both menus share one SpaceId taken from the clock ticks.
            var space = DateTime.Now.Ticks;
            var parent = new SiteMenu { MenuKey = TestData.Unique("k"), Title = "p", SpaceId = space };
            BLLFactory.BF.SiteMenuBLL.Add(parent);
            var child = new SiteMenu { MenuKey = TestData.Unique("k"), Title = "c", ParentId = parent.Id, SpaceId = space };
            BLLFactory.BF.SiteMenuBLL.Add(child);

            // The parent is refused while it has a child; once the child is gone, the same delete
            // succeeds.
            Assert.False(BLLFactory.BF.SiteMenuBLL.Delete(parent.Id).Successful);
            Assert.True(BLLFactory.BF.SiteMenuBLL.Delete(child.Id).Successful);
            Assert.True(BLLFactory.BF.SiteMenuBLL.Delete(parent.Id).Successful);
        }
    }
}
