<%@ Page Language="C#" MasterPageFile="~/Admin/Views/Shared/admin.Master" Inherits="System.Web.Mvc.ViewPage" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h2>欢迎使用 CYDAREL.OA</h2>
<h3>公告</h3>
<ul>
<% foreach (var news in (List<CYDAREL.OA.Models.SysNew>)ViewData["NewsList"]) { %>
<li><a href="/Sys/SysNewsView/<%= news.Id %>"><%: news.Title %></a> <%: news.PubDate %></li>
<% } %>
</ul>
</asp:Content>
