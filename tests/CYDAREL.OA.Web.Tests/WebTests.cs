using System;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;
using System.Web.SessionState;
using CYDAREL.Basic.Helpers;
using CYDAREL.OA.Library;
using CYDAREL.OA.Library.Controllers;
using CYDAREL.OA.Library.Helpers;
using CYDAREL.OA.Sys.Tests;
using Xunit;

namespace CYDAREL.OA.Web.Tests
{
    /// <summary>
    /// MainController's jobs through the controller, with a real HttpContext and session, against the database,
    /// in the hosted web/ (SysSite; Mono reads a web request's config from the site's folder).
    /// </summary>
    public class MainControllerTests
    {
        static void InSite(string name) { SysSite.InSite(typeof(MainControllerTests), name); }

        static HttpContext context;
        static StringWriter output;

        /// <summary>A new request (with the given cookies) in the given session, or in a new one.</summary>
        static T Request<T>(HttpSessionStateContainer session = null, string cookies = null) where T : Controller
        {
            var controller = (T)SysSite.Open(typeof(T).Name.Replace("Controller", ""), "Index", "", output = new StringWriter(), null, cookies, session ?? SysSite.NewSession());
            context = HttpContext.Current;
            return controller;
        }

        static HttpSessionStateContainer Session { get { return (HttpSessionStateContainer)SessionStateUtility.GetHttpSessionStateFromContext(context); } }

        static RedirectViewData Shown(ActionResult result) { return (RedirectViewData)((ViewResult)result).Model; }

        static MainController SignIn(bool saveCookies = false)
        {
            var main = Request<MainController>();
            context.Session["ValidationCode"] = "1234";
            Assert.Equal(MessageConstants.LOGIN_SUCCESS, Shown(main.LoginAction("admin", "admin123", saveCookies, "1234", null)).Message);
            return main;
        }

        class App : MvcApplication { public void StartSession() { Session_Start(); } }

        [Fact]
        public void SignIn_GivesTheCodesMessages_ThenSignsIn_AndTheCookieSignsInAgain() { InSite(nameof(SignInJob)); }

        static void SignInJob()
        {
            var main = Request<MainController>();
            context.Session["ValidationCode"] = "1234";
            Assert.Equal("验证码输入有问题", Shown(main.LoginAction("admin", "admin123", null, "9999", null)).Message);
            Assert.Equal("用户名密码错误", Shown(main.LoginAction("admin", "wrong-password", null, "1234", null)).Message);
            var code = (string)context.Session["ValidationCode"];
            Assert.NotEqual("1234", code);

            var result = Shown(main.LoginAction("admin", "admin123", true, code, "/Main/Welcome"));
            Assert.Equal(MessageConstants.LOGIN_SUCCESS, result.Message);
            Assert.Equal("/Main/Welcome", result.NavigateUrl);
            var userId = (long)context.Session["UserId"];
            Assert.Equal(userId.ToString(), context.Response.Cookies["UserId"].Value);

            Request<MainController>(cookies: SysSite.Keep(null, context.Response.Cookies));
            new App().StartSession();
            Assert.Equal(userId, (long)context.Session["UserId"]);
        }

        [Fact]
        public void SignOut_EndsTheSessionAndTheCookies() { InSite(nameof(SignOutJob)); }

        static void SignOutJob()
        {
            SignIn(true);
            var main = Request<MainController>(Session);
            main.LogOut();
            Assert.Null(context.Session["UserId"]);
            Assert.Equal("", context.Response.Cookies["Password"].Value);
            context.Response.Flush();
            Assert.Contains("parent.location.href=\"/Main/Login/default\"", output.ToString());
        }

        [Fact]
        public void ChangePassword_GivesTheRulesMessages_AndChangesIt() { InSite(nameof(ChangePasswordJob)); }

        static void ChangePasswordJob()
        {
            var main = SignIn();
            Assert.Equal("两次密码不一致", Shown(main.ChangePasswordAction("admin123", "newpass1", "newpass2")).Message);
            Assert.Equal("密码格式要求6-15位", Shown(main.ChangePasswordAction("admin123", "abc", "abc")).Message);
            Assert.Equal("密码错误", Shown(main.ChangePasswordAction("wrong-password", "newpass1", "newpass1")).Message);
            try
            {
                Assert.Equal("密码修改成功", Shown(main.ChangePasswordAction("admin123", "newpass1", "newpass1")).Message);
                Assert.True(CYDAREL.OA.BLL.BLLFactory.BF.SysUserBLL.ValidateUserPassword("admin", "newpass1").Successful);
            }
            finally
            {
                var result = UserHelper.ChangePassword((long)context.Session["UserId"], "newpass1", "admin123", "admin123");
                Assert.Equal("密码修改成功", result.Message);
                Assert.True(result.Successful);
            }
        }

