/*
 * Turns the cached department list into nested HTML, either tree items or indented dropdown
 * options, and answers id, name and child lookups over the same list. Each method reads
 * CacheHelper.SysDepartmentList and finds children by matching ParentId to a department's Id. The
 * tree and id builders recurse depth first, with siblings in SortNo order. A department without a
 * ParentId is drawn as a root.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web;
using CYDAREL.OA.Models;

namespace CYDAREL.OA.Library.Helpers
{
    /// <summary>
    /// 部门操作帮助类
    /// </summary>
    public class DepartmentHelper
    {
        /// <summary>
        /// 加载部门树
        /// </summary>
        public static string WriteDepartmentNode(SysDepartment pDept)
        {
            List<SysDepartment> Dept = CacheHelper.SysDepartmentList;

            StringBuilder sb = new StringBuilder();
            // Root nodes get class "root" and a link that calls the page's clickNode script. Other
            // nodes get class "open" and plain text. Names are HTML-encoded in both cases.
            if (pDept.ParentId.HasValue)
            {
                sb.AppendLine(string.Format("<li class=\"open\" id=\"{0}\"><span>{1}</span>", pDept.Id, HttpUtility.HtmlEncode(pDept.Name)));
            }
            else
            {
                sb.AppendLine(string.Format("<li class=\"root\" id=\"{0}\"><span><a href=\"javascript:clickNode(this);\">{1}</a></span>", pDept.Id, HttpUtility.HtmlEncode(pDept.Name)));
            }
            // Children come from a scan of the whole cached list. Each child is rendered by a
            // recursive call, and all of them sit inside one ul, which is left out for a leaf.
            List<SysDepartment> SubDeptList = Dept.Where(o => o.ParentId == pDept.Id).ToList();
            if (SubDeptList.Count > 0)
            {
                sb.AppendLine(string.Format("<ul>"));
                foreach (var item in SubDeptList.OrderBy(o => o.SortNo))
                {
                    sb.AppendLine(WriteDepartmentNode(item));
                }
                sb.AppendLine(string.Format("</ul>"));
            }
            sb.AppendLine(string.Format("</li>"));
            return sb.ToString();
        }

        /// <summary>
        /// 加载部门树
        /// </summary>
        public static string WriteDepartmentNodeCheckBox(SysDepartment pDept)
        {
            List<SysDepartment> Dept = CacheHelper.SysDepartmentList;

            StringBuilder sb = new StringBuilder();
            if (pDept.ParentId.HasValue)
            {
                // The count in parentheses is the number of user ids UserHelper returns for this
                // department, fetched once per node. The name passed to checkDept is
                // JavaScript-string encoded and then attribute encoded, so it survives both the
                // quoted script literal and the HTML attribute.
                sb.AppendLine(string.Format("<li class=\"\" id=\"{0}\"><input type=\"checkbox\" id=\"c{0}\" onclick=\"checkDept('{0}','{3}')\"> <span>{1}({2})</span>", pDept.Id, HttpUtility.HtmlEncode(pDept.Name), UserHelper.GetUserIdsByDeptId(pDept.Id).Count, HttpUtility.HtmlAttributeEncode(HttpUtility.JavaScriptStringEncode(pDept.Name))));
            }
            else
            {
                sb.AppendLine(string.Format("<li class=\"root\" id=\"{0}\"><input type=\"checkbox\" id=\"c{0}\" onclick=\"checkDept('{0}','{3}')\"> <span><a href=\"javascript:clickNode(this);\">{1}({2})</a></span>", pDept.Id, HttpUtility.HtmlEncode(pDept.Name), UserHelper.GetUserIdsByDeptId(pDept.Id).Count, HttpUtility.HtmlAttributeEncode(HttpUtility.JavaScriptStringEncode(pDept.Name))));
            }
            List<SysDepartment> SubDeptList = Dept.Where(o => o.ParentId == pDept.Id).ToList();
            if (SubDeptList.Count > 0)
            {
                sb.AppendLine(string.Format("<ul>"));
                foreach (var item in SubDeptList.OrderBy(o => o.SortNo))
                {
                    sb.AppendLine(WriteDepartmentNodeCheckBox(item));
                }
                sb.AppendLine(string.Format("</ul>"));
            }
            sb.AppendLine(string.Format("</li>"));
            return sb.ToString();
        }

        /// <summary>
        /// 创建部门Option的HTML代码
        /// </summary>
        public static string WriteDepartmentDropdownOptions(SysDepartment pDept, int pDepth, long? pId)
        {
            List<SysDepartment> Dept = CacheHelper.SysDepartmentList;

            string indent = "";
            // Each depth level adds one "├─", so a department two levels below the starting one
            // shows as "├─├─Name".
            for (int i = 0; i < pDepth; i++)
            {
                indent += "├─";
            }
            var sb = new StringBuilder();
            // The option whose Id equals pId is marked selected. A null pId is compared as 0.
            sb.AppendLine(string.Format("<option value=\"{0}\"{3}>{2}{1}</option>", pDept.Id, HttpUtility.HtmlEncode(pDept.Name), indent, pDept.Id == (pId ?? 0) ? " selected=\"selected\"" : ""));
            var subDeptList = Dept.Where(o => o.ParentId == pDept.Id).ToList();
            if (subDeptList.Count > 0)
            {
                // pDepth is this call's own copy, so every child gets the next depth and the
                // caller's value is untouched.
                pDepth++;
                foreach (var item in subDeptList.OrderBy(o => o.SortNo))
                {
                    sb.AppendLine(WriteDepartmentDropdownOptions(item, pDepth, pId));
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// 取得部门ID列表
        /// </summary>
        public static List<long> GetDepartmentIds(long pId)
        {
            // The given id comes first, then each child subtree in SortNo order. For department 1
            // with children 3 (SortNo 1) and 2 (SortNo 2), the list is 1, 3, 3's descendants, 2,
            // then 2's descendants. The id is included even if no department has it.
            List<long> Records = new List<long>();
            Records.Add(pId);
            List<SysDepartment> Dept = CacheHelper.SysDepartmentList;
            List<SysDepartment> SubDeptList = Dept.Where(o => o.ParentId == pId).ToList();
            if (SubDeptList.Count > 0)
            {
                foreach (var item in SubDeptList.OrderBy(o => o.SortNo))
                {
                    Records.AddRange(GetDepartmentIds(item.Id));
                }
            }
            return Records;
        }

        public static string GetDepartmentName(long pId)
        {
            List<SysDepartment> Dept = CacheHelper.SysDepartmentList;
            SysDepartment department = Dept.FirstOrDefault(o => o.Id == pId);
            if (department != null)
                return department.Name;
            // An id not found in the cache gives an empty string.
            return "";
        }
        public static List<SysDepartment> GetDepartmentList(string pId)
        {
            List<SysDepartment> Dept = CacheHelper.SysDepartmentList;
            // pId is a comma-separated list of parent ids, and every department whose ParentId
            // text equals one entry is returned. A null ParentId formats as an empty string, so
            // pId "" returns the root departments.
            string[] pids = pId.Split(',');
            return Dept.Where(o => pids.Contains(o.ParentId.ToString())).ToList();
        }

        public static List<SysDepartment> All
        {
            get
            {
                return CacheHelper.SysDepartmentList;
            }
        }
    }
}
