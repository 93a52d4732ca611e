/*
 * Serves news categories from CacheHelper.NewsCategoryList and news items from the data context
 * behind BLLFactory.BF. Category ids are hierarchical text: a two-character top-level id is the
 * prefix of its children's four-character ids. The category queries select children by that
 * prefix. Missing categories and missing news items come back as placeholder objects rather than
 * null.
 */
using System.Collections.Generic;
using System.Linq;
using System.Web;
using CYDAREL.OA.Models;
using CYDAREL.OA.BLL;

namespace CYDAREL.OA.Library.Helpers
{
    /// <summary>
    /// 新闻帮助类
    /// </summary>
    public class SiteNewsHelper
    {
        /// <summary>
        /// 取得新闻类别列表
        /// </summary>
        public static List<SiteNewsCategory> GetNewsCategoryList(string cId, long spaceId = 0)
        {
            List<SiteNewsCategory> Records = CacheHelper.NewsCategoryList.OrderBy(o => o.SortNo).ToList();
            if (spaceId>0)
                Records = Records.Where(o => o.SpaceId == spaceId).ToList();

            if (!string.IsNullOrEmpty(cId))
                Records = Records.Where(o => o.CategoryId.Substring(0, 2) == cId && o.CategoryId.Length >= 4).OrderBy(o => o.SortNo).ToList();

            return Records;
        }

        /// <summary>
        /// 取得新闻类别名称
        /// </summary>
        public static string GetNewsCategoryName(string cId, long? spaceId = null)
        {
            var category = GetNewsCategory(cId, spaceId);
            // GetNewsCategory never returns null, so a miss shows up as an empty category with Id
            // 0. That case gets the default name "默认分类".
            if (category == null || category.Id == 0)
                return "默认分类";
            return category.Name;
        }
        /// <summary>
        /// 取得新闻类别实体
        /// </summary>
        public static SiteNewsCategory GetNewsCategory(string cId, long? spaceId = null)
        {
            var category = CacheHelper.NewsCategoryList.FirstOrDefault(o => o.CategoryId == cId && (spaceId == null || o.SpaceId == spaceId));
            if (category == null)
                category = new SiteNewsCategory();
            return category;
        }
        /// <summary>
        /// 取得前N条新闻
        /// </summary>
        public static List<SiteNew> GetNewsListByCategoryId(string cId, int top, long? spaceId = null)
        {
            List<SiteNew> Records = new List<SiteNew>();
            var context = BLLFactory.BF.Context;
            // Pinned items come first, then the newest by publish time, up to top rows.
            Records = context.SiteNews.Where(o => o.CategoryId == cId && (spaceId==null || o.SpaceId == spaceId)).OrderByDescending(o => o.OnTop).ThenByDescending(o => o.PubTime).Take(top).ToList();
            return Records;
        }

        /// <summary>
        /// 取得多分类最新新闻
        /// </summary>
        public static List<SiteNew> GetMultiCategoryNews(string parentId, int top, long? spaceId = null)
        {
            List<SiteNew> Records = new List<SiteNew>();
            var context = BLLFactory.BF.Context;
            List<SiteNewsCategory> cList = CacheHelper.NewsCategoryList.Where(o => o.CategoryId.Length == 4 && o.CategoryId.Substring(0, 2) == parentId && (spaceId == null || o.SpaceId == spaceId)).ToList();
            foreach (var item in cList)
            {
                // Results are appended one category at a time. Up to top items per child category
                // come back, grouped by category and not sorted across categories.
                string cId = item.CategoryId;
                Records.AddRange(context.SiteNews.Where(o => o.CategoryId == cId).OrderByDescending(o => o.PubTime).Take(top).ToList());
            }
            return Records;
        }

        /// <summary>
        /// 取得新闻详情
        /// </summary>
        public static SiteNew GetNewsById(long? id, int readcount=0)
        {
            var context = BLLFactory.BF.Context;
            var model = context.SiteNews.FirstOrDefault(o => o.Id == id);
            if (model == null)
                model = new SiteNew() { Title = "没有查询到相关数据" };
           
            // A positive readcount is added to the stored count and saved at once, with a null
            // count taken as 0. The default of 0 only reads.
            if (readcount > 0)
            {
                model.ReadCount = (model.ReadCount ?? 0) + readcount;
                context.SaveChanges();
            }
            
            return model;
        }
    }
}
