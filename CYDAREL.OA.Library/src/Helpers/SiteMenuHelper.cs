/*
 * Reads site menu entries from CacheHelper's cached menu list and records the active menu key for
 * views.
 */
using CYDAREL.OA.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;

namespace CYDAREL.OA.Library.Helpers
{
    public class SiteMenuHelper
    {
        public static List<SiteMenu> Menus
        {
            get
            {
                return CacheHelper.SiteMenuList;
            }
        }

        /// <summary>
        /// Stores the key in ViewData under CurrentMenuKey for the view this controller renders.
        /// </summary>
        public static void SetCurrentMenu(ControllerBase controller, string menuKey)
        {
            controller.ViewData["CurrentMenuKey"] = menuKey;
        }

        /// <summary>
        /// Returns the menu Title, or an empty string when no cached menu has this Id.
        /// </summary>
        public static string GetMenuName(long? pId)
        {
            var item = CacheHelper.SiteMenuList.FirstOrDefault(o => o.Id == pId);
            if (item == null) return "";
            return item.Title;
        }
        /// <summary>
        /// Counts direct children only: three menus with this ParentId give 3, and their own
        /// children are not counted.
        /// </summary>
        public static int GetChildCount(long pId)
        {
            return CacheHelper.SiteMenuList.Count(o => o.ParentId == pId);
        }
    }
}
