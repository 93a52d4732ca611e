/*
 * Drives the public Web pages against data set up through the admin Site and Sys actions, checking
 * the links, counts and text a visitor sees. Each test adds its own category, article, poll, page
 * or guestbook entry named with Tag and deletes it again; some cleanup calls ignore the page they
 * get back. The common query test changes the stored conditions and order for SiteGuestbook, which
 * the admin guestbook list applies, and clears them before it ends.
 */
using System.Text.RegularExpressions;
using Xunit;

namespace CYDAREL.OA.Site.Tests
{
    /// <summary>One test per public-site job (33-36) and the common query (40).</summary>
    public class WebJobTests : SiteTestBase
    {
        [Fact]
        public void Home_lists_categories_news_and_polls_and_content_pages_show()
        {
            var cat = Category();
            SubCategory(cat);
            var news = AddNews(cat + "01", "h" + Tag);
            var poll = AddPoll("p" + Tag);
            Assert.Contains("添加成功", Post("Site", "SiteContentAddAction", "Keyword=h" + Tag + "&Title=H" + Tag + "&Content=about" + Tag));
            var home = Get("Web", "Index");
            // The home page links each top category to /Web/NewsList/{code} with its name, here c
            // + Tag + code.
            Assert.Contains("/Web/NewsList/" + cat + "\">c" + Tag + cat, home);
            Assert.Contains("/Web/News/" + news + "\">h" + Tag, home);
            Assert.Contains("/Web/VoteAction/" + poll, home);
            Assert.Contains("about" + Tag, Get("Web", "Content", "H" + Tag));
            Assert.Contains("删除成功", Get("Site", "SiteContentDelete", IdAfter(Get("Site", "SiteContentList", None), "H" + Tag, "Site/SiteContentEdit")));
            Get("Site", "VoteDelete", (long?)poll);
            Get("Site", "NewsDelete", (long?)news);
            DeleteCategory(cat + "01");
            DeleteCategory(cat);
        }

        [Fact]
        public void News_is_listed_searched_read_printed_and_its_attachment_downloaded()
        {
            // The article's category is "01" followed by the new two-letter code, and it is listed
            // both by NewsList for the full code and by NewsList for "01".
            var cat = "01" + Category();
            var id = AddNews(cat, "r" + Tag);
            Assert.Contains("r" + Tag, Get("Web", "NewsList", cat, None));
            Assert.Contains("r" + Tag, Get("Web", "NewsList", "01", None));
            Assert.Contains("r" + Tag, Get("Web", "NewsSearch", "body" + Tag, None, None));
            Assert.Contains("r" + Tag, Get("Web", "NewsImageList", None));
            // Each read of Web/News raises the count, so the first read of a new article shows 1
            // and the second 2.
            Assert.Contains("阅读: 1", Get("Web", "News", (long?)id));
            var page = Get("Web", "News", (long?)id);
            Assert.Contains("阅读: 2", page);
            Assert.Contains("window.print()", Get("Web", "NewsPrint", (long?)id));
            // The attachment id is read from the download link on the article page.
            var file = long.Parse(Regex.Match(page, "/Web/NewsFile/(\\d+)\">f" + Tag).Groups[1].Value);
            Assert.Equal("hello", Get("Web", "NewsFile", (long?)file));
            Get("Site", "NewsDelete", (long?)id);
            // Deleting the article takes its attachment with it, and the download then reports
            // 该文件不存在.
            Assert.Contains("该文件不存在", Get("Web", "NewsFile", (long?)file));
            // Only the two-letter code made by Category is deleted here.
            DeleteCategory(cat.Substring(2));
        }

        [Fact]
        public void Visitors_post_to_the_guestbook()
        {
            Assert.Contains("GuestbookAddAction", Get("Web", "GuestbookAdd"));
            Assert.Contains("添加成功", Post("Web", "GuestbookAddAction", "Title=b" + Tag + "&GuestName=n&Content=c"));
            Assert.Contains("b" + Tag, Get("Web", "Guestbook", None));
            Get("Site", "SiteGuestbookDelete", IdAfter(Get("Site", "SiteGuestbookList", None, None), "b" + Tag, "Site/SiteGuestbookEdit"));
        }

