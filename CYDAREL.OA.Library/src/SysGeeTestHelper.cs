/*
 * Checks a submitted Geetest captcha answer using keys read from appSettings, and also defines a
 * small data holder for redirect messages. Validate reads the server status that an earlier
 * captcha step left in session and picks the matching Geetest check.
 */
namespace CYDAREL.OA.Library
{
    using System;
    using System.Web;
    using System.Configuration;
    using CYDAREL.OA.Models;
    using CYDAREL.Basic;
    using System.Web.Mvc;
    using CYDAREL.OA.Library.Helpers;
    using GeetestSDK;

    public class SysGeeTestHelper
    {
        private static string _GeetestPublicKey;
        private static string _GeetestPrivateKey;

        public static string GeetestPublicKey
        {
            get
            {
                // The setting is re-read on each access while it is empty or missing, and kept
                // once it has a value.
                if (string.IsNullOrEmpty(_GeetestPublicKey))
                    _GeetestPublicKey = ConfigurationManager.AppSettings["GeetestPublicKey"];

                return _GeetestPublicKey;
            }
        }

        public static string GeetestPrivateKey
        {
            get
            {
                if (string.IsNullOrEmpty(_GeetestPrivateKey))
                    _GeetestPrivateKey = ConfigurationManager.AppSettings["GeetestPrivateKey"];

                return _GeetestPrivateKey;
            }
        }

        public static Result Validate()
        {
            Result res = new Result();
            try
            {
                HttpContext context = HttpContext.Current;
                var gtSDK = new GeetestLib(GeetestPublicKey, GeetestPrivateKey);
                // Unboxing to byte throws if "gt_server_status" is missing or holds another type;
                // the catch below then logs the error and returns a failed result.
                byte status = (byte)context.Session["gt_server_status"];
                string userid = "";
                if (null != context.Session["userID"])
                    userid = context.Session["userID"].ToString();

                int gtResult=0;
                String challenge = context.Request.Form.Get("geetest_challenge"); //极验验证二次验证表单数据 chllenge
                String validate = context.Request.Form.Get("geetest_validate"); //极验验证二次验证表单数据 validate
                String seccode = context.Request.Form.Get("geetest_seccode"); //极验验证二次验证表单数据 seccode
                // Status 1 uses the enhanced check with the user id; any other status uses the
                // failback check on the three form fields alone.
                if (status == 1)
                    gtResult = gtSDK.enhencedValidateRequest(challenge, validate, seccode, userid); //此处的userid用于应对宕机模式，要与验证码里传的user一致
                else
                    gtResult = gtSDK.failbackValidateRequest(challenge, validate, seccode);
                // Only a result of 1 counts as passed; anything else leaves Successful as it was
                // when Result was created.
                if (gtResult == 1)
                    res.Successful = true;
            }
            catch (Exception ex)
            {
                SettingHelper.WriteLog(ex, "geetest valiedate");
                return res;                
            }
            return res;
        }

    }

    /// <summary>
    /// 重定向页面时的提示信息
    /// </summary>
    public class RedirectViewData
    {
        public string Message { get; set; }
        public string LinkText { get; set; }
        public string NavigateUrl { get; set; }
        public string Script { get; set; }
        public string Target { get; set; }
    }
}
