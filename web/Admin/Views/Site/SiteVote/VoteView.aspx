<%@ Page Language="C#" MasterPageFile="~/Admin/Views/Shared/admin.Master" Inherits="System.Web.Mvc.ViewPageBase<CYDAREL.OA.Models.SiteVote>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<% var items = (List<CYDAREL.OA.Models.SiteVoteItem>)ViewData["ItemList"]; var total = items.Sum(o => o.Count ?? 0); %>
<h2><%: Model.Title %></h2>
<p><%: Model.BeginTime %> - <%: Model.EndTime %></p>
<div><%: Model.Description %></div>
<table>
<tr><th>选项</th><th>票数</th><th>比例</th></tr>
<% foreach (var i in items) { %>
<tr><td><%: i.Title %></td><td><%: i.Count %></td><td><%: total == 0 ? 0 : (i.Count ?? 0) * 100 / total %>%</td></tr>
<% } %>
</table>
<a href="/Site/VoteEdit/<%: Model.Id %>">编辑</a> <a href="/Site/VoteList">返回</a>
</asp:Content>
