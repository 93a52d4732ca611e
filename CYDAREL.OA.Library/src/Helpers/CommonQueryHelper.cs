/*
 * Keeps a per-user set of query builders in the ASP.NET session: one CommonQuery per table name,
 * held in a dictionary under the session key "CommonQueryDictionary". GetCurrentQuery fetches or
 * creates a table's query and makes sure its condition and order lists exist. Every condition and
 * order method goes through GetCurrentQuery and changes the stored object in place. Column
 * metadata, allowed operators and input choices come from CacheHelper.SysTableColumnList, matched
 * on table and column name. The session-based methods need HttpContext.Current with session state
 * enabled.
 */
namespace CYDAREL.OA.Library.Helpers
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Web;
    using System.Web.Mvc;
    using CYDAREL.Basic;
    using CYDAREL.Basic.Helpers;
    using CYDAREL.OA.Models;

    public class CommonQueryHelper
    {
        #region CommonQuery操作

        /// <summary>
        /// 从session中获取当前数据字典，没有则创建
        /// </summary>
        /// <returns></returns>
        public static Dictionary<string, CommonQuery> GetQueryDictionary()
        {
            // The as cast yields null both when the key is absent and when it holds some other
            // type; either way, a new empty dictionary is stored in its place.
            Dictionary<string, CommonQuery> dictionary = HttpContext.Current.Session["CommonQueryDictionary"] as Dictionary<string, CommonQuery>;

            if (dictionary == null)
            {
                dictionary = new Dictionary<string, CommonQuery>();
                HttpContext.Current.Session["CommonQueryDictionary"] = dictionary;
            }
            return dictionary;
        }

        /// <summary>
        /// 获取当前查询，没有则创建
        /// </summary>
        /// <param name="pTableName"></param>
        /// <returns></returns>
        public static CommonQuery GetCurrentQuery(string pTableName)
        {
            Dictionary<string, CommonQuery> dictionary = GetQueryDictionary();
            // A table seen for the first time starts with a new query whose TableName is set.
            CommonQuery query = dictionary.ContainsKey(pTableName) ? dictionary[pTableName] : null;

            if (query == null)
            {
                query = new CommonQuery() { TableName = pTableName };
            }

            // A query placed by SetCurrentQuery may arrive without lists; these checks make every
            // returned query have non-null ConditionList and OrderList, so callers can add to them
            // directly.
            if (query.ConditionList == null)
                query.ConditionList = new List<ConditionItem>();

            if (query.OrderList == null)
                query.OrderList = new List<OrderItem>();

            // When the key is absent, the new query is stored here, so changes made through the
            // returned object persist in the session.
            if (!dictionary.ContainsKey(pTableName))
            {
                dictionary.Add(pTableName, query);
            }

            return query;
        }

        /// <summary>
        /// 设置tablename的commonquery
        /// </summary>
        /// <param name="pTableName"></param>
        /// <param name="pQuery"></param>
        public static void SetCurrentQuery(string pTableName, CommonQuery pQuery)
        {
            // Replaces the whole query for the table, discarding its earlier conditions and
            // orders; the object is stored as given, and GetCurrentQuery fills in missing lists on
            // its next call.
            Dictionary<string, CommonQuery> dictionary = GetQueryDictionary();

            if (!dictionary.ContainsKey(pTableName))
            {
                dictionary.Add(pTableName, pQuery);
            }
            else
            {
                dictionary[pTableName] = pQuery;
            }

            // Stores the same dictionary reference back under the session key.
            HttpContext.Current.Session["CommonQueryDictionary"] = dictionary;
        }

        /// <summary>
        /// 初始化指定表的Query到session
        /// </summary>
        /// <param name="pTableName"></param>
        public static Result InitQuerySession(string pTableName)
        {
            Result result = new Result();

            //仅限于配置到SysTableColumn表中的数据表
            List<v_SysTableColumn> tableInfoList = (from p in CacheHelper.SysTableColumnList where p.TableName == pTableName select p).ToList();
            // A table with no row in SysTableColumnList is refused with
            // MessageConstants.COMMONQUERY_NOTABLE, and Successful is not set to true on that
            // path.
            if (tableInfoList.Count == 0)
            {
                result.Message = MessageConstants.COMMONQUERY_NOTABLE;
                return result;
            }

            // Called only for its side effect of creating and storing the table's query; an
            // existing query keeps its conditions and orders.
            GetCurrentQuery(pTableName);

            result.Successful = true;
            return result;
        }

        /// <summary>
        /// Returns an empty string when the column is not configured for the table, so conditions
        /// and orders on unknown columns are still added, with a blank description.
        /// </summary>
        private static string GetColumnDescription(string pTableName,string pColumnName)
        {
            string result = string.Empty;

            v_SysTableColumn column = CacheHelper.SysTableColumnList.FirstOrDefault(o => o.TableName == pTableName && o.ColumnName == pColumnName);

            if (column != null)
                result = column.ColumnDescription;

            return result;
        }

        /// <summary>
        /// 读取数据表加入可选字段列表,并加入一个空白字段
        /// </summary>
        /// <param name="pTableName"></param>
        /// <returns></returns>
        public static List<v_SysTableColumn> GetSysTableColumn(string pTableName)
        {
            List<v_SysTableColumn> columnList = (from o in CacheHelper.SysTableColumnList
                                                 where o.TableName == pTableName
                                                 select o).ToList();

            // The placeholder with an empty ColumnName sits at index 0 as the drop-down prompt;
            // ToList produced a new list, so the cached list is not changed.
            columnList.Insert(0, new v_SysTableColumn { ColumnName = "", ColumnDescription = "请选择" });
            return columnList;
        }


        /// <summary>
        /// 根据传进去的参数，得到当前类型的操作数
        /// </summary>
        /// <param name="pColumnName"></param>
        /// <param name="pTableName"></param>
        /// <returns></returns>
        public static string[] GetColumnOperators(string pColumnName,string pTableName)
        {
            string[] strOperators = new string[] { };

            v_SysTableColumn column = CacheHelper.SysTableColumnList.FirstOrDefault(o => o.TableName == pTableName && o.ColumnName == pColumnName);

            // Null, not an empty array, signals an unknown column, so callers must check for it.
            if (column == null)
                return null;

            // Matching ignores case, so "DateTime" and "datetime" both get the comparison
            // operators; any type not listed, such as "bool" or "classcode", allows only equality
            // and inequality.
            switch (column.ColumnType.ToLower())
            {
                case "string":
                    strOperators = new string[] { "=", "like", "!=" };
                    break;

                case "number":
                case "datetime":
                    strOperators = new string[] { "=", "<", "<=", ">", ">=", "!=" };
                    break;

                default:
                    strOperators = new string[] { "=", "!=" };
                    break;
            }

            return strOperators;
        }

        /// <summary>
        /// 获取条件的所对应的值的表单类型，以及可选值
        /// </summary>
        /// <param name="pColumnName"></param>
        /// <param name="pTableName"></param>
        /// <returns></returns>
        public static ValueControl GetValueControl(string pColumnName, string pTableName)
        {
            ValueControl result = new ValueControl();

            //根据字段类型判断输入框类型
            v_SysTableColumn column = CacheHelper.SysTableColumnList.FirstOrDefault(o => o.TableName == pTableName && o.ColumnName == pColumnName);

            if (column == null)
                return null;    //没找到查询的字段，可能是缓存有误，或数据字典有误，此处不返回MessageConstants.EXECUTE_FAILURE是为了不能让错误展示出去

            // ColumnType is copied with its stored casing while the checks below compare in lower
            // case; at most one of them can match, and a type such as "string" leaves Items unset
            // for free text entry.
            result.ColumnType = column.ColumnType;

            if (column.ColumnType.ToLower() == "classcode")
            {
                // Option values are ClassCode and texts are the stored ClassName, without the
                // translation that ClassCodeHelper applies.
                result.Items = new SelectList(CacheHelper.SysClassCodeList.Where(o => o.MainCode == column.MainCode).ToList(), "ClassCode", "ClassName");
            }

            //值的类型是列表值时，值从参数对应的类的list里取
            if (column.ColumnType.ToLower() == "sqldata")
            {
                List<SelectListItem> items = new List<SelectListItem>();

                // Runs the column's configured SqlString and reads only the first result table;
                // ValueField and DisplayField name the result columns used for each option's value
                // and text.
                System.Data.DataSet ds = DBHelper.Query(column.SqlString);

                foreach (System.Data.DataRow item in ds.Tables[0].Rows)
                {
                    items.Add(new SelectListItem()
                    {
                        Value = item[column.ValueField].ToString(),
                        Text = item[column.DisplayField].ToString()
                    });
                }

                result.Items = new SelectList(items, "Value", "Text");
            }

            if (column.ColumnType.ToLower() == "enum")
            {
                // For enum columns, MainCode is passed to DropDownHelper.GetEnumSelectList as its
                // first argument, with null as the second.
                List<SelectListItem> items = DropDownHelper.GetEnumSelectList(column.MainCode, null);
                result.Items = new SelectList(items, "Value", "Text");
            }

            if (column.ColumnType.ToLower() == "bool")
            {
                List<SelectListItem> items = new List<SelectListItem>();
                // Bool choices submit "1" and "0" as their values.
                items.Add(new SelectListItem() { Text = "是", Value = "1" });
                items.Add(new SelectListItem() { Text = "否", Value = "0" });
                result.Items = new SelectList(items, "Value", "Text");
            }

            return result;
        }


        /// <summary>
        ///  添加一个查询条件
        /// </summary>
        /// <param name="pColumnName"></param>
        /// <param name="pOperators"></param>
        /// <param name="pValue"></param>
        /// <returns></returns>
        public static void AddCondition(string pTableName, string pColumnName, string pOperators, string pValue, string pDisplayText)
        {
            CommonQuery query = GetCurrentQuery(pTableName);

            // Conditions are appended in call order, with the raw Value and the display Text kept
            // as separate fields.
            query.ConditionList.Add(new ConditionItem()
            {
                ColumnName = pColumnName,
                ColumnDescription = GetColumnDescription(pTableName, pColumnName),
                Operators = pOperators,
                Text = pDisplayText,
                Value = pValue
            });
        }

        /// <summary>
        /// 删除条件
        /// </summary>
        /// <param name="index"></param>
        public static void DeleteCondition(int index, string pTableName)
        {
            CommonQuery query = GetCurrentQuery(pTableName);
            // index is the zero-based position in ConditionList, and RemoveAt throws
            // ArgumentOutOfRangeException outside that range; the index comes first here, unlike
            // in DeleteOrder.
            query.ConditionList.RemoveAt(index);
        }

        /// <summary>
        /// 清空条件
        /// </summary>
        public static void ClearCondition(string pTableName)
        {
            CommonQuery query = GetCurrentQuery(pTableName);
            query.ConditionList.Clear();
        }

        /// <summary>
        /// 获取条件sql
        /// </summary>
        public static string GetConditionSql(string pTableName)
        {
            CommonQuery query = GetCurrentQuery(pTableName);
            // Returns whatever ConditionSqlString the stored query produces; for a table with no
            // query yet, an empty one is created and stored first.
            return query.ConditionSqlString;
        }

        /// <summary>
        ///  获取当前的条件显示表达式
        /// </summary>
        /// <returns></returns>
        public static string GetConditionText(string pTableName)
        {
            CommonQuery query = GetCurrentQuery(pTableName);
            return query.ConditionDisplayText;
        }


        /// <summary>
        /// 添加一个排序条件
        /// </summary>
        /// <param name="pColumnName"></param>
        /// <param name="pDirection"></param>
        public static void AddOrder(string pTableName, string pColumnName, string pDirection)
        {
            CommonQuery query = GetCurrentQuery(pTableName);

            // Orders are appended, so the first one added stays first in OrderList.
            query.OrderList.Add(new OrderItem()
            {
                ColumnName = pColumnName,
                Direction = pDirection,
                ColumnDescription = GetColumnDescription(pTableName, pColumnName)
            });
        }

        /// <summary>
        /// 删除排序条件
        /// </summary>
        /// <param name="index"></param>
        public static void DeleteOrder(string pTableName, int index)
        {
            CommonQuery query = GetCurrentQuery(pTableName);
            // Same zero-based index rule as DeleteCondition, but here the table name comes first.
            query.OrderList.RemoveAt(index);
        }

        /// <summary>
        /// 清空排序条件
        /// </summary>
        public static void ClearOrder(string pTableName)
        {
            CommonQuery query = GetCurrentQuery(pTableName);
            query.OrderList.Clear();
        }

        /// <summary>
        /// 获取当前的排序表达式
        /// </summary>
        /// <returns></returns>
        public static string GetOrderSql(string pTableName)
        {
            CommonQuery query = GetCurrentQuery(pTableName);
            // Like the other getters, this creates and stores an empty query for a table that has
            // none yet.
            return query.OrderSqlString;
        }

        /// <summary>
        /// 获取当前的排序显示表达式
        /// </summary>
        /// <returns></returns>
        public static string GetOrderText(string pTableName)
        {
            CommonQuery query = GetCurrentQuery(pTableName);
            return query.OrderDisplayText;
        }
        #endregion
    }
}
