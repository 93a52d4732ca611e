/*
 * Finds the space that serves the current request and exposes its language and settings.
 * CurrentSpace tries a space stored in HttpContext.Items under CurrentSpace, then a cached space
 * whose Domains contain the request host, then the cached default space, and finally a new empty
 * SysSpace, so it never returns null.
 */
using System;
using System.Linq;
using CYDAREL.OA.Models;
using System.Web;

namespace CYDAREL.OA.Library.Helpers
{
    public class SysSpaceHelper
    {
        public static SysSpace CurrentSpace
        {
            get
            {
                if (HttpContext.Current != null)
                {
                    SysSpace space = null;
                    if (HttpContext.Current.Items["CurrentSpace"] != null)
                    {
                        space = HttpContext.Current.Items["CurrentSpace"] as SysSpace;
                    }
                    if (space == null)
                    {
                        // The host is lower-cased before matching, and the space found is not
                        // stored back in Items, so each access searches the cached list again.
                        var domain = HttpContext.Current.Request.Url.Host.ToLower();
                        //缓存中查找当前空间所有域名
                        space = CacheHelper.SysSpaceList.FirstOrDefault(o => o.Domains.Contains(domain));
                    }
                    if (space == null) space = GetDefaultSpace();

                    return space;
                }
                else
                {
                    return GetDefaultSpace();
                }
            }
        }
        private static SysSpace GetDefaultSpace()
        {
            //找到默认的空间
            var space = CacheHelper.SysSpaceList.FirstOrDefault(o => o.IsDefault);
            // With no space flagged default, a new empty SysSpace is returned, so callers need no
            // null check.
            if (space == null) space = new SysSpace();
            return space;
        }
        /// <summary>
        /// 获取当前空间设置的语言
        /// </summary>
        /// <returns></returns>
        public static string GetCurrentLang()
        {
            // Can be null or empty for an empty space, which GetUserLang then turns into en.
            return CurrentSpace.Lang;
        }

        public static string GetSetting(string key)
        {
            var space = CurrentSpace;
            // A missing key gives an empty string rather than null, which SysMailHelper relies on
            // when it compares smtp_UserName with an empty string.
            if (space.SettingsDict.ContainsKey(key)) return space.SettingsDict[key];
            return "";
        }
    }
}
