<%@ Page Language="C#" MasterPageFile="~/Admin/Views/Shared/admin.Master" Inherits="System.Web.Mvc.ViewPageBase<CYDAREL.OA.Library.Pager>" %>
<%@ Import Namespace="System.Data" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h2>错误日志</h2>
<a href="/Sys/SysErrorLogClear">清空</a>
<table>
<tr><th>CreatedOn</th><th>FullName</th><th>Message</th><th>Source</th><th></th></tr>
<% foreach (DataRow r in Model.DT.Rows) { %>
<tr><td><%: r["CreatedOn"] %></td><td><%: r["FullName"] %></td><td><%: r["Message"] %></td><td><%: r["Source"] %></td>
<td><a href="/Sys/SysErrorLogView/<%: r["Id"] %>">查看</a> <a href="/Sys/SysErrorLogDelete/<%: r["Id"] %>">删除</a></td></tr>
<% } %>
</table>
<%= Model.PagerString %>
</asp:Content>
