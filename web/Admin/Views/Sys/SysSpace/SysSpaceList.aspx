<%@ Page Language="C#" MasterPageFile="~/Admin/Views/Shared/admin.Master" Inherits="System.Web.Mvc.ViewPageBase<CYDAREL.OA.Library.Pager>" %>
<%@ Import Namespace="System.Data" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h2>空间</h2>
<a href="/Sys/SysSpaceAdd">添加</a>
<table>
<tr><th>Domains</th><th>IsDefault</th><th>Lang</th><th>Settings</th><th></th></tr>
<% foreach (DataRow r in Model.DT.Rows) { %>
<tr><td><a href="/Sys/SysSpaceView/<%: r["Id"] %>"><%: r["Domains"] %></a></td><td><%: r["IsDefault"] %></td><td><%: r["Lang"] %></td><td><%: r["Settings"] %></td>
<td><a href="/Sys/SysSpaceEdit/<%: r["Id"] %>">编辑</a> <a href="/Sys/SysSpaceDelete/<%: r["Id"] %>">删除</a></td></tr>
<% } %>
</table>
<%= Model.PagerString %>
</asp:Content>
