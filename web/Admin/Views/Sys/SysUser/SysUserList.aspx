<%@ Page Language="C#" MasterPageFile="~/Admin/Views/Shared/admin.Master" Inherits="System.Web.Mvc.ViewPageBase<CYDAREL.OA.Library.Pager>" %>
<%@ Import Namespace="System.Data" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h2>用户</h2>
<a href="/Sys/SysUserAdd">添加</a> <a href="/Sys/SysUserListAjax">按部门</a>
<table>
<tr><th>UserName</th><th>FullName</th><th>DepartmentId</th><th>Telphone</th><th>Email</th><th>LastLoginTime</th><th></th></tr>
<% foreach (DataRow r in Model.DT.Rows) { %>
<tr><td><%: r["UserName"] %></td><td><%: r["FullName"] %></td><td><%: r["DepartmentId"] %></td><td><%: r["Telphone"] %></td><td><%: r["Email"] %></td><td><%: r["LastLoginTime"] %></td>
<td><a href="/Sys/SysUserEdit/<%: r["Id"] %>">编辑</a> <a href="/Sys/SysUserResetPassword/<%: r["Id"] %>">重置密码</a> <a href="/Sys/SysUserDelete/<%: r["Id"] %>">删除</a></td></tr>
<% } %>
</table>
<%= Model.PagerString %>
</asp:Content>
