/*
 * Provides a shared base for controllers: the business layer factory, the current user and space,
 * and helpers that turn outcomes into responses. AJAX requests get a JSON result. Other requests
 * get the rendered Redirect view, which shows a message and a link, optionally with a script that
 * navigates after two seconds. Every message helper ends in the four-argument RedirectUrl, and
 * LastUrl reads the Session Pages list to decide where "back" goes. Headers added before each
 * result mark the response as expired, UTF-8 HTML.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq.Expressions;
using System.Text;
using System.Web;
using System.Web.Mvc;
using CYDAREL.Basic;
using CYDAREL.Basic.Helpers;
using CYDAREL.OA.BLL;
using CYDAREL.OA.Library.Helpers;
using CYDAREL.OA.Models;
using CYDAREL.Basic.Extensions;
namespace CYDAREL.OA.Library
{
    public abstract class ControllerBase : Controller
    {
        /// <summary>
        /// Returns the shared BLLFactory.BF instance on each access; the controller keeps no field
        /// of its own.
        /// </summary>
        protected CYDAREL.OA.BLL.BLLFactory BF { get { return CYDAREL.OA.BLL.BLLFactory.BF; } }

        protected long CurrentUserId
        {
            // Read from UserHelper on every access, not cached in the controller.
            get { return UserHelper.GetCurrentUserId(); }
        }

        public ActionResult ShowErrorMessage()
        {
            return ShowMessage(LanguageHelper.GetString("sys-data-error-retry", "数据错误，请重试"));
        }

        public ActionResult ShowMessage(string msg)
        {
            // In script mode the page shows the message and a confirm link that runs
            // javascript:GoBack(); no Script is set, so nothing navigates automatically.
            return RedirectUrl(msg, "GoBack()", RedirectType.script, "_self");
        }

        public ActionResult RedirectBack(string message)
        {
            // Goes to the last URL recorded in the session, or to /Main/Welcome when none is
            // recorded.
            return RedirectUrl(message, LastUrl);
        }


        public ActionResult RedirectUrl(string message, string url)
        {
            return RedirectUrl(message, url, RedirectType.url, "_self");
        }

        public ActionResult RedirectUrl(string url)
        {
            return RedirectUrl(LanguageHelper.GetString("common-loading", "Loading."), url);
        }

        public string LastUrl
        {
            get
            {
                // Returns the last entry of the Session Pages list; a missing or empty list yields
                // /Main/Welcome.
                if (this.HttpContext.Session["Pages"] == null)
                    return "/Main/Welcome";
                var pages = this.HttpContext.Session["Pages"] as List<string>;
                if (pages.Count > 0)
                    return pages[pages.Count - 1];

                return "/Main/Welcome";
            }
        }

        public ActionResult RedirectUrl(string pMessage, string pNavigateUrl, RedirectType pType, string pTarget)
        {

            RedirectViewData view = new RedirectViewData();
            view.Message = pMessage;
            // Only the script and url cases fill in the link. In url mode a target containing
            // "self" navigates the current window and any other target navigates the parent.
            switch (pType)
            {
                case RedirectType.script:
                    view.LinkText = MessageConstants.MESSAGE_CONFIRM;
                    view.NavigateUrl = "javascript:" + pNavigateUrl;
                    break;

                case RedirectType.url:
                    view.NavigateUrl = pNavigateUrl;
                    view.Target = pTarget;
                    view.LinkText = MessageConstants.URL_REDIRECT;
                    // The URL is encoded twice because it is nested two levels deep: once as the
                    // single-quoted Go2Url argument, and again inside the double-quoted string
                    // handed to setTimeout.
                    string scriptUrl = HttpUtility.JavaScriptStringEncode(HttpUtility.JavaScriptStringEncode(pNavigateUrl));
                    // pTarget must not be null in url mode, since IndexOf is called on it.
                    if (pTarget.IndexOf("self") > -1)
                        view.Script = "setTimeout(\"Go2Url('" + scriptUrl + "');\",2000);";
                    else
                        view.Script = "setTimeout(\"Go2UrlParent('" + scriptUrl + "');\",2000);";
                    break;
            }

            // Because the view name comes from RedirectViewName, a subclass can render these
            // messages with a different view.
            return View(RedirectViewName, view);
        }


        protected override void OnResultExecuting(ResultExecutingContext filterContext)
        {
            // The past Expires date makes browsers treat the page as stale, and P3P sends a
            // compact privacy policy. Any exception from adding headers or from the base call is
            // caught and ignored.
            try
            {
                filterContext.HttpContext.Response.AppendHeader("Expires", "Mon, 26 Jul 2000 05:00:00 GMT");
                filterContext.HttpContext.Response.AppendHeader("Content-Type", "text/html; charset=utf-8");
                filterContext.HttpContext.Response.AppendHeader("P3P", "CP=CAO PSA OUR");
                base.OnResultExecuting(filterContext);
            }
            catch (Exception)
            { }
        }



        public ActionResult ShowResult(ValidatorResult pResult, string pSuccessMessage)
        {
            return ShowResult(pResult, pSuccessMessage, "");
        }

        /// <summary>
        /// AJAX requests get the validator result as JSON, with GET allowed. Otherwise, success
        /// redirects to pDefaultUrl, or back via LastUrl when that is empty, and failure shows
        /// HTMLErrorMessage.
        /// </summary>
        public ActionResult ShowResult(ValidatorResult pResult, string pSuccessMessage, string pDefaultUrl)
        {
            //是ajax提交
            if (IsAjaxAction)
            {
                return new JsonResult()
                {
                    Data = pResult,
                    JsonRequestBehavior = JsonRequestBehavior.AllowGet
                };
            }
            else
            {
                if (pResult.Successful)
                    if (string.IsNullOrEmpty(pDefaultUrl))
                        return RedirectBack(pSuccessMessage);
                    else
                        return RedirectUrl(pSuccessMessage, pDefaultUrl);
                else
                    return ShowMessage(pResult.HTMLErrorMessage);
            }
        }

        /// <summary>
        /// Non-AJAX requests always get the HTMLErrorMessage page, whether or not the result
        /// succeeded.
        /// </summary>
        public ActionResult ShowResult(ValidatorResult pResult)
        {
            //是ajax提交
            if (IsAjaxAction)
            {
                return new JsonResult()
                {
                    Data = pResult,
                    JsonRequestBehavior = JsonRequestBehavior.AllowGet
                };
            }
            else
            {
                return ShowMessage(pResult.HTMLErrorMessage);
            }
        }

        /// <summary>
        /// This works like the ValidatorResult form, except that failure shows Result.Message and
        /// success always goes back via LastUrl.
        /// </summary>
        public ActionResult ShowResult(Result pResult, string pSuccessMessage)
        {
            //是ajax提交
            if (IsAjaxAction)
            {
                return new JsonResult()
                {
                    Data = pResult,
                    JsonRequestBehavior = JsonRequestBehavior.AllowGet
                };
            }
            else
            {
                if (pResult.Successful)
                    return RedirectBack(pSuccessMessage);
                else
                    return ShowMessage(pResult.Message);
            }
        }

        /// <summary>
        /// Non-AJAX requests always see Result.Message.
        /// </summary>
        public ActionResult ShowResult(Result pResult)
        {
            //是ajax提交
            if (IsAjaxAction)
            {
                return new JsonResult()
                {
                    Data = pResult,
                    JsonRequestBehavior = JsonRequestBehavior.AllowGet
                };
            }
            else
            {
                return ShowMessage(pResult.Message);
            }
        }

        protected bool IsAjaxAction
        {
            get
            {
                // Detects AJAX calls by the X-Requested-With header that common JavaScript
                // libraries send with XMLHttpRequest; a plain form post lacks it.
                return this.Request.Headers["X-Requested-With"] == "XMLHttpRequest";
            }
        }

        protected string Lang(string key, string defaultValue = "")
        {
            return LanguageHelper.GetString(key, defaultValue);
        }

        /// <summary>
        /// Chooses how RedirectUrl treats its address: script runs it as JavaScript from the link,
        /// url navigates to it.
        /// </summary>
        public enum RedirectType
        {
            script = 0,
            url
        }

        protected string RedirectViewName = "Redirect";

    

        /// <summary>
        /// 当前空间
        /// </summary>
        protected long SpaceId = SysSpaceHelper.CurrentSpace.Id;
      
    }
}
