<%@ Page Language="C#" MasterPageFile="~/Admin/Views/Shared/admin.Master" Inherits="System.Web.Mvc.ViewPageBase<CYDAREL.OA.Library.Pager>" %>
<%@ Import Namespace="System.Data" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h2>单页内容</h2>
<a href="/Site/SiteContentAdd">添加</a>
<table>
<tr><th>Keyword</th><th>Title</th><th></th></tr>
<% foreach (DataRow r in Model.DT.Rows) { %>
<tr><td><%: r["Keyword"] %></td><td><a href="/Site/SiteContentView/<%: r["Id"] %>"><%: r["Title"] %></a></td>
<td><a href="/Site/ContentSetting/<%: r["Keyword"] %>">内容</a> <a href="/Site/SiteContentEdit/<%: r["Id"] %>">编辑</a> <a href="/Site/SiteContentDelete/<%: r["Id"] %>">删除</a></td></tr>
<% } %>
</table>
<%= Model.PagerString %>
</asp:Content>
