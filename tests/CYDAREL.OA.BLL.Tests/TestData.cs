/*
 * Builds uniquely named users and menus, adds them through BLLFactory.BF and returns the object,
 * so tests can use the Id that Add sets on it.
 */
using System;
using CYDAREL.Basic.Extensions;
using CYDAREL.OA.Models;

namespace CYDAREL.OA.BLL.Tests
{
    // The database is shared with other test projects: every row made here gets a unique name.
    static class TestData
    {
        public static string Unique(string prefix)
        {
            // Format "N" writes the GUID as 32 hex digits without hyphens. The first 10 follow the
            // prefix, so Unique("u") is 11 characters long.
            return prefix + Guid.NewGuid().ToString("N").Substring(0, 10);
        }

        public static SysUser NewUser(string password = "pw")
        {
            // The password goes through ToSHAString before it is saved, so tests log in with the
            // plain text they passed.
            var user = new SysUser { UserName = Unique("u"), Password = password.ToSHAString(), LoginNumber = 0, RegTime = DateTime.Now };
            BLLFactory.BF.SysUserBLL.Add(user);
            return user;
        }

        public static SysMenu NewMenu()
        {
            var menu = new SysMenu { MenuId = Unique("m"), MenuName = "menu" };
            BLLFactory.BF.SysMenuBLL.Add(menu);
            return menu;
        }
    }
}