        [Fact]
        public void Captchas_KeepTheirLength_WhateverLengthIsAsked() { InSite(nameof(CaptchaLengthJob)); }

        static void CaptchaLengthJob()
        {
            var main = Request<MainController>();
            try { main.ValidationCode(1); } catch (System.Threading.ThreadAbortException) { System.Threading.Thread.ResetAbort(); }
            Assert.Equal(4, ((string)context.Session["ValidationCode"]).Length);
            main.GetValidateCode("ValidationCode", 1);
            Assert.Equal(6, ((string)context.Session["ValidationCode"]).Length);
        }

        [Fact]
        public void AdminPage_AnswersWithTheLicenceMessage() { InSite(nameof(LicenceJob)); }

        static void LicenceJob()
        {
            SignIn();
            var sys = Request<SysController>(Session);
            var executing = new ActionExecutingContext(sys.ControllerContext, new ReflectedActionDescriptor(typeof(SysController).GetMethod("Console"),
                "Console", new ReflectedControllerDescriptor(typeof(SysController))), new System.Collections.Generic.Dictionary<string, object>());
            ((IActionFilter)sys).OnActionExecuting(executing);
            Assert.Equal(string.Format("程序未被注册<br/>您的机器码为：{0} 请联系管理员购买序列号。", PCHelper.GetComputerCode()), Shown(executing.Result).Message);
        }
    }

    public class SiteStartTests
    {
        class Context : HttpContextBase
        {
            readonly Request request;
            public Context(string path) { request = new Request(path); }
            public override HttpRequestBase Request { get { return request; } }
        }

        class Request : HttpRequestBase
        {
            readonly string path;
            public Request(string path) { this.path = path; }
            public override string AppRelativeCurrentExecutionFilePath { get { return path; } }
            public override string PathInfo { get { return ""; } }
        }

        [Fact]
        public void Routes_GoToMainIndex_AndControllerActionId()
        {
            var routes = new RouteCollection();
            MvcApplication.RegisterRoutes(routes);
            var home = routes.GetRouteData(new Context("~/"));
            Assert.Equal("Main/Index", home.Values["controller"] + "/" + home.Values["action"]);
            var page = routes.GetRouteData(new Context("~/Sys/SysUserEdit/5"));
            Assert.Equal("Sys/SysUserEdit/5", page.Values["controller"] + "/" + page.Values["action"] + "/" + page.Values["id"]);
        }

        /// <summary>AdminViewEngine looking in web/ on disk.</summary>
        class Engine : AdminViewEngine
        {
            public static readonly string Web = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../web"));
            public Engine() { ViewLocationCache = DefaultViewLocationCache.Null; }
            protected override bool FileExists(ControllerContext controllerContext, string virtualPath)
            {
                return File.Exists(Path.Combine(Web, virtualPath.TrimStart('~', '/')));
            }
        }

        class Blank : Controller { }

        [Fact]
        public void Views_AreFoundWhereTheAdminViewEngineLooks()
        {
            var engines = new ViewEngineCollection { new WebFormViewEngine() };
            MvcApplication.RegisterViewEngines(engines);
            Assert.IsType<AdminViewEngine>(engines.Single());

            var http = new HttpContextWrapper(new HttpContext(new HttpRequest("", "http://127.0.0.1/", ""), new HttpResponse(new StringWriter())));
            foreach (var view in new[] { "Main/Login", "Main/logingeet", "Main/Index", "Main/Left", "Main/Welcome", "Main/ChangePassword", "Main/Test", "Sys/Redirect" })
            {
                var route = new RouteData();
                route.Values["controller"] = view.Split('/')[0];
                var found = new Engine().FindView(new ControllerContext(http, route, new Blank()), view.Split('/')[1], "admin", false);
                if (found.View == null)
                    Assert.Fail(view + " not found in " + string.Join(", ", found.SearchedLocations));
            }
        }
    }
}
