/*
 * Holds one table's query conditions and sort order and turns them into SQL fragments and readable
 * text. ConditionSqlString and OrderSqlString build the WHERE and ORDER BY bodies. Both send every
 * column name through ColumnSql, and ConditionSqlString doubles the single quotes in every value.
 * The two display properties join the raw descriptions for showing to the user. A null list gives
 * an empty string in all four properties.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace CYDAREL.Basic
{
    /// <summary>
    /// 通用查询：一个表的查询条件和排序，保存在Session中
    /// </summary>
    [Serializable]
    public class CommonQuery
    {
        /// <summary>
        /// Only these operators reach the SQL, matched after lowercasing; anything else, null
        /// included, becomes "=".
        /// </summary>
        private static readonly string[] Operator = { "=", "like", "!=", "<", "<=", ">", ">=" };

        public string TableName { set; get; }
        public List<ConditionItem> ConditionList { set; get; }
        public List<OrderItem> OrderList { set; get; }

        /// <summary>
        /// 条件sql，各条件以and连接；没有条件时为空字符串
        /// </summary>
        public string ConditionSqlString
        {
            get
            {
                if (ConditionList == null) return "";
                return string.Join(" and ", ConditionList.Select(o =>
                {
                    // Example: Operators "LIKE" becomes "like", while "between" is not in the list
                    // and falls back to "=".
                    var op = Operator.Contains((o.Operators ?? "").ToLower()) ? o.Operators.ToLower() : "=";
                    // Doubling single quotes keeps the value inside its literal. With like the
                    // value is also wrapped in percent signs, so ColumnName "Name", Operators
                    // "like" and Value "O'Neil" give Name like '%O''Neil%'.
                    var value = (o.Value ?? "").Replace("'", "''");
                    if (op == "like") value = "%" + value + "%";
                    return string.Format("{0} {1} '{2}'", ColumnSql(o.ColumnName), op, value);
                }));
            }
        }

        public string ConditionDisplayText
        {
            get
            {
                if (ConditionList == null) return "";
                // Uses Operators and Text exactly as stored, so the operator shown here may differ
                // from the one ConditionSqlString falls back to.
                return string.Join(" 并且 ", ConditionList.Select(o => string.Format("{0} {1} {2}", o.ColumnDescription, o.Operators, o.Text)));
            }
        }

        /// <summary>
        /// 排序sql，如 "Name asc,CreatedOn desc"；没有排序时为空字符串
        /// </summary>
        public string OrderSqlString
        {
            get
            {
                if (OrderList == null) return "";
                // Any Direction other than "desc" in any letter case, null included, sorts
                // ascending.
                return string.Join(",", OrderList.Select(o => string.Format("{0} {1}", ColumnSql(o.ColumnName), IsDesc(o.Direction) ? "desc" : "asc")));
            }
        }

        public string OrderDisplayText
        {
            get
            {
                if (OrderList == null) return "";
                return string.Join(",", OrderList.Select(o => string.Format("{0} {1}", o.ColumnDescription, IsDesc(o.Direction) ? "降序" : "升序")));
            }
        }

        private static bool IsDesc(string direction)
        {
            return string.Equals(direction, "desc", StringComparison.OrdinalIgnoreCase);
        }

        //字段名只保留字母、数字和下划线
        private static string ColumnSql(string columnName)
        {
            // In .NET, \w also matches non-Latin letters, so "User.Name" becomes "UserName" while
            // a Chinese column name is kept; null gives an empty string.
            return Regex.Replace(columnName ?? "", @"[^\w]", "");
        }
    }

    [Serializable]
    public class ConditionItem
    {
        public string ColumnName { set; get; }
        public string ColumnDescription { set; get; }
        public string Operators { set; get; }
        public string Text { set; get; }
        public string Value { set; get; }
    }

    [Serializable]
    public class OrderItem
    {
        public string ColumnName { set; get; }
        public string Direction { set; get; }
        public string ColumnDescription { set; get; }
    }
}
