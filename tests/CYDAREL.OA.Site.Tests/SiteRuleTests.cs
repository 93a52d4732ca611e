/*
 * Checks rejection paths of the Web and Site actions: each test sends input that must be refused,
 * asserts the rendered message and, where a record could have been stored, that it is not listed.
 */
using CYDAREL.OA.Sys.Tests;
using Xunit;

namespace CYDAREL.OA.Site.Tests
{
    /// <summary>The rules and error paths the site jobs rest on.</summary>
    public class SiteRuleTests : SiteTestBase
    {
        [Fact]
        public void A_news_category_id_must_have_two_or_four_characters()
        {
            // A three-character id and a missing id both get 错误的数据.
            Assert.Contains("错误的数据", Get("Web", "NewsList", "011", None));
            Assert.Contains("错误的数据", Get("Web", "NewsList", None, None));
        }

        [Fact]
        public void A_search_needs_words()
        {
            Assert.Contains("请输入查询内容", Get("Web", "NewsSearch", None, None, None));
        }

        [Fact]
        public void A_news_image_must_be_a_jpg()
        {
            var cat = Category();
            // A png file as ImageData is refused, and no article with its title is listed.
            Assert.Contains("只能上传jpg格式图片", Post("Site", "NewsAddAction", SysSite.Multipart("CategoryId=" + cat + "01", "Title=x" + Tag, "ImageData@x.png=png"), None, None));
            Assert.DoesNotContain("x" + Tag, Get("Site", "NewsList", None, cat, None, None, None));
            DeleteCategory(cat);
        }

        [Fact]
        public void A_guestbook_message_needs_its_required_fields()
        {
            var page = Post("Web", "GuestbookAddAction", "Title=&GuestName=e" + Tag + "&Content=c");
            Assert.Contains("必须填写标题信息", page);
            Assert.DoesNotContain("e" + Tag, Get("Web", "Guestbook", None));
        }
    }
}
