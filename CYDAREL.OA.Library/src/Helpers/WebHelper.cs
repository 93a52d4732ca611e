/*
 * Builds URLs and client details from the current HttpContext request. It produces a pager URL
 * that keeps the request's query and form values with a {0} slot for the page number. It also
 * reads the client address from X-Forwarded-For or from the connection.
 */
using CYDAREL.Basic.Extensions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace CYDAREL.OA.Library.Helpers
{
    public class WebHelper
    {
        /// <summary>
        /// 获取带参数的分页URL 具体格式为：URL?Page={0}或URL?Key=Value&Page={0}，方便直接使用分配，Page会自动被替换
        /// </summary>
        /// <returns></returns>
        public static string GetPagerUrlWithParm(string[] excludeKeys = null)
        {
            // The {0} slot is filled by string.Format with the page number, and any incoming Page
            // key is dropped below so it is not repeated. Example: /List?Type=a&Page=3 becomes
            // /List?Page={0}&Type=a.
            var pagerUrl = HttpContext.Current.Request.Url.AbsolutePath + "?Page={0}";
            var allKeys = new List<string>();
            allKeys.AddRange(HttpContext.Current.Request.QueryString.AllKeys.ToList());
            allKeys.AddRange(HttpContext.Current.Request.Form.AllKeys.ToList());

            foreach (var key in allKeys)
            {
                // excludeKeys is matched with exact case, while page is skipped in any case.
                if (excludeKeys != null && excludeKeys.Contains(key))
                {
                    continue;
                }
                if (!string.IsNullOrEmpty(key) && key.ToLower() != "page")
                {
                    // Request[key] looks in the query string before the form, so a key present in
                    // both is appended twice, each time with the query value.
                    var value = HttpContext.Current.Request[key];
                    pagerUrl += string.Format("&{0}={1}", HttpUtility.UrlEncode(key), HttpUtility.UrlEncode(value));
                }

            }
            return pagerUrl;
        }

        /// <summary>
        /// 获取远程客户端网络地址
        /// </summary>
        /// <returns></returns>
        public static string GetUserHostAddress()
        {
            if (HttpContext.Current != null && HttpContext.Current.Request != null)
            {
                // The header is returned as sent, so behind several proxies it can be a
                // comma-separated list of addresses.
                string result = HttpContext.Current.Request.ServerVariables["HTTP_X_FORWARDED_FOR"];
                if (!string.IsNullOrEmpty(result))
                    return result;
                else
                    return HttpContext.Current.Request.UserHostAddress;
            }
            else
                return "";
        }
    }
}
