<%@ Page Language="C#" MasterPageFile="~/Admin/Views/Web/Web.Master" Inherits="System.Web.Mvc.ViewPageBase<CYDAREL.OA.Models.SiteNew>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<p><a href="/Web/NewsList/<%: Model.CategoryId %>"><%: SiteNewsHelper.GetNewsCategoryName(Model.CategoryId) %></a></p>
<h2><%: Model.Title %></h2>
<p><%: Model.Author %> <%: Model.PubTime %> 阅读: <%: Model.ReadCount %> <a href="/Web/NewsPrint/<%: Model.Id %>" target="_blank">打印</a></p>
<% if (!string.IsNullOrEmpty(Model.ImageUrl)) { %><img src="<%: Model.ImageUrl %>" alt="" /><% } %>
<div><%= Model.Description %></div>
<ul>
<% foreach (var a in (List<CYDAREL.OA.Models.SiteNewsAttachment>)ViewData["AttachmentList"]) { %>
<li><a href="/Web/NewsFile/<%: a.Id %>"><%: a.Name %></a></li>
<% } %>
</ul>
</asp:Content>