        [Fact]
        public void Visitors_vote_once_and_see_the_results()
        {
            var id = AddPoll("q" + Tag);
            var blue = long.Parse(Regex.Match(Get("Web", "VoteView", (long?)id), "value=\"(\\d+)\" />blue").Groups[1].Value);
            // Blue starts at 3 from AddPoll and red at 0, so one vote gives blue 4 of 4 votes,
            // 100%.
            Assert.Contains("投票成功", Get("Web", "VoteAction", (long?)id, (long?)blue));
            Assert.Contains("blue</label></td><td>4 票</td><td>100%", Get("Web", "VoteView", (long?)id));
            // the same browser again
            Assert.Contains("您已经投过票了", Get("Web", "VoteAction", (long?)id, (long?)blue));
            // The refused second vote leaves the count at 4.
            Assert.Contains("4 票", Get("Web", "VoteView", (long?)id));
            Get("Site", "VoteDelete", (long?)id);
        }

        [Fact]
        public void Common_query_filters_and_orders_a_list_page()
        {
            // Registering SiteGuestbook with a Title column, described as Title + Tag, makes that
            // column available to the Main query pages.
            Assert.Contains("添加成功", Post("Sys", "SysTableAddAction", "TableName=SiteGuestbook&TableDescription=q" + Tag));
            var table = IdAfter(Get("Sys", "SysTableList", None), "q" + Tag, "Sys/SysTableColumnList");
            Assert.Contains("添加成功", Post("Sys", "SysTableColumnAddAction", "TableId=" + table + "&ColumnName=Title&ColumnDescription=Title" + Tag + "&ColumnType=string"));
            Post("Site", "SiteGuestbookAddAction", "Title=" + Tag + "a&GuestName=n&Content=c");
            Post("Site", "SiteGuestbookAddAction", "Title=" + Tag + "b&GuestName=n&Content=c");
            const string q = "TableName=SiteGuestbook";
            Assert.Contains("Title" + Tag, Query("Main", "CommonQuery", q, "SiteGuestbook"));
            Assert.Contains("<option value=\"like\">", Query("Main", "AddQuery", q + "&ColumnName=Title", "SiteGuestbook", "Title"));
            Assert.Contains("Title" + Tag + " like " + Tag + "a", Query("Main", "AddCondition", q, "SiteGuestbook", "Title", "like", Tag + "a", Tag + "a"));
            // With the condition Title like Tag + "a" in place, the admin guestbook list shows
            // only the a entry.
            var list = Get("Site", "SiteGuestbookList", None, None);
            Assert.Contains(Tag + "a", list);
            Assert.DoesNotContain(Tag + "b", list);
            // Index 0 removes the only condition; the next one, like Tag, matches both entries.
            Assert.DoesNotContain("Title" + Tag + " like", Query("Main", "DeleteCondition", q, "SiteGuestbook", 0));
            Query("Main", "AddCondition", q, "SiteGuestbook", "Title", "like", Tag, Tag);
            Assert.Contains("Title" + Tag + " 降序", Query("Main", "AddOrder", q, "SiteGuestbook", "Title", "desc"));
            // Whitespace is stripped so the regex can check, across markup, that descending order
            // puts b before a.
            Assert.Matches(Tag + "b.*" + Tag + "a", Regex.Replace(Get("Site", "SiteGuestbookList", None, None), "\\s", ""));
            Assert.DoesNotContain("降序", Query("Main", "DeleteOrder", q, "SiteGuestbook", 0));
            Query("Main", "AddOrder", q, "SiteGuestbook", "Title", "asc");
            // Order and conditions are cleared so the list used for cleanup is unfiltered.
            Assert.DoesNotContain("升序", Query("Main", "ClearOrder", q, "SiteGuestbook"));
            Assert.DoesNotContain(" like ", Query("Main", "ClearCondition", q, "SiteGuestbook"));
            list = Get("Site", "SiteGuestbookList", None, None);
            foreach (var s in new[] { "a", "b" })
                Get("Site", "SiteGuestbookDelete", IdAfter(list, Tag + s, "Site/SiteGuestbookEdit"));
            // The column is deleted before its table.
            Get("Sys", "SysTableColumnDelete", IdAfter(Get("Sys", "SysTableColumnList", (long?)table, None), "Title" + Tag, "Sys/SysTableColumnEdit"));
            Get("Sys", "SysTableDelete", table);
        }
    }
}
