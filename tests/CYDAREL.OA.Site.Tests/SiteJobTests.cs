/*
 * Drives the admin Site controller, and the public Web pages that show its data, through
 * SiteTestBase's Get and Post, which return the rendered page. Each test adds records named with
 * Tag, finds their generated ids by scraping list pages with IdAfter, edits and views them, and
 * deletes them again. Each step checks the message its action renders, such as 添加成功 (added), 编辑成功
 * (edited), 保存成功 (saved) or 删除成功 (deleted). The poll test also steps outside the administrator's
 * session: it puts the poll id in the site domain's data and runs DeleteAsUserOfNoDepartment
 * there.
 */
using System.IO;
using System.Web.Mvc;
using CYDAREL.OA.Sys.Tests;
using Xunit;

namespace CYDAREL.OA.Site.Tests
{
    /// <summary>One test per Site job (27-32): the admin actions, the database and the views they render.</summary>
    public class SiteJobTests : SiteTestBase
    {
        [Fact]
        public void Single_pages_are_kept_and_their_content_set_by_keyword()
        {
            Assert.Contains("SiteContentAddAction", Get("Site", "SiteContentAdd"));
            Assert.Contains("添加成功", Post("Site", "SiteContentAddAction", "Keyword=k" + Tag + "&Title=T" + Tag + "&Content=c"));
            // Edit, view and delete use the numeric id from the list, while ContentSetting and
            // Web/Content find the page by its keyword k + Tag.
            var id = IdAfter(Get("Site", "SiteContentList", None), "T" + Tag, "Site/SiteContentEdit");
            Assert.Contains("value=\"T" + Tag + "\"", Get("Site", "SiteContentEdit", id));
            Assert.Contains("编辑成功", Post("Site", "SiteContentEditAction", "Title=U" + Tag, id));
            Assert.Contains("U" + Tag, Get("Site", "SiteContentView", id));
            Assert.Contains("ContentSettingSaveAction/k" + Tag, Get("Site", "ContentSetting", "k" + Tag));
            Assert.Contains("保存成功", Get("Site", "ContentSettingSaveAction", "k" + Tag, "set" + Tag));
            Assert.Contains("set" + Tag, Get("Web", "Content", "k" + Tag));
            Assert.Contains("删除成功", Get("Site", "SiteContentDelete", id));
            // Once the page is deleted the keyword no longer resolves, and ContentSetting shows
            // 错误的数据 (wrong data).
            Assert.Contains("错误的数据", Get("Site", "ContentSetting", "k" + Tag));
        }

        [Fact]
        public void Guestbook_messages_are_moderated_and_replied()
        {
            Assert.Contains("SiteGuestbookAddAction", Get("Site", "SiteGuestbookAdd"));
            Assert.Contains("添加成功", Post("Site", "SiteGuestbookAddAction", "Title=g" + Tag + "&GuestName=n&Content=c"));
            // The last argument filters the list by status: the new message appears under "0", and
            // after the edit sets Status=true it moves to "1".
            var id = IdAfter(Get("Site", "SiteGuestbookList", None, "0"), "g" + Tag, "Site/SiteGuestbookEdit");
            Assert.Contains("value=\"g" + Tag + "\"", Get("Site", "SiteGuestbookEdit", id));
            Assert.Contains("编辑成功", Post("Site", "SiteGuestbookEditAction", "ReplyUser=admin&ReplyContent=r" + Tag + "&Status=true", id));
            Assert.Contains("r" + Tag, Get("Site", "SiteGuestbookView", id));
            Assert.Contains("g" + Tag, Get("Site", "SiteGuestbookList", None, "1"));
            Assert.DoesNotContain("g" + Tag, Get("Site", "SiteGuestbookList", None, "0"));
            Assert.Contains("回复: r" + Tag, Get("Web", "Guestbook", None));
            Assert.Contains("删除成功", Get("Site", "SiteGuestbookDelete", id));
        }

        [Fact]
        public void Site_menu_items_nest_and_show_on_the_site()
        {
            Assert.Contains("SiteMenuAddAction", Get("Site", "SiteMenuAdd", None));
            // An empty ParentId makes a top-level item; its id is then passed to SiteMenuAdd and
            // SiteMenuList to preselect it as parent and to list its child.
            Assert.Contains("添加成功", Post("Site", "SiteMenuAddAction", "ParentId=&MenuKey=m" + Tag + "&Title=m" + Tag + "&Url=/Web/Index&SortNo=1"));
            var parent = IdAfter(Get("Site", "SiteMenuList", None), "m" + Tag, "Site/SiteMenuEdit");
            Assert.Contains("value=\"" + parent + "\"", Get("Site", "SiteMenuAdd", (long?)parent));
            Assert.Contains("添加成功", Post("Site", "SiteMenuAddAction", "ParentId=" + parent + "&MenuKey=c" + Tag + "&Title=c" + Tag));
            var child = IdAfter(Get("Site", "SiteMenuList", (long?)parent), "c" + Tag, "Site/SiteMenuEdit");
            Assert.Contains("value=\"m" + Tag + "\"", Get("Site", "SiteMenuEdit", parent));
            Assert.Contains("编辑成功", Post("Site", "SiteMenuEditAction", "MenuKey=m" + Tag + "&Title=n" + Tag, parent));
            Assert.Contains("n" + Tag, Get("Site", "SiteMenuView", child));
            // The parent's new name shows in the child's view and as link text on the public home
            // page.
            Assert.Contains(">n" + Tag + "</a>", Get("Web", "Index"));
            Assert.Contains("删除成功", Get("Site", "SiteMenuDelete", child));
            Assert.Contains("删除成功", Get("Site", "SiteMenuDelete", parent));
            Assert.DoesNotContain("n" + Tag, Get("Site", "SiteMenuList", None));
        }

