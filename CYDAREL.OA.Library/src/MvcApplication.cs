/*
 * Sets up routing and views at application start, starts background jobs, signs users in from
 * cookies for each new session, and logs unhandled errors.
 */
using System;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;
using CYDAREL.OA.Library.Helpers;

namespace CYDAREL.OA.Library
{
    /// <summary>
    /// 网站应用程序（web/Global.asax 继承此类）
    /// </summary>
    public class MvcApplication : HttpApplication
    {
        public static void RegisterRoutes(RouteCollection routes)
        {
            routes.IgnoreRoute("{resource}.axd/{*pathInfo}");
            // The namespace array limits controller lookup to CYDAREL.OA.Library.Controllers, so
            // same-named controllers elsewhere cannot clash; missing segments default to
            // Main/Index.
            routes.MapRoute("Default", "{controller}/{action}/{id}",
                new { controller = "Main", action = "Index", id = UrlParameter.Optional },
                new[] { "CYDAREL.OA.Library.Controllers" });
        }

        public static void RegisterViewEngines(ViewEngineCollection engines)
        {
            // Clearing first leaves AdminViewEngine as the only engine that resolves views.
            engines.Clear();
            engines.Add(new AdminViewEngine());
        }

        protected void Application_Start()
        {
            RegisterRoutes(RouteTable.Routes);
            RegisterViewEngines(ViewEngines.Engines);
            //每分钟删除离线用户
            UserHelper.SetDeleteOfflineUserTimer(60000);
            //退信处理（MNS.Enable 为 true 时）
            SysMailFailedHelper.Run();
        }

        protected void Session_Start()
        {
            //根据Cookies自动登录
            UserHelper.AutoLogin();
        }

        protected void Application_Error()
        {
            // Runs for any unhandled error raised while serving a request.
            SettingHelper.WriteLog();
        }
    }
}
