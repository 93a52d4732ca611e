<%@ Page Language="C#" MasterPageFile="~/Admin/Views/Shared/admin.Master" Inherits="System.Web.Mvc.ViewPageBase<CYDAREL.OA.Library.Pager>" %>
<%@ Import Namespace="System.Data" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h2>消息</h2>
<a href="/Sys/SysMessageAdd">发送</a>
<table>
<tr><th>Title</th><th>FromUserName</th><th>SendTime</th><th>Status</th><th></th></tr>
<% foreach (DataRow r in Model.DT.Rows) { %>
<tr><td><a href="/Sys/SysMessageView/<%: r["Id"] %>"><%: r["Title"] %></a></td><td><%: r["FromUserName"] %></td><td><%: r["SendTime"] %></td><td><%: r["Status"] %></td>
<td><a href="/Sys/SysMessageDelete/<%: r["Id"] %>">删除</a></td></tr>
<% } %>
</table>
<%= Model.PagerString %>
</asp:Content>
