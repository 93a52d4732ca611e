/*
 * Holds one page of items plus the figures needed to render page links, and builds that navigation
 * as an HTML string. The GetPager overloads work out the total count, the page count and the slice
 * for the requested page. PagerString then renders links by substituting page numbers into
 * UrlFormatString, so that string needs a {0} placeholder.
 */
namespace CYDAREL.OA.Library
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;
    using System.Web;
    using System.Web.Mvc;
    using CYDAREL.OA.Library.Helpers;

    /// <summary>
    /// 分页类
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class PagerX<T>
    {
        /// <summary>
        /// List列表
        /// </summary>
        public List<T> List { get; set; }

        /// <summary>
        /// Url字符串类型
        /// </summary>
        public string UrlFormatString { get; set; }

        /// <summary>
        /// 当前页数
        /// </summary>
        public long CurrentPage { get; set; }

        /// <summary>
        /// 总页数
        /// </summary>
        public long PageCount { get; set; }

        /// <summary>
        /// 记录总数
        /// </summary>
        public long Count { get; set; }

        /// <summary>
        /// 分页插件:总记录:总页数:当前页\首页\尾页\上一页\下一页
        /// </summary>
        public string PagerString
        {
            get
            {
                var ps = new StringBuilder();
                ps.Append("<div id=\"pager\">");
                // Clamping writes back to CurrentPage, so reading PagerString can change the
                // property; the order matters, because with PageCount 0 the first step sets the
                // page to 0 and the second raises it to 1.
                if (CurrentPage > PageCount) CurrentPage = PageCount;
                if (CurrentPage < 1) CurrentPage = 1;
                // Shows up to five pages on each side of the current one.
                const long ipageoffset = 5;
                long ipagestart = CurrentPage - ipageoffset < 1 ? 1 : CurrentPage - ipageoffset;
                long ipageend = CurrentPage + ipageoffset > PageCount ? PageCount : CurrentPage + ipageoffset;
                // Near either end, the window is widened: with PageCount 20 and CurrentPage 3, the
                // range 1 to 8 becomes 1 to 10; with CurrentPage 18, the range 13 to 20 becomes 10
                // to 20.
                if (ipageend - ipagestart < 2 * ipageoffset)
                {
                    if (ipagestart == 1)
                    {
                        ipageend = 2 * ipageoffset;
                        if (ipageend > PageCount) ipageend = PageCount;
                    }
                    if (ipageend == PageCount)
                    {
                        ipagestart = ipageend - 2 * ipageoffset;
                        if (ipagestart < 1) ipagestart = 1;
                    }
                }
                // The first-page link appears only when the current page is above 5 and the window
                // ends at page 10 or later, so short page ranges omit it.
                if (CurrentPage > ipageoffset && ipageend >= 2 * ipageoffset)
                    ps.Append(string.Format("<a href=\"{0}\">首页</a> ", string.Format(UrlFormatString, 1)));
                if (CurrentPage > 1L)
                    ps.Append(string.Format("<a href=\"{0}\">前一页</a> ", string.Format(UrlFormatString, CurrentPage - 1)));
                // With a single page, start and end are equal and no numbered links are written.
                if (ipagestart != ipageend)
                {
                    for (long i = ipagestart; i <= ipageend; i++)
                    {
                        if (i == CurrentPage)
                            ps.Append(string.Format("<strong>{0}</strong> ", i));
                        else
                            ps.Append(string.Format("<a href=\"{0}\">{1}</a> ", string.Format(UrlFormatString, i), i));
                    }
                }
                if (CurrentPage < PageCount)
                    ps.Append(string.Format("<a href=\"{0}\">后一页</a> ", string.Format(UrlFormatString, CurrentPage + 1)));
                // The last-page link needs the current page more than five pages from the end,
                // plus the same window condition: for 20 pages it appears at page 3 but not at
                // page 16.
                if (CurrentPage < PageCount - ipageoffset && ipageend >= 2 * ipageoffset)
                    ps.Append(string.Format("<a href=\"{0}\">尾页</a> ", string.Format(UrlFormatString, PageCount)));
                ps.Append(string.Format("<span>[总记录:{0} 总页数:{1}]</span> ", Count, PageCount));
                ps.Append("</div>");
                return string.Format(ps.ToString());
            }
        }

        /// <summary>
        /// 获取分页列表，从查询中获取List<T>
        /// </summary>
        /// <param name="list">源数据</param>
        /// <param name="pPageSize">页宽</param>
        /// <param name="pCurrentPage">当前页码</param>
        /// <param name="pUrlFormatString">分页Url格式化后的字符串</param>
        /// <returns>分页对象</returns>
        public static PagerX<T> GetPager(IQueryable<T> list, long pPageSize, long? pCurrentPage, string pUrlFormatString = null)
        {
            if (pUrlFormatString == null)
                pUrlFormatString = WebHelper.GetPagerUrlWithParm();

            PagerX<T> pager = new PagerX<T>();
            pCurrentPage = pCurrentPage ?? 1;
            if (pCurrentPage < 1)
                pCurrentPage = 1;

            // Rounds up, so 23 rows at a page size of 10 give 2 full pages plus 1, which is 3;
            // pPageSize must not be 0, since the modulo would throw DivideByZeroException.
            pager.PageCount = (list.Count() % pPageSize) > 0 ? list.Count() / pPageSize + 1 : list.Count() / pPageSize;
            pager.Count = list.Count();
            pager.CurrentPage = pCurrentPage.Value;
            // Page 3 with size 10 skips 20 rows and takes 10; a page past the end yields an empty
            // list while CurrentPage keeps the requested number.
            pager.List = list.Skip((int)((pCurrentPage - 1) * pPageSize)).Take((int)pPageSize).ToList();
            pager.UrlFormatString = pUrlFormatString;

            return pager;
        }

        /// <summary>
        /// 获取分页列表，从List<t>中获取List<t>
        /// </summary>
        /// <param name="list"></param>
        /// <param name="pPageSize"></param>
        /// <param name="pCurrentPage"></param>
        /// <returns></returns>
        public static PagerX<T> GetPager(List<T> list, long pPageSize, long? pCurrentPage, string pUrlFormatString)
        {
            // This overload does not default the URL or the page number.
            PagerX<T> pager = new PagerX<T>();
            pager.PageCount = (list.Count() % pPageSize) > 0 ? list.Count() / pPageSize + 1 : list.Count() / pPageSize;
            pager.Count = list.Count();
            // A null pCurrentPage makes Value throw InvalidOperationException.
            pager.CurrentPage = pCurrentPage.Value;
            // A page below 1 gives a negative Skip count, which LINQ treats as zero, so the first
            // page's items come back.
            pager.List = list.Skip((int)((pCurrentPage - 1) * pPageSize)).Take((int)pPageSize).ToList();
            pager.UrlFormatString = pUrlFormatString;

            return pager;
        }
    }
}
