/*
 * Pairs a query condition's input type with an optional list of selectable values.
 */
using System.Web.Mvc;

namespace CYDAREL.OA.Library.Helpers
{
    /// <summary>
    /// 通用查询中条件值的表单类型及可选值
    /// </summary>
    public class ValueControl
    {
        public string ColumnType { set; get; }
        public SelectList Items { set; get; }
    }
}
