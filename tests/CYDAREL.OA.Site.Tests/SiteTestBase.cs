using System;
using System.Linq;
using System.Text.RegularExpressions;
using CYDAREL.OA.Sys.Tests;
using Xunit;

namespace CYDAREL.OA.Site.Tests
{
    /// <summary>Site, Web and Main actions run in the hosted web/ (SysSite), as the signed-in administrator.</summary>
    public abstract class SiteTestBase
    {
        protected static readonly string Tag = "s" + DateTime.Now.Ticks % 100000000;
        protected static readonly object None = null;

        protected static string Get(string controller, string action, params object[] args) { return SysSite.Host.Run(controller, action, "", null, args); }
        protected static string Post(string controller, string action, string form, params object[] args) { return SysSite.Host.Run(controller, action, "", form, args); }
        protected static string Query(string controller, string action, string query, params object[] args) { return SysSite.Host.Run(controller, action, query, null, args); }

        /// <summary>The id in the first "/{path}/{id}" link after the text.</summary>
        protected static long IdAfter(string html, string text, string path)
        {
            var m = Regex.Match(html, Regex.Escape(text) + ".*?/" + path + "/(-?\\d+)", RegexOptions.Singleline);
            Assert.True(m.Success, text + " not listed with " + path);
            return long.Parse(m.Groups[1].Value);
        }

            static int categories;

        /// <summary>Adds a two-character news category (named "c" + Tag + code) and its code.</summary>
        protected static string Category()
        {
            var n = (int)(System.DateTime.Now.Ticks / 10 % 676) + categories++;
            var cat = "" + (char)('A' + n / 26 % 26) + (char)('A' + n % 26);
            Assert.Contains("保存成功", Post("Site", "NewsCategorySaveAction", "CategoryId=" + cat + "&Name=c" + Tag + cat + "&SortNo=1", None));
            return cat;
        }

        /// <summary>Adds the subcategory cat + "01" (named "c" + Tag + cat + "01").</summary>
        protected static void SubCategory(string cat)
        {
            Assert.Contains("保存成功", Post("Site", "NewsCategorySaveAction", "CategoryId=" + cat + "01&Name=c" + Tag + cat + "01&SortNo=1", None));
        }

        protected static void DeleteCategory(string cat)
        {
            var id = IdAfter(Get("Site", "NewsCategoryList", None, None), "c" + Tag + cat, "Site/NewsCategoryList");
            Assert.Contains("删除成功", Get("Site", "NewsCategoryDelete", (long?)id));
        }

        /// <summary>Adds an on-top news article with a jpg image and an attachment "f" + Tag + ".txt"; returns its id.</summary>
        protected static long AddNews(string category, string title)
        {
            Assert.Contains("保存成功", Post("Site", "NewsAddAction", SysSite.Multipart("CategoryId=" + category, "Title=" + title, "Author=a",
                "PubTime=" + System.DateTime.Now, "OnTop=true", "Description=body" + Tag, "ImageData@x.jpg=jpg", "File1@f" + Tag + ".txt=hello"), None, None));
            return IdAfter(Get("Site", "NewsList", None, category, title, None, None), title, "Site/NewsEdit");
        }

        /// <summary>Adds an on-top poll with the items red (0) and blue (3); returns its id.</summary>
        protected static long AddPoll(string title)
        {
            Assert.Contains("保存成功", Post("Site", "VoteSaveAction", "Title=" + title + "&OnTop=true&DtlId=-1,-2&Title-1=red&Count-1=0&Title-2=blue&Count-2=3", (long?)0));
            return IdAfter(Get("Site", "VoteList", None, None), title, "Site/VoteEdit");
        }
    }
}
