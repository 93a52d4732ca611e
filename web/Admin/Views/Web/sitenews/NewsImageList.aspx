<%@ Page Language="C#" MasterPageFile="~/Admin/Views/Web/Web.Master" Inherits="System.Web.Mvc.ViewPageBase<CYDAREL.OA.Library.Pager>" %>
<%@ Import Namespace="System.Data" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h2>图片新闻</h2>
<% foreach (DataRow r in Model.DT.Rows) { %>
<div style="display:inline-block"><a href="/Web/News/<%: r["Id"] %>"><img src="<%: r["ImageUrl"] %>" width="160" height="120" alt="" /><br /><%: r["Title"] %></a></div>
<% } %>
<%= Model.PagerString %>
</asp:Content>
