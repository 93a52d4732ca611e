/*
 * Exercises the site-content, guestbook, system-setting and error-log business objects reached
 * through BLLFactory.BF against the shared database, then reads rows back through
 * BLLFactory.BF.Context to confirm what was stored. Each test makes its own rows with
 * TestData.Unique names so that runs do not collide.
 */
using System;
using System.Linq;
using CYDAREL.OA.Models;
using Xunit;

namespace CYDAREL.OA.BLL.Tests
{
    public class SiteSettingTests
    {
        [Fact]
        public void Site_content_keyword_is_unique_per_space_and_site_pages_are_not_deleted()
        {
            var keyword = TestData.Unique("site_");
            // A tick count gives a space id that no earlier run has used, and space + 1 below is a
            // second, equally fresh space.
            var space = DateTime.Now.Ticks;
            var page = new SiteContent { Keyword = keyword, Title = "t", SpaceId = space };
            Assert.True(BLLFactory.BF.SiteContentBLL.Add(page).Successful);
            // The keyword is unique only within a space: a second row in the same space is
            // refused, while the row in the next space is accepted.
            Assert.False(BLLFactory.BF.SiteContentBLL.Add(new SiteContent { Keyword = keyword, SpaceId = space }).Successful);
            var other = new SiteContent { Keyword = keyword, SpaceId = space + 1 };
            Assert.True(BLLFactory.BF.SiteContentBLL.Add(other).Successful);

            // The first row's delete is refused with this exact message. The second row saves and
            // deletes once it has a new keyword, and the final count of one shows that the first
            // row survived.
            Assert.Equal("不能删除系统定义的内容", BLLFactory.BF.SiteContentBLL.Delete(page.Id).Message);
            other.Keyword = TestData.Unique("page");
            Assert.True(BLLFactory.BF.SiteContentBLL.Save(other).Successful);
            Assert.True(BLLFactory.BF.SiteContentBLL.Delete(other.Id).Successful);
            Assert.Equal(1, BLLFactory.BF.Context.SiteContents.Count(o => o.Keyword == keyword));
        }

        [Fact]
        public void Guestbook_add_numbers_the_posts_of_the_day()
        {
            var first = new SiteGuestbook { Title = "t", GuestName = TestData.Unique("g"), Status = true };
            var second = new SiteGuestbook { Title = "t", GuestName = TestData.Unique("g") };
            Assert.True(BLLFactory.BF.SiteGuestbookBLL.Add(first).Successful);
            BLLFactory.BF.SiteGuestbookBLL.Add(second);

            // Add replaces the Status of true set above with false. It numbers each post as the
            // eight-digit date plus a four-digit counter: if the first post ends in 0007, the
            // second must end in 0008.
            Assert.Equal(false, first.Status);
            Assert.StartsWith(DateTime.Now.ToString("yyyyMMdd"), first.Number);
            Assert.Equal(12, first.Number.Length);
            Assert.Equal(int.Parse(first.Number.Substring(8)) + 1, int.Parse(second.Number.Substring(8)));
        }

        [Fact]
        public void Settings_are_saved()
        {
            var setting = new SysSetting { Key = TestData.Unique("k"), Title = "t", Value = "1" };
            BLLFactory.BF.SysSettingBLL.Add(setting);

            Assert.True(BLLFactory.BF.SysSettingBLL.Save(new SysSetting { Id = setting.Id, Key = setting.Key, Title = "t", Value = "2" }).Successful);
            // An Id with no row behind it makes Save fail instead of inserting a row.
            Assert.False(BLLFactory.BF.SysSettingBLL.Save(new SysSetting { Id = long.MaxValue, Key = "x" }).Successful);

            Assert.Equal("2", BLLFactory.BF.SysSettingBLL.Get(setting.Id).Data.Value);
        }

        [Fact]
        public void Error_log_is_added_and_cleared()
        {
            var message = TestData.Unique("error");
            // A user id of 0 is stored as a null UserId, and the last argument becomes the
            // StackTrace.
            Assert.True(BLLFactory.BF.SysErrorLogBLL.Add(0, message, "source", "form", "query", "target", "stack").Successful);
            var log = BLLFactory.BF.Context.SysErrorLogs.Single(o => o.Message == message);
            Assert.Null(log.UserId);
            Assert.Equal("stack", log.StackTrace);

            Assert.True(BLLFactory.BF.SysErrorLogBLL.ClearErrorLog().Successful);
            Assert.Equal(0, BLLFactory.BF.Context.SysErrorLogs.Count(o => o.Message == message));
        }
    }
}
