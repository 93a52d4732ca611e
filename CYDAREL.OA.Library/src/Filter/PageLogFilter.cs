/*
 * Keeps the last five distinct page URLs a visitor opened, in session as a list and in a Pages
 * cookie as a comma-joined string. After each action the URL is recorded, unless the request
 * carries a PageLog value or the URL matches IgnoreRegex.
 */
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace CYDAREL.OA.Library.Filter
{
    public class PageLogFilter : ActionFilterAttribute
    {
        public string IgnoreRegex { get; set; }

        public override void OnActionExecuted(ActionExecutedContext filterContext)
        {
            if (HttpContext.Current.Request["PageLog"] == null)
                SetPageLog(HttpContext.Current.Request.Url.AbsoluteUri);
            base.OnActionExecuted(filterContext);
        }

        private void SetPageLog(string url)
        {
            List<string> pages;
            int count;
            if (!string.IsNullOrEmpty(IgnoreRegex))
            {
                Regex regex = new Regex(IgnoreRegex);
                if (regex.IsMatch(url))
                    return;
            }
            count = 5;
            if (HttpContext.Current.Session["Pages"] == null)
                pages = new List<string>();
            else
                pages = HttpContext.Current.Session["Pages"] as List<string>;
            try
            {
                // A reload of the newest entry is not added twice; any error while updating is
                // swallowed, so logging never fails the request.
                if (pages.Count > 0)
                {
                    if (pages[pages.Count - 1] == url)
                        return;
                }
                pages.Add(url);
                // Only the newest five are kept: a sixth URL removes the oldest one.
                if (pages.Count > count)
                {
                    pages.RemoveRange(0, pages.Count - count);

                }
                HttpContext.Current.Session["Pages"] = pages;
                HttpContext.Current.Response.Cookies["Pages"].Value = 
                    GetStringByArray(pages.ToArray(), ",");
            }
            catch { }
        }

        private string GetStringByArray(string[] items, string separator)
        {
            string result = "";
            foreach (string item in items)
            {
                result += item + separator;
            }
            // Drops the trailing separator: ["a","b"] gives "a,b," and then "a,b"; an empty array
            // stays "".
            if (result.Length > separator.Length)
                result = result.Substring(0, result.Length - separator.Length);
            return result;
        }                

    }
}
