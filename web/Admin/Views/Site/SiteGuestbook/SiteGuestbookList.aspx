<%@ Page Language="C#" MasterPageFile="~/Admin/Views/Shared/admin.Master" Inherits="System.Web.Mvc.ViewPageBase<CYDAREL.OA.Library.Pager>" %>
<%@ Import Namespace="System.Data" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h2>留言管理</h2>
<a href="/Site/SiteGuestbookList">全部</a> <a href="/Site/SiteGuestbookList?Status=0">未回复</a> <a href="/Site/SiteGuestbookList?Status=1">已回复</a>
<a href="/Site/SiteGuestbookAdd">添加</a> <a href="/Main/CommonQuery?TableName=SiteGuestbook">查询</a>
<table>
<tr><th>Number</th><th>Title</th><th>GuestName</th><th>AddTime</th><th>Status</th><th></th></tr>
<% foreach (DataRow r in Model.DT.Rows) { %>
<tr><td><%: r["Number"] %></td><td><a href="/Site/SiteGuestbookView/<%: r["Id"] %>"><%: r["Title"] %></a></td><td><%: r["GuestName"] %></td><td><%: r["AddTime"] %></td>
<td><%: r["Status"].ToSelectString("已回复", "未回复") %></td>
<td><a href="/Site/SiteGuestbookEdit/<%: r["Id"] %>">回复</a> <a href="/Site/SiteGuestbookDelete/<%: r["Id"] %>">删除</a></td></tr>
<% } %>
</table>
<%= Model.PagerString %>
</asp:Content>
