<%@ Page Language="C#" MasterPageFile="~/Admin/Views/Shared/admin.Master" Inherits="System.Web.Mvc.ViewPageBase<CYDAREL.OA.Library.Pager>" %>
<%@ Import Namespace="System.Data" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h2>表的列</h2>
<a href="/Sys/SysTableColumnAdd/<%: ViewData["TableId"] %>">添加</a> <a href="/Sys/SysTableList">数据库表</a>
<table>
<tr><th>ColumnName</th><th>ColumnDescription</th><th>ColumnType</th><th>MainCode</th><th>SqlString</th><th>DisplayField</th><th>ValueField</th><th></th></tr>
<% foreach (DataRow r in Model.DT.Rows) { %>
<tr><td><%: r["ColumnName"] %></td><td><%: r["ColumnDescription"] %></td><td><%: r["ColumnType"] %></td><td><%: r["MainCode"] %></td><td><%: r["SqlString"] %></td><td><%: r["DisplayField"] %></td><td><%: r["ValueField"] %></td>
<td><a href="/Sys/SysTableColumnEdit/<%: r["Id"] %>">编辑</a> <a href="/Sys/SysTableColumnDelete/<%: r["Id"] %>">删除</a></td></tr>
<% } %>
</table>
<%= Model.PagerString %>
</asp:Content>
