<%@ Page Language="C#" MasterPageFile="~/Admin/Views/Web/Web.Master" Inherits="System.Web.Mvc.ViewPageBase<CYDAREL.OA.Models.SiteContent>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<% if (Model == null) { %>
<p>没有找到该页面</p>
<% } else { %>
<ul>
<% foreach (var c in SiteContentHelper.GetChildSiteContent(Model.Keyword)) { %>
<li><a href="/Web/Content/<%: c.Keyword %>"><%: c.Title %></a></li>
<% } %>
</ul>
<h2><%: Model.Title %></h2>
<div><%= Model.Content %></div>
<% } %>
</asp:Content>
