/*
 * Clears cached data after an action runs by going through CacheNameList and emptying each name in
 * both GWCache.Items and HttpRuntime.Cache. Setting CacheName replaces the list with that single
 * name.
 */
using System.Web;
using System.Web.Mvc;

namespace CYDAREL.OA.Library.Filter
{
    public class ClearCacheFilter : ActionFilterAttribute
    {
        /// <summary>
        /// 要清空的缓存 单个
        /// </summary>
        public string CacheName { get { return CacheNameList[0]; } set { CacheNameList = new string[] { value }; } }
        /// <summary>
        /// 要清空的缓存 列表
        /// </summary>
        public string[] CacheNameList
        {
            get;
            set;
        }

        public override void OnActionExecuted(ActionExecutedContext filterContext)
        {
            foreach (var cache in CacheNameList)
            {
                if(!string.IsNullOrEmpty(cache))
                    GWCache.Items[cache] = null;
                System.Web.HttpRuntime.Cache.Remove(cache);
            }
        }
    }
}
