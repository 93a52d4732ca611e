<%@ Page Language="C#" Inherits="System.Web.Mvc.ViewPageBase<System.Collections.Generic.List<CYDAREL.OA.Models.SysUser>>" %>
<%@ Import Namespace="CYDAREL.OA.Library.Helpers" %>
<%@ Import Namespace="CYDAREL.Basic.Extensions" %>
<form action="/Sys/SysUserListAjax" method="get">
<select name="DepartmentId"><option value=""></option>
<% foreach (var d in DepartmentHelper.All.Where(o => !o.ParentId.HasValue)) { %><%= DepartmentHelper.WriteDepartmentDropdownOptions(d, 0, Request["DepartmentId"].ToLong()) %><% } %>
</select> <input type="submit" value="查询" />
</form>
<table>
<tr><th></th><th>UserName</th><th>FullName</th><th>部门</th><th></th></tr>
<% foreach (var u in Model) { %>
<tr><td><input type="checkbox" name="UserId" value="<%: u.Id %>" onclick="if(window.checkUser)checkUser(this,'<%: HttpUtility.JavaScriptStringEncode(u.FullName ?? u.UserName) %>')" /></td><td><%: u.UserName %></td><td><%: u.FullName %></td><td><%: DepartmentHelper.GetDepartmentName(u.DepartmentId ?? 0) %></td>
<td><a href="/Sys/SysUserEdit/<%: u.Id %>">编辑</a></td></tr>
<% } %>
</table>
