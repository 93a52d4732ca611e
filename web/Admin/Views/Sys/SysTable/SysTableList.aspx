<%@ Page Language="C#" MasterPageFile="~/Admin/Views/Shared/admin.Master" Inherits="System.Web.Mvc.ViewPageBase<CYDAREL.OA.Library.Pager>" %>
<%@ Import Namespace="System.Data" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h2>数据库表</h2>
<a href="/Sys/SysTableAdd">添加</a>
<table>
<tr><th>TableName</th><th>TableDescription</th><th>Remark</th><th></th></tr>
<% foreach (DataRow r in Model.DT.Rows) { %>
<tr><td><%: r["TableName"] %></td><td><%: r["TableDescription"] %></td><td><%: r["Remark"] %></td>
<td><a href="/Sys/SysTableColumnList/<%: r["Id"] %>">列</a> <a href="/Sys/SysTableEdit/<%: r["Id"] %>">编辑</a> <a href="/Sys/SysTableDelete/<%: r["Id"] %>">删除</a></td></tr>
<% } %>
</table>
<%= Model.PagerString %>
</asp:Content>
