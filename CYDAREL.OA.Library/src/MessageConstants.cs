/*
 * Holds the user-facing message texts. A few are fixed strings in static fields. The rest are
 * properties that fetch a localized text from LanguageHelper by key on each read, passing the
 * Chinese text as the fallback.
 */
using System.Text;
using CYDAREL.OA.Library.Helpers;


namespace CYDAREL.OA.Library
{
    public class MessageConstants
    {
        /// <summary>
        /// These fields are plain assignments, not looked up through LanguageHelper, so they do not
        /// change with the current language.
        /// </summary>
        public static string ADD_SUCCESS = "添加成功";
        public static string DELETE_SUCCESS = "删除成功";
        public static string DATA_ERROR = "Invalid Data. ";
        public static string CLEAR_SUCCESS = "清空数据成功";
        public static string UNEXPECTED_ERROR = "Unknown error! This error has been recorded. Please go back and try again. ";
        public static string SYSTEM_STOP = "System is closed. ";

        /// <summary>
        /// The text is looked up on every access, so it follows whatever LanguageHelper returns at
        /// the time of use.
        /// </summary>
        public static string NO_POWER
        {
            get { return LanguageHelper.GetString("sys-access-denied", "无权访问。"); }
        }

        public static string NEED_LOGIN
        {
            get { return LanguageHelper.GetString("sys-please-relogin", "请重新登陆。"); }
        }

        public static string LOGINGUID_EXPIRED
        {
            get { return LanguageHelper.GetString("sys-user-has-login-other", "本用户已从其他地方登录。"); }
        }

        public static string LOGIN_SUCCESS
        {
            get { return LanguageHelper.GetString("sys-login-success", "登陆成功。"); }
        }

        public static string RESET_PASSWORD_SUCCESS
        {
            // The text holds a {0} placeholder, so it must go through string.Format with the value
            // to display.
            get { return LanguageHelper.GetString("sys-reset-password-ok", "重设密码成功，新密码为{0}。"); }
        }

        /// <summary>
        /// ControllerBase.RedirectUrl uses this as the link text on url-mode redirect pages;
        /// MESSAGE_CONFIRM is the link text in script mode.
        /// </summary>
        public static string URL_REDIRECT
        {
            get { return LanguageHelper.GetString("sys-redirecting-tip", "页面正在自动跳转,如果您的浏览器长时间无响应, 请点击这里。"); }
        }

        public static string MESSAGE_CONFIRM
        {
            get { return LanguageHelper.GetString("common-confirm", "确定"); }
        }

        
        public static string COMMONQUERY_NOTABLE
        {
            get { return LanguageHelper.GetString("sys-no-common-query", "没有提供该表的通用查询"); }
        }

        public static string EDIT_SUCCESS
        {
            get { return LanguageHelper.GetString("sys-edit-success", "编辑成功"); }
        }
    }
}
