/*
 * Resolves the language of the current request and turns keys into translated text from cached
 * tables. Both the language list and the translation dictionary live in HttpRuntime.Cache and are
 * reloaded from the database on read whenever the entry is missing or empty, so the Clear methods
 * work by storing an empty collection. GetUserLang tries the Lang request value, then the Lang
 * cookie, then the browser's first language if it is a known one, and finally the current space's
 * language or en. GetString resolves a language this way, then looks up category-name keys in
 * Dicts.
 */
using CYDAREL.OA.BLL;
using CYDAREL.OA.Models;
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace CYDAREL.OA.Library.Helpers
{
    public class LanguageHelper
    {

        #region SysLanguageList
        /// <summary>
        /// 当前已存在的语言
        /// </summary>
        public static List<SysLanguage> SysLanguageList
        {
            get
            {
                // An empty cached list counts as missing, so the first read after
                // ClearSysLanguageListCache reloads all SysLanguages rows.
                if (HttpRuntime.Cache["SysLanguageList"] == null || (HttpRuntime.Cache["SysLanguageList"] as List<SysLanguage>).Count == 0)
                {
                    var db = BLLFactory.BF.Context;

                    HttpRuntime.Cache["SysLanguageList"] = db.SysLanguages.ToList();
                }
                return HttpRuntime.Cache["SysLanguageList"] as List<SysLanguage>;
            }
            set
            {
                HttpRuntime.Cache["SysLanguageList"] = value;
            }
        }
        /// <summary>
        /// 清空语言列表缓存
        /// </summary>
        public static void ClearSysLanguageListCache()
        {
            // Storing an empty list rather than removing the entry is enough, since the getter
            // reloads whenever Count is 0.
            SysLanguageList = new List<SysLanguage>();
        }
        #endregion

        #region Dicts
        /// <summary>
        /// 翻译内容
        /// category-name:{ lang:text }
        /// </summary>
        public static Dictionary<string, Dictionary<string, string>> Dicts
        {
            get
            {
                var key = "LanguageDicts";
                // The lock object is an interned string, so every thread in the process locks the
                // same instance and only one rebuilds the dictionary at a time.
                lock (string.Intern(key + "x!"))
                {

                    var data = HttpRuntime.Cache["LanguageDicts"] as Dictionary<string, Dictionary<string, string>>;
                    // A missing or empty dictionary triggers a rebuild, which is how
                    // ClearDictsCache forces a reload.
                    if (data == null || data.Count == 0)
                    {
                        SettingHelper.WriteLog("重新读取翻译信息item");
                        data = new Dictionary<string, Dictionary<string, string>>();
                        var db = DB.GetDB();
                        // Include loads each word's SysLanguageWordItems in the same query instead
                        // of one extra query per word.
                        var items = db.SysLanguageWords.Include("SysLanguageWordItems").ToList();
                        foreach (var item in items)
                        {
                            // Example: Category KEY and Name COLOR give the key KEY-COLOR, the
                            // form that GetString callers pass.
                            var itemKey = string.Format("{0}-{1}", item.Category, item.Name);
                            // When two words share a category and name, only the first one read
                            // keeps its translations and later ones are skipped.
                            if (!data.ContainsKey(itemKey))
                            {

                                var content = new Dictionary<string, string>();
                                foreach (var wordItem in item.SysLanguageWordItems)
                                {
                                    // Inner keys are language names, so two items for the same
                                    // language on one word make Add throw.
                                    content.Add(wordItem.SysLanguage.Name, wordItem.Content);
                                }
                                data.Add(itemKey, content);
                            }

                        }

                        HttpRuntime.Cache["LanguageDicts"] = data;
                    }
                    return data;
                }
            }
            set
            {
                HttpRuntime.Cache["LanguageDicts"] = value;
            }
        }

        /// <summary>
        /// 清空翻译内容缓存
        /// </summary>
        public static void ClearDictsCache()
        {
            // The next Dicts read sees the empty dictionary and rebuilds it from the database.
            Dicts = new Dictionary<string, Dictionary<string, string>>();
        }
        #endregion


        /// <summary>
        /// 取字符串
        /// </summary>
        /// <param name="lang"></param>
        /// <param name="key"></param>
        /// <param name="defaultValue"></param>
        /// <returns></returns>
        public static string GetString(string lang, string key, string defaultValue="")
        {
            // An empty lang is replaced by the language resolved for the current request.
            if (string.IsNullOrEmpty(lang))
                lang = GetUserLang();

            if (string.IsNullOrEmpty(lang)) return defaultValue;

            var text = defaultValue;

            // A key missing from Dicts, or a key with no text for this language, leaves
            // defaultValue as the result; each Dicts access goes through the cached getter and its
            // lock.
            if (Dicts.ContainsKey(key))
                if (Dicts[key].ContainsKey(lang))
                    text = Dicts[key][lang];

            return text;
        }
        public static string GetUserLang()
        {
            var lang = "";
            // With no HTTP context, as on a background thread, all request sources are skipped and
            // the space default is used.
            if (HttpContext.Current != null)
            {
                if (HttpContext.Current.Request != null)
                {
                    //先取从URL传递过来的参数
                    if (HttpContext.Current.Request["Lang"] != null)
                        lang = HttpContext.Current.Request["Lang"];
                    else
                    {
                        //取Cookies
                        if (HttpContext.Current.Request.Cookies["Lang"] != null)
                            lang = HttpContext.Current.Request.Cookies["Lang"].Value.ToString();
                        else if (HttpContext.Current.Request.UserLanguages != null && HttpContext.Current.Request.UserLanguages.Length > 0)
                        {
                            // The first entry is the browser's most preferred language.
                            var clientLang = HttpContext.Current.Request.UserLanguages[0]; //取最先检测到的语言
                            // The browser language is used only if its lower-cased form equals a
                            // known SysLanguage Name, e.g. zh-CN matches a language named zh-cn;
                            // otherwise the space default applies.
                            if (SysLanguageList != null && SysLanguageList.FirstOrDefault(o => o.Name == clientLang.ToLower()) != null)
                                lang = clientLang;
                        }
                    }
                }
            }
            // An empty Lang query value also lands here, because it was assigned as an empty
            // string.
            if (lang == "")
            {
                // Falls back to the current space's Lang, then to en when the space has none.
                var defaultLang = SysSpaceHelper.GetCurrentLang();
                if (string.IsNullOrEmpty(defaultLang)) defaultLang = "en";
                lang = defaultLang;
            }

            // The result is always lower-cased, whichever source supplied it.
            return lang.ToLower();
        }

        /// <summary>
        /// 设置用户语言Cookie信息
        /// </summary>
        /// <param name="lang"></param>
        public static void SetUserCookieLang(string lang)
        {
            // Sets the Lang cookie that GetUserLang reads on later requests; it lasts one year and
            // HttpOnly keeps it from client script.
            HttpContext.Current.Response.Cookies["Lang"].Value = lang;
            HttpContext.Current.Response.Cookies["Lang"].HttpOnly = true;
            HttpContext.Current.Response.Cookies["Lang"].Expires = System.DateTime.Now.AddYears(1);
        }

        /// <summary>
        /// 设置用户语言Session信息
        /// </summary>
        /// <param name="lang"></param>
        public static void SetUserSessionLang(string lang)
        {
            // Requires a current request with session state enabled, otherwise HttpContext.Current
            // or Session is null.
            HttpContext.Current.Session["Lang"] = lang;
        }

        /// <summary>
        /// Unlike GetUserLang, this ignores the Lang request value, does not check the browser
        /// language against known languages, does not lower-case, and returns an empty string when
        /// nothing is found.
        /// </summary>
        public static string GetUserLangCookie()
        {
            var lang = "";
            if (HttpContext.Current != null)
            {
                if (HttpContext.Current.Request != null)
                {
                    //取Cookies
                    if (HttpContext.Current.Request.Cookies["Lang"] != null)
                        lang = HttpContext.Current.Request.Cookies["Lang"].Value.ToString();
                    else if (HttpContext.Current.Request.UserLanguages!=null && HttpContext.Current.Request.UserLanguages.Length > 0)
                    {
                        lang = HttpContext.Current.Request.UserLanguages[0];
                    }
                }
            }

            return lang;
        }

        /// <summary>
        /// 使用用户的语言
        /// </summary>
        /// <param name="key">KEY-COLOR</param>
        /// <param name="defaultValue">红色/RED</param>
        /// <returns></returns>
        public static string GetString(string key, string defaultValue="")
        {
            // Because GetUserLang fills in a language, the lang passed on is non-empty and the
            // other overload skips its own fallback.
            var lang = GetUserLang().ToLower();
            return GetString(lang, key, defaultValue);
        }

        

    }
}
