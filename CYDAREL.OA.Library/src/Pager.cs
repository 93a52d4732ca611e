/*
 * Pages table rows through the GetRecordByPage stored procedure and renders an HTML page bar. The
 * GetPager overloads fill in defaults: key Id, all fields, 20 rows, the page from the request, and
 * the URL template from WebHelper. They all end in the nine-argument GetPager, which runs the
 * procedure and reads total rows and page count back as output parameters. It wraps those and the
 * result table in a Pager. PagerString then builds the link bar from CurrentPage, PageCount and
 * UrlFormatString, with labels from PagerConst.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.Compilation;
using System.Web.UI.WebControls;
using CYDAREL.Basic.Extensions;
using CYDAREL.OA.Library.Helpers;
using CYDAREL.Basic.Helpers;

namespace CYDAREL.OA.Library
{
    /// <summary>
    /// Holds localized pager labels, looked up once per instance; PagerString creates a new
    /// instance on every read.
    /// </summary>
    class PagerConst
    {
        public string First = LanguageHelper.GetString("sys-page-fisrt", "首页");
        public string Previous = LanguageHelper.GetString("sys-page-previous", "前一页");
        public string Next = LanguageHelper.GetString("sys-page-next", "后一页");
        public string Last = LanguageHelper.GetString("sys-page-last", "尾页");
        public string TotalRecords = LanguageHelper.GetString("sys-total-count", "总记录");
        public string TotalPages = LanguageHelper.GetString("sys-total-page-count", "总页数");
    }

    public class Pager
    {
        /// <summary>
        /// Holds the rows of the current page, taken from the first table the procedure returns.
        /// </summary>
        public DataTable DT { get; set; }
        /// <summary>
        /// Format string with a {0} slot that receives the page number for each link.
        /// </summary>
        public string UrlFormatString { get; set; }

        /// <summary>
        /// Keeps the value passed to GetPager until reading PagerString clamps it.
        /// </summary>
        public long CurrentPage { get; set; }
        public long PageCount { get; set; }
        /// <summary>
        /// Total number of records across all pages.
        /// </summary>
        public long Count { get; set; }


        public string PagerString
        {
            get
            {
                PagerConst language = new PagerConst();
                StringBuilder sb = new StringBuilder();
                
                sb.Append("<div id=\"pager\">");

                // Reading this property clamps CurrentPage into 1..PageCount and stores the result
                // back; with PageCount 0 it ends at 1.
                if (CurrentPage > PageCount)
                    CurrentPage = PageCount;

                if (CurrentPage < 1)
                    CurrentPage = 1;

                // low is the number of page links shown on each side of the current page.
                long low = 5;
                long pagelow = CurrentPage - low < 1 ? 1 : CurrentPage - low;
                long pagehigh = CurrentPage + low > PageCount ? PageCount : CurrentPage + low;

                // Near either end the window is widened to span 2*low, so the bar keeps about ten
                // links. With PageCount 30, page 3 gives 1..8, widened to 1..10. Page 28 gives
                // 23..30, widened to 20..30. Page 15 gives 10..20, unchanged.
                if (pagehigh - pagelow < 2 * low)
                {
                    if (pagelow == 1)
                    {
                        pagehigh = 2 * low;
                        if (pagehigh > PageCount)
                            pagehigh = PageCount;
                    }
                    if (pagehigh == PageCount)
                    {
                        pagelow = pagehigh - 2 * low;
                        if (pagelow < 1)
                            pagelow = 1;
                    }
                }

                // First appears only when the current page is past page 5 and the window reaches
                // page 10 or beyond; Last further down follows the mirrored rule at the top end.
                if (CurrentPage > low && pagehigh >= 2 * low)
                    sb.Append(string.Format("<a href=\"{0}\">" + language.First + "</a> ",
                                            string.Format(UrlFormatString, 1)));

                if (CurrentPage > 1)
                    sb.Append(string.Format("<a href=\"{0}\">" + language.Previous + "</a> ",
                                            string.Format(UrlFormatString, (CurrentPage - 1))));

                // When pagelow equals pagehigh there are no numbered links, only Previous/Next
                // where they apply and the totals.
                if (pagelow != pagehigh)
                {
                    for (long i = pagelow; i <= pagehigh; i++)
                    {
                        // The current page is shown as bold text rather than as a link.
                        if (i == CurrentPage)
                            sb.Append(string.Format("<strong>{0}</strong> ", i));
                        else
                            sb.Append(string.Format("<a href=\"{0}\">{1}</a> ",
                                                    string.Format(UrlFormatString, i), i));
                    }
                }

                if (CurrentPage < PageCount)
                    sb.Append(string.Format("<a href=\"{0}\">" + language.Next + "</a> ",
                                            string.Format(UrlFormatString, (CurrentPage + 1))));

                if (CurrentPage < PageCount - low && pagehigh >= 2 * low)
                    sb.Append(string.Format("<a href=\"{0}\">" + language.Last + "</a> ",
                                            string.Format(UrlFormatString, PageCount)));

                // The record and page totals are always appended, even when no links are shown.
                sb.Append(string.Format("<span>[" + language.TotalRecords + ":{0} " + language.TotalPages + ":{1}]</span> ",
                        Count, PageCount));
                sb.Append("</div>");

                return string.Format(sb.ToString());
            }
        }

        /// <summary>
        /// A null pCurrentPage means page 1. Table, key, fields, filter and order go to
        /// GetRecordByPage as text parameters, and the page size and page number as ints.
        /// </summary>
        public static Pager GetPager(string pTableName, string pPrimaryKey, string pFields, long pPageSize, long? pCurrentPage, string pFilter, string pOrder, string pUrlFormatString, DBHelper2 dbhelper2 = null)
        {
            if (!pCurrentPage.HasValue)
                pCurrentPage = 1;
            
            SqlParameter[] parameters = new SqlParameter[]
            {
                    new SqlParameter("@sTable",SqlDbType.NVarChar,2000),
                    new SqlParameter("@sPkey",SqlDbType.NVarChar,50),
                    new SqlParameter("@sField",SqlDbType.NVarChar,2000),
                    new SqlParameter("@iPageSize",SqlDbType.Int,4),
                    new SqlParameter("@iPageCurr",SqlDbType.Int,4),
                    new SqlParameter("@sCondition",SqlDbType.NVarChar,2000),
                    new SqlParameter("@sOrder",SqlDbType.NVarChar,2000),
                    new SqlParameter("@Counts",SqlDbType.Int,4),
                    new SqlParameter("@pageCount",SqlDbType.Int,4)
            };
            parameters[0].Value = pTableName;
            parameters[1].Value = pPrimaryKey;
            parameters[2].Value = pFields;
            parameters[3].Value = pPageSize;
            parameters[4].Value = pCurrentPage;
            parameters[5].Value = pFilter;
            parameters[6].Value = pOrder;
            // @Counts and @pageCount are output-only; their values are read after the procedure
            // returns.
            parameters[7].Direction = ParameterDirection.Output;
            parameters[8].Direction = ParameterDirection.Output;
            DataSet ds;
            try
            {
                if (dbhelper2 != null)
                    ds = dbhelper2.RunProcedure("GetRecordByPage", parameters, "PageTable");
                else
                    ds = DBHelper.RunProcedure("GetRecordByPage", parameters, "PageTable");
            }
            catch (Exception ex)
            {
                // On any failure the result is an empty table with zero records and zero pages;
                // the error message is logged instead of being thrown.
                ds = new DataSet();
                ds.Tables.Add(new DataTable());
                parameters[8].Value = 0;
                parameters[7].Value = 0;
                SettingHelper.WriteLog(ex.Message);
            }
            
            Pager pager = new Pager();
            pager.PageCount = Convert.ToInt32(parameters[8].Value);
            pager.Count = Convert.ToInt32(parameters[7].Value);
            // The page is stored as requested and is not checked against PageCount here.
            pager.CurrentPage = pCurrentPage.Value;
            pager.DT=ds.Tables[0];
            pager.UrlFormatString = pUrlFormatString;

            return pager;
        }

        public static Pager GetPager(string pTableName, string pFilter, string pOrder, long? pCurrentPage, long pPageSize, string pUrlFormatString, DBHelper2 dbhelper2 = null)
        {
            string filterSql = string.Empty;
            string orderSql = string.Empty;
            string otherConSql = CommonQueryHelper.GetConditionSql(pTableName);
            // Joins the caller's filter with the table's condition from CommonQueryHelper: filter
            // A=1 and condition B=2 give "A=1 and B=2". When either is empty, the other is used
            // alone.
            if (!string.IsNullOrEmpty(pFilter) && !string.IsNullOrEmpty(otherConSql))
                filterSql = string.Format("{0} and {1}", pFilter, otherConSql);
            else
                filterSql = string.Format("{0}{1}", pFilter, otherConSql);
            // A non-empty order from CommonQueryHelper replaces the caller's pOrder.
            orderSql = CommonQueryHelper.GetOrderSql(pTableName);
            if (string.IsNullOrEmpty(orderSql))
                orderSql = pOrder;
            return GetPager(pTableName, "Id", "*", pPageSize, pCurrentPage, filterSql, orderSql, pUrlFormatString, dbhelper2);
        }

        public static Pager GetPager(string pTableName, string pFilter, string pOrder, long? pCurrentPage, string pUrlFormatString, DBHelper2 dbhelper2 = null)
        {
            // Uses a default page size of 20 rows.
            return GetPager(pTableName, pFilter, pOrder, pCurrentPage, 20, pUrlFormatString, dbhelper2);
        }

        public static Pager GetPager(string pTableName, long? pCurrentPage, string pUrlFormatString, DBHelper2 dbhelper2 = null)
        {
            // Passes no filter and no order, so only CommonQueryHelper's condition and order
            // apply.
            return GetPager(pTableName, "", "", pCurrentPage, pUrlFormatString, dbhelper2);
        }

        public static Pager GetPager(string pTableName, DBHelper2 dbhelper2 = null)
        {
            // The page number and URL template come from the current request.
            return GetPager(pTableName, GetCurrentPage(), WebHelper.GetPagerUrlWithParm(),dbhelper2);
        }

        public static Pager GetPager(string pTableName, string pFilter, string pOrder, DBHelper2 dbhelper2 = null)
        {
            return GetPager(pTableName, pFilter, pOrder, GetCurrentPage(), WebHelper.GetPagerUrlWithParm(),dbhelper2);
        }

        public static Pager GetPager(string pTableName, string primaryKey, string fields, string pFilter, string pOrder = "", DBHelper2 dbhelper2 = null)
        {
            // Uses the caller's key and fields directly, so CommonQueryHelper's extra condition
            // and order are not applied.
            return GetPager(pTableName, primaryKey, fields, 20, GetCurrentPage(), pFilter, pOrder, WebHelper.GetPagerUrlWithParm(), dbhelper2);
        }

        public static Pager GetPager(string pTableName, string pPrimaryKey, string pFilter, string pOrder, DBHelper2 dbhelper2 = null)
        {
            return GetPager(pTableName, pPrimaryKey, "*", 20, GetCurrentPage(), pFilter, pOrder, WebHelper.GetPagerUrlWithParm(), dbhelper2);
        }
        public static Pager GetPager(string pTableName, string pFilter, string pOrder, long pPageSize, DBHelper2 dbhelper2 = null)
        {
            return GetPager(pTableName, pFilter, pOrder, GetCurrentPage(), pPageSize, WebHelper.GetPagerUrlWithParm(),dbhelper2);
        }

        /// <summary>
        /// Reads the page query value through GetLong and raises anything below 1 to 1. It needs a
        /// current HTTP request, since it goes through HttpContext.Current.
        /// </summary>
        static long GetCurrentPage()
        {
            var page = HttpContext.Current.Request.GetLong("page");
            if (page < 1)
                page = 1;
            return page;
        }
    }
}
