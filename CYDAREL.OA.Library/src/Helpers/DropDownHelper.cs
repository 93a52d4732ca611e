/*
 * Builds MVC SelectListItem lists for dropdowns: a fixed set of query column types, the members of
 * an enum, and the cached site contents marked as partials. Each builder marks as selected only
 * the items whose value matches the one passed in. The enum builder compares the number's text.
 * The two public enum overloads resolve a Type, either from the generic argument or by name
 * through EnumHelper, and both use one private builder.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using CYDAREL.OA.Models;

namespace CYDAREL.OA.Library.Helpers
{
    /// <summary>
    /// 下拉框帮助类
    /// </summary>
    public class DropDownHelper
    {
        /// <summary>
        /// 通用查询栏目下拉框
        /// </summary>
        public static List<SelectListItem> GetCommonQueryColumnTypeList(string pValue)
        {
            var selectList = new List<SelectListItem>();
            selectList.Add(new SelectListItem() { Text = "string", Value = "string" });
            selectList.Add(new SelectListItem() { Text = "number", Value = "number" });
            selectList.Add(new SelectListItem() { Text = "datetime", Value = "datetime" });
            selectList.Add(new SelectListItem() { Text = "bool", Value = "bool" });
            selectList.Add(new SelectListItem() { Text = "enum", Value = "enum" });
            selectList.Add(new SelectListItem() { Text = "classcode", Value = "classcode" });
            selectList.Add(new SelectListItem() { Text = "sqldata", Value = "sqldata" });
            // A value that matches none of the seven types leaves every item unselected.
            var selected = selectList.FirstOrDefault(o => o.Value == pValue);
            if (selected != null)
                selected.Selected = true;
            return selectList;
        }
        /// <summary>
        /// 生成枚举下拉列表
        /// </summary>
        public static List<SelectListItem> GetEnumSelectList<T>(byte? pValue) where T : struct
        {
            return GetEnumSelectList(typeof(T), pValue);
        }
        /// <summary>
        /// 生成枚举下拉框
        /// </summary>
        public static List<SelectListItem> GetEnumSelectList(string enumTypeName, byte? pValue)
        {
            Type enumType = EnumHelper.GetEnumType(enumTypeName);
            return GetEnumSelectList(enumType, pValue);
        }

        private static List<SelectListItem> GetEnumSelectList(Type pType, byte? pValue)
        {
            var enumNames = Enum.GetNames(pType);
            var enumValues = Enum.GetValues(pType).Cast<object>().Select(o => Convert.ToInt32(o)).ToArray();

            // Names and values are cross-joined, and the filter keeps a pair only when its value
            // is at the same index as its name. This works because Enum.GetNames and
            // Enum.GetValues list members in the same order. For enum {A = 1, B = 2}, the join
            // gives (A,1), (A,2), (B,1), (B,2), and the filter keeps (A,1) and (B,2).
            var enumValuesAndNames = from n in enumNames
                                     from v in enumValues
                                     select new { n, v };
            //linq查出来的结果要正确过滤
            var joinEnumValuesAndNames = from c in enumValuesAndNames
                           where enumValues[Array.IndexOf(enumNames, c.n)] == c.v
                           select new SelectListItem()
                                      {
                                          Text = c.n,
                                          Value = c.v.ToString(),
                                          Selected = pValue != null && c.v.ToString() == pValue.ToString()
                                      };
            return joinEnumValuesAndNames.ToList();
        }
        /// <summary>
        /// 取得业务分区列表
        /// </summary>
        public static List<SelectListItem> GetSiteContentPartialList(long pValue)
        {
            var list = CacheHelper.SiteContentList.Where(o => o.IsPartial == true).Select(c => new SelectListItem()
            {
                Value = c.Id.ToString(),
                Text = c.Title,
                Selected = pValue == c.Id
            }).ToList();
            // A first entry "无引用" (no reference) with an empty value lets the user pick no
            // partial.
            list.Insert(0, new SelectListItem() { Text = "无引用", Value = "" });
            return list;
        }

    }
}
