<%@ Page Language="C#" MasterPageFile="~/Admin/Views/Shared/admin.Master" Inherits="System.Web.Mvc.ViewPageBase<CYDAREL.OA.Library.Pager>" %>
<%@ Import Namespace="System.Data" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h2>角色</h2>
<a href="/Sys/SysRoleAdd">添加</a>
<table>
<tr><th>RoleName</th><th>Memo</th><th>CreateTime</th><th></th></tr>
<% foreach (DataRow r in Model.DT.Rows) { %>
<tr><td><%: r["RoleName"] %></td><td><%: r["Memo"] %></td><td><%: r["CreateTime"] %></td>
<td><a href="/Sys/SysRoleEdit/<%: r["Id"] %>">编辑/权限</a> <a href="/Sys/SysRoleDelete/<%: r["Id"] %>">删除</a></td></tr>
<% } %>
</table>
<%= Model.PagerString %>
</asp:Content>
