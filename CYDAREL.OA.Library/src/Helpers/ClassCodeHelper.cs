/*
 * Looks up code-table entries held in CacheHelper.SysClassCodeList, grouped by MainCode and
 * identified within a group by ClassCode. Display names pass through LanguageHelper.GetString with
 * a key built as "data-{MainCode}-{ClassCode}", with the stored ClassName supplied as the second
 * argument. For example, a group "Sex" with code "1" looks up "data-Sex-1".
 */
namespace CYDAREL.OA.Library.Helpers
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;
    using System.Web;
    using System.Web.Mvc;
    using CYDAREL.OA.Library.Helpers;
    using CYDAREL.OA.Models;

    /// <summary>
    /// 代码类 内存中取数
    /// </summary>
    public class ClassCodeHelper
    {
        #region GetData
        /// <summary>
        /// 所有代码数据
        /// </summary>
        private static List<SysClassCode> CodeList
        {
            get { return CacheHelper.SysClassCodeList; }
        }
        #endregion

        /// <summary>
        /// 获取代码类列表 不包含任何项，为空时，返回所有大类
        /// </summary>
        /// <param name="pMainCode">代码主类，以代码表中特征匹配</param>
        /// <returns>符合类列表</returns>
        public static List<SysClassCode> GetClassCodeList(string pMainCode)
        {
            // Copies of the shared cached entities get the translated text, so the cache keeps its own names.
            var list =CYDAREL.OA.Library.Helpers.CacheHelper.SysClassCodeList.Where(o => o.MainCode == pMainCode).OrderBy(o => o.SortNo)
                .Select(o => new SysClassCode { Id = o.Id, MainCode = o.MainCode, ClassCode = o.ClassCode, ClassName = o.ClassName, SortNo = o.SortNo,
                    CharOne = o.CharOne, CharTwo = o.CharTwo, IntOne = o.IntOne, IntTwo = o.IntTwo, FloatOne = o.FloatOne, FloatTwo = o.FloatTwo,
                    TimeOne = o.TimeOne, TimeTwo = o.TimeTwo }).ToList();
            // Only the copies are renamed; entries come back in ascending SortNo order, and an
            // unknown MainCode gives an empty list.
            foreach (var m in list)
            {                
                m.ClassName = LanguageHelper.GetString(string.Format("data-{0}-{1}", m.MainCode, m.ClassCode), m.ClassName);
            }
            return list;
        }

        /// <summary>
        /// 获取代码列表，含选择
        /// </summary>
        /// <param name="pMainCode">代码类型</param>
        /// <param name="sel">选择的文本</param>
        /// <returns>列表</returns>
        public static List<SysClassCode> GetClassCodeList(string pMainCode, string sel)
        {
            var list = GetClassCodeList(pMainCode);
            SysClassCode code = new SysClassCode { ClassCode = "", ClassName = sel, MainCode = pMainCode };
            // The placeholder at index 0 has an empty ClassCode and takes sel as its name
            // untranslated, so a drop-down can offer it as the no-choice option; the list is a
            // fresh copy, so the insert leaves the cache unchanged.
            list.Insert(0, code);
            return list;
        }

        /// <summary>
        /// 根据类代码取类名称
        /// </summary>
        /// <param name="pMainCode"></param>
        /// <param name="pClassCode"></param>
        /// <returns></returns>
        public static string GetClassCodeName(string pMainCode, string pClassCode)
        {
            try
            {
                // SingleOrDefault throws InvalidOperationException if two entries share the same
                // MainCode and ClassCode; the catch below turns that into an empty string.
                SysClassCode code = CodeList.SingleOrDefault(o => o.MainCode == pMainCode && o.ClassCode == pClassCode);
                // When no entry matches, the code itself is returned, so an unknown code such as
                // "9" still displays as "9".
                return code != null ? LanguageHelper.GetString(string.Format("data-{0}-{1}", pMainCode,pClassCode), code.ClassName) : pClassCode;
            }
            catch (InvalidOperationException)
            {
                return "";
            }
        }
    }
}
