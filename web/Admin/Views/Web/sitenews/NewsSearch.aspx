<%@ Page Language="C#" MasterPageFile="~/Admin/Views/Web/Web.Master" Inherits="System.Web.Mvc.ViewPageBase<CYDAREL.OA.Library.Pager>" %>
<%@ Import Namespace="System.Data" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h2>搜索: <%: Request["title"] %></h2>
<ul>
<% foreach (DataRow r in Model.DT.Rows) { %>
<li><a href="/Web/News/<%: r["Id"] %>"><%: r["Title"] %></a> <%: r["PubTime"] %></li>
<% } %>
</ul>
<% if (Model.DT.Rows.Count == 0) { %><p>没有找到相关新闻</p><% } %>
<%= Model.PagerString %>
</asp:Content>
