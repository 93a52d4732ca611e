/*
 * Reads client details from an ASP.NET Core request: the caller's IP address from proxy headers or
 * the connection, the Lang and Token headers into an ApiHeaderInfo, and device, OS and browser
 * families parsed from User-Agent with UAParser. None of the methods changes the request.
 */
using System;
using System.Linq;
using Microsoft.AspNetCore.Http;
using Serilog;
using UAParser;

namespace CYDAREL.Basic.Extensions
{
    public static class HttpContextExtensions
    {
        public static String GetUserIp(this Microsoft.AspNetCore.Http.HttpContext context)
        {
            // The order is X-Real-IP, then X-Forwarded-For, then the connection's remote address;
            // each header's first value is taken as is, with no splitting of a comma-separated
            // list.
            var ip = context.Request.Headers["X-Real-IP"].FirstOrDefault();
            //[nginx反向代理问题]头中去除X-Forwarded-For，不设置nginx会自动添加此头，但值却是[unknown]。认为目标地址就是反代地址，风险可控。
            if (String.IsNullOrEmpty(ip))
            {
                ip = context.Request.Headers["X-Forwarded-For"].FirstOrDefault();
                if (String.IsNullOrEmpty(ip))
                {
                    ip = context.Connection.RemoteIpAddress.ToString();
                }
            }

            return ip;
        }


        /// <summary>
        /// 获取传入的头资讯
        /// </summary>
        public static CYDAREL.Basic.Entities.ApiHeaderInfo GetHeaderInfo(this Microsoft.AspNetCore.Http.HttpContext context)
        {
            var headerInfo = new CYDAREL.Basic.Entities.ApiHeaderInfo();
            headerInfo.Lang = context.Request.Headers["Lang"];
            headerInfo.Token = context.Request.Headers["Token"];
            return headerInfo;
        }
        
        /// <summary>
        /// 从传入头档key=User-Agent解析内容
        /// </summary>
        public static CYDAREL.Basic.Entities.UserDeviceInfo GetUserDeviceInfo(this Microsoft.AspNetCore.Http.HttpContext context)
        {
            var deviceInfo = new CYDAREL.Basic.Entities.UserDeviceInfo();
            var ua = context.Request.Headers["User-Agent"];
            // Without a User-Agent header the object comes back with its fields unset.
            if (!String.IsNullOrEmpty(ua))
            {
                try
                {
                    ClientInfo clientInfo;
                    var uaParser = Parser.GetDefault();
                    clientInfo = uaParser.Parse(ua);
                    deviceInfo.Device = clientInfo.Device.Family;
                    deviceInfo.OS = clientInfo.OS.Family;
                    deviceInfo.Browser = clientInfo.UA.Family;
                }
                catch (Exception ex)
                {
                    // A parse failure is logged at Debug level and leaves any field not yet
                    // assigned unset.
                    Log.Debug(ex, "This is an exception");
                }
            }


            return deviceInfo;
        }
    }
}
