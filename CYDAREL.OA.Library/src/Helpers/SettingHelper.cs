/*
 * Reads system settings from a cached key/value dictionary, writes single settings back to the
 * database, and records errors through the error-log business layer. GetSetting and IsRunning only
 * read the cache. SetSetting updates a SysSettings row and then resets the "SysSetting" runtime
 * cache entry. The WriteLog overloads differ in how much request context they record, and each
 * swallows any exception raised while logging.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using CYDAREL.Basic;
using CYDAREL.Basic.Extensions;
using CYDAREL.OA.BLL;
using CYDAREL.OA.Models;

namespace CYDAREL.OA.Library.Helpers
{
    /// <summary>
    /// 系统设置帮助类
    /// </summary>
    public class SettingHelper
    {
        public static Dictionary<string, string> Settings
        {
            get
            {
                return CacheHelper.SysSettingCache;
            }
        }
        /// <summary>
        /// 取得设置
        /// </summary>
        public static string GetSetting(string key)
        {
            // A missing key yields a single space, not null or an empty string.
            if (Settings.ContainsKey(key))
                return Settings[key];
            else
                return " ";
        }
        /// <summary>
        /// 更新System_Setting
        /// </summary>
        public static Result SetSetting(string key, string value)
        {
            Result result = new Result();
            var db = DB.GetDB();
            var sysSetting = db.SysSettings.FirstOrDefault(o => o.Key == key);
            // An unknown key is reported as a failure and nothing is saved, so keys cannot be
            // created here.
            if (sysSetting == null)
                return result.Return("未知的key", false);

            sysSetting.Value = value;
            db.SaveChanges();
            // Runs only after SaveChanges succeeds, and replaces whatever is cached under
            // "SysSetting" with an empty string.
            HttpRuntime.Cache["SysSetting"] = "";
            return result.Return("", true);
        }
        /// <summary>
        /// 系统是否在运行中
        /// </summary>
        public static bool IsRunning
        {
            get
            {
                return GetSetting("Sys_IsOpened").ToBoolean();
            }
        }

        #region 系统出错记录
        //出错记录
        public static void WriteLog()
        {
            HttpContext context = HttpContext.Current;
            // Needs a current request with a pending server error. Logging happens only when the
            // WriteErrorLog setting reads as true.
            if (GetSetting("WriteErrorLog").ToBoolean())
            {
                Exception ex = context.Server.GetLastError().GetBaseException();
                WriteLog(ex);
            }
        }
        public static void WriteLog(Exception ex)
        {
            HttpContext context = HttpContext.Current;
            try
            {
                string urlpath = "";
                string postcontent = "";
                if (context != null)
                {
                    urlpath = context.Request.Url.AbsoluteUri;
                    postcontent = context.Request.Form.ToString();
                }
                // Records the current user and the request's form contents and URL, then sends the
                // browser to /Main/Error. Without a current request, the form and URL texts stay
                // empty.
                BLLFactory.BF.SysErrorLogBLL.Add(UserHelper.GetCurrentUserId(), ex.Message,
                    ex.Source, postcontent, urlpath, ex.TargetSite.Name, ex.StackTrace);
                context.Response.Redirect("/Main/Error");
            }
            catch
            {

            }
        }
        public static void WriteLog(Exception ex, string operation)
        {
            try
            {
                // Uses user id 0, puts the operation text where the request URL would go, and does
                // not redirect.
                BLLFactory.BF.SysErrorLogBLL.Add(0, ex.Message,
                    ex.Source, "", operation, ex.TargetSite.Name, ex.StackTrace);
            }
            catch
            {

            }
        }
        public static void WriteLog(string message)
        {
            try
            {
                BLLFactory.BF.SysErrorLogBLL.Add(0, message, "","", "", "", "");
            }
            catch (Exception)
            {
            }

        }
        #endregion
    }
}
