<%@ Page Language="C#" MasterPageFile="~/Admin/Views/Web/Web.Master" Inherits="System.Web.Mvc.ViewPageBase<CYDAREL.OA.Library.Pager>" %>
<%@ Import Namespace="System.Data" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<% var cid = (string)ViewData["CategoryId"]; %>
<h2><%: SiteNewsHelper.GetNewsCategoryName(cid) %></h2>
<p><% foreach (var c in SiteNewsHelper.GetNewsCategoryList(cid.Substring(0, 2))) { %><a href="/Web/NewsList/<%: c.CategoryId %>"><%: c.Name %></a> <% } %></p>
<ul>
<% foreach (DataRow r in Model.DT.Rows) { %>
<li><a href="/Web/News/<%: r["Id"] %>"><%: r["Title"] %></a> <%: r["PubTime"] %></li>
<% } %>
</ul>
<%= Model.PagerString %>
</asp:Content>
