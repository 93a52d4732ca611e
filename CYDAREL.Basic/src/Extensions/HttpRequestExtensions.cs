/*
 * Two extension methods that read request values with defaults instead of nulls or exceptions.
 */
using System.Web;

namespace CYDAREL.Basic.Extensions
{
    /// <summary>
    /// 请求参数（QueryString、Form、Cookies、ServerVariables）的扩展方法
    /// </summary>
    public static class HttpRequestExtensions
    {
        /// <summary>
        /// 读取请求参数为long，没有或不是数字时返回0
        /// </summary>
        public static long GetLong(this HttpRequest request, string key)
        {
            // A missing key, text such as "12a", or a number beyond the long range all leave value
            // at 0.
            long.TryParse(request[key], out var value);
            return value;
        }

        /// <summary>
        /// 读取请求参数，没有时返回空字符串
        /// </summary>
        public static string GetString(this HttpRequestBase request, string key)
        {
            return request[key] ?? "";
        }
    }
}