        [Fact]
        public void News_is_written_with_image_and_attachments_and_deleted()
        {
            var cat = Category();
            SubCategory(cat);
            Assert.Contains("value=\"" + cat + "01\" selected", Get("Site", "NewsAdd", cat + "01"));
            var id = AddNews(cat + "01", "n" + Tag);
            // Given an article id, NewsAddAction saves onto that article, here changing its title
            // to o + Tag; the next call's .aspx attachment is refused with 不能上传该类型的附件.
            Assert.Contains("保存成功", Post("Site", "NewsAddAction", SysSite.Multipart("Title=o" + Tag), (long?)id, None));
            Assert.Contains("不能上传该类型的附件", Post("Site", "NewsAddAction", SysSite.Multipart("File1@x" + Tag + ".aspx=<%= 1 %>"), (long?)id, None));
            var edit = Get("Site", "NewsEdit", (long?)id);
            Assert.Contains("value=\"o" + Tag + "\"", edit);
            // The jpg image added by AddNews is stored under /Uploads/News/images with a numeric
            // file name.
            Assert.Matches("/Uploads/News/images/\\d+\\.jpg", edit);
            var file = IdAfter(edit, "f" + Tag + ".txt", "Site/NewsAttachmentDelete");
            Assert.Contains("删除附件成功", Get("Site", "NewsAttachmentDelete", (long?)file));
            Assert.Contains("删除图片成功", Get("Site", "NewsImageDelete", (long?)id));
            edit = Get("Site", "NewsEdit", (long?)id);
            Assert.DoesNotContain("f" + Tag, edit);
            Assert.DoesNotContain("NewsImageDelete", edit);
            Assert.Contains("删除成功", Get("Site", "NewsDelete", (long?)id));
            // The list filtered by the top category code no longer shows the deleted article; the
            // subcategory is then removed before its parent.
            Assert.DoesNotContain("o" + Tag, Get("Site", "NewsList", None, cat, None, None, None));
            DeleteCategory(cat + "01");
            DeleteCategory(cat);
        }

        [Fact]
        public void News_categories_are_kept()
        {
            var cat = Category();
            var id = IdAfter(Get("Site", "NewsCategoryList", None, None), "c" + Tag + cat, "Site/NewsCategoryList");
            // Given an id, NewsCategoryList also shows that category's edit form, and saving with
            // the id renames it.
            Assert.Contains("value=\"c" + Tag + cat + "\"", Get("Site", "NewsCategoryList", (long?)id, None));
            Assert.Contains("保存成功", Post("Site", "NewsCategorySaveAction", "Name=d" + Tag + cat, (long?)id));
            Assert.Contains("d" + Tag + cat, Get("Site", "NewsCategoryList", None, None));
            Assert.Contains("删除成功", Get("Site", "NewsCategoryDelete", (long?)id));
            Assert.DoesNotContain("d" + Tag + cat, Get("Site", "NewsCategoryList", None, None));
        }

        [Fact]
        public void Polls_are_kept_with_their_items()
        {
            Assert.Contains("VoteSaveAction/0", Get("Site", "VoteAdd"));
            var id = AddPoll("v" + Tag);
            var edit = Get("Site", "VoteEdit", (long?)id);
            Assert.Contains("value=\"blue\"", edit);
            var red = IdAfter(edit, "value=\"red\"", "Site/VoteItemDelete");
            // Item fields carry the item's id in their names: if red's id were 57 the form would
            // hold DtlId=57&Title57=green&Count57=1, just as AddPoll uses -1 and -2 for new items.
            Assert.Contains("保存成功", Post("Site", "VoteSaveAction", "Title=w" + Tag + "&DtlId=" + red + "&Title" + red + "=green&Count" + red + "=1", (long?)id));
            var view = Get("Site", "VoteView", (long?)id);
            Assert.Contains("w" + Tag, view);
            // Blue keeps 3 and green now has 1, so green's share is 1 / (1 + 3) = 25%.
            Assert.Contains("<td>green</td><td>1</td><td>25%</td>", view);
            Assert.Contains("删除成功", Get("Site", "VoteItemDelete", (long?)red));
            // The id crosses into the site's application domain as domain data, where the static
            // method reads it.
            SysSite.Host.Domain.SetData("vote", id);
            SysSite.InSite(typeof(SiteJobTests), nameof(DeleteAsUserOfNoDepartment));
            Assert.Contains("w" + Tag, Get("Site", "VoteList", None, None));
            Assert.DoesNotContain("green", Get("Site", "VoteView", (long?)id));
            Assert.Contains("删除成功", Get("Site", "VoteDelete", (long?)id));
            Assert.DoesNotContain("w" + Tag, Get("Site", "VoteList", None, None));
        }

        /// <summary>A user without "99.view-all-vote" and of no department deletes the poll (domain data "vote"): refused.</summary>
        static void DeleteAsUserOfNoDepartment()
        {
            // Open sets up the VoteDelete request with a new session; the session's UserId and
            // DeptId are then set to -1 before the action runs.
            var site = (CYDAREL.OA.Library.Controllers.SiteController)SysSite.Open("Site", "VoteDelete", "", TextWriter.Null, null, null, SysSite.NewSession());
            System.Web.HttpContext.Current.Session["UserId"] = -1L;
            System.Web.HttpContext.Current.Session["DeptId"] = -1L;
            // The action is called as a method so its ViewResult model, a RedirectViewData, can be
            // read for the refusal text.
            var result = (ViewResult)site.VoteDelete((long)System.AppDomain.CurrentDomain.GetData("vote"));
            Assert.Equal("数据错误，请重试！", ((CYDAREL.OA.Library.RedirectViewData)result.Model).Message);
        }
    }
}
