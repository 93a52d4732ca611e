/*
 * Looks up site content entries in CacheHelper.SiteContentList, by id or by keyword, optionally
 * limited to one space. It returns their HTML, their title or their child entries. Keyword lookups
 * all go through GetSiteContent, which takes the first match, and the wrappers turn a miss into an
 * empty string or an empty list.
 */
using System.Collections.Generic;
using System.Linq;
using System.Web;
using CYDAREL.OA.Models;

namespace CYDAREL.OA.Library.Helpers
{
    /// <summary>
    /// 网页内容数帮助类
    /// </summary>
    public class SiteContentHelper
    {
        /// <summary>
        /// 获取网页文章内容Html
        /// </summary>
        public static string GetContent(long pId)
        {
            var siteContent = CacheHelper.SiteContentList.FirstOrDefault(o => o.Id == pId);
            if(siteContent != null)
                return siteContent.Content;
            // An id with no cached entry gives an empty string.
            return "";
        }
        /// <summary>
        /// 获取网页文章内容Html
        /// </summary>
        public static string GetContent(string pKeyword, long? spaceId = null)
        {
            var siteContent = GetSiteContent(pKeyword, spaceId);
            if (siteContent != null)
                return siteContent.Content;
            return "";
        }
        /// <summary>
        /// 获取网页文章实体
        /// </summary>
        public static SiteContent GetSiteContent(string pKeyword, long? spaceId = null)
        {
            // A null spaceId matches entries in any space. Otherwise the entry's SpaceId must be
            // equal to it.
            var siteContent = CacheHelper.SiteContentList.FirstOrDefault(o => o.Keyword == pKeyword && (spaceId == null || o.SpaceId == spaceId));
            if (siteContent != null)
                return siteContent;
            return null;
        }
        /// <summary>
        /// 获取栏目标题
        /// </summary>
        public static string GetTitle(string pKeyword, long? spaceId = null)
        {
            var siteContent = GetSiteContent(pKeyword, spaceId);
            if (siteContent != null)
                return siteContent.Title;
            return "";
        }
        /// <summary>
        /// 获取左侧栏目列表
        /// </summary>
        public static List<SiteContent> GetChildSiteContent(string pKeyword, long? spaceId = null)
        {
            var siteContent = GetSiteContent(pKeyword, spaceId);
            if (siteContent != null)
            {
                // Children are the entries whose LeftContentId points at the found entry's Id,
                // returned in cache order. A keyword miss gives an empty list, not null.
                List<SiteContent> Records = CacheHelper.SiteContentList.Where(o => o.LeftContentId == siteContent.Id).ToList();
                return Records;
            }
            else
                return new List<SiteContent>();
        }



    }
}
