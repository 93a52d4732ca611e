<%@ Page Language="C#" MasterPageFile="~/Admin/Views/Web/Web.Master" Inherits="System.Web.Mvc.ViewPageBase<CYDAREL.OA.Models.SiteVote>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<% var items = (List<CYDAREL.OA.Models.SiteVoteItem>)ViewData["ItemList"]; var total = items.Sum(o => o.Count ?? 0); %>
<h2><%: Model.Title %></h2>
<div><%: Model.Description %></div>
<form action="/Web/VoteAction/<%: Model.Id %>" method="post">
<table>
<% foreach (var i in items) { %>
<tr><td><label><input type="radio" name="VoteItemId" value="<%: i.Id %>" /><%: i.Title %></label></td><td><%: i.Count %> 票</td><td><%: total == 0 ? 0 : (i.Count ?? 0) * 100 / total %>%</td></tr>
<% } %>
</table>
<input type="submit" value="投票" />
</form>
</asp:Content>
