<%@ Page Language="C#" MasterPageFile="~/Admin/Views/Shared/admin.Master" Inherits="System.Web.Mvc.ViewPageBase<CYDAREL.OA.Library.Pager>" %>
<%@ Import Namespace="System.Data" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h2>公告</h2>
<a href="/Sys/SysNewsAdd">添加</a>
<table>
<tr><th>Title</th><th>Author</th><th>PubDate</th><th>OnTop</th><th></th></tr>
<% foreach (DataRow r in Model.DT.Rows) { %>
<tr><td><a href="/Sys/SysNewsView/<%: r["Id"] %>"><%: r["Title"] %></a></td><td><%: r["Author"] %></td><td><%: r["PubDate"] %></td><td><%: r["OnTop"] %></td>
<td><a href="/Sys/SysNewsEdit/<%: r["Id"] %>">编辑</a> <a href="/Sys/SysNewsDelete/<%: r["Id"] %>">删除</a></td></tr>
<% } %>
</table>
<%= Model.PagerString %>
</asp:Content>
