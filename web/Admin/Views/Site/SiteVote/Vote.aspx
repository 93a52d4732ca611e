<%@ Page Language="C#" MasterPageFile="~/Admin/Views/Shared/admin.Master" Inherits="System.Web.Mvc.ViewPageBase<CYDAREL.OA.Models.SiteVote>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<% var vote = Model ?? new CYDAREL.OA.Models.SiteVote(); var items = ViewData["ItemList"] as List<CYDAREL.OA.Models.SiteVoteItem> ?? new List<CYDAREL.OA.Models.SiteVoteItem>(); %>
<h2>投票</h2>
<form action="/Site/VoteSaveAction/<%: vote.Id %>" method="post">
Title <input name="Title" value="<%: vote.Title %>" /><br />
MaxSelect <input name="MaxSelect" value="<%: vote.MaxSelect %>" /><br />
BeginTime <input name="BeginTime" value="<%: vote.BeginTime %>" /> EndTime <input name="EndTime" value="<%: vote.EndTime %>" /><br />
OnTop <select name="OnTop"><option value="false">否</option><option value="true"<%= vote.OnTop == true ? " selected=\"selected\"" : "" %>>是</option></select><br />
Description<br /><textarea name="Description" rows="4" cols="80"><%: vote.Description %></textarea><br />
<table>
<tr><th>选项</th><th>票数</th><th></th></tr>
<% foreach (var i in items) { %>
<tr><td><input type="hidden" name="DtlId" value="<%: i.Id %>" /><input name="Title<%: i.Id %>" value="<%: i.Title %>" /></td><td><input name="Count<%: i.Id %>" value="<%: i.Count %>" /></td>
<td><a href="/Site/VoteItemDelete/<%: i.Id %>">删除</a></td></tr>
<% } %>
<% for (int n = -1; n >= -3; n--) { %>
<tr><td><input type="hidden" name="DtlId" value="<%= n %>" /><input name="Title<%= n %>" /></td><td><input name="Count<%= n %>" value="0" /></td><td></td></tr>
<% } %>
</table>
<input type="submit" value="保存" /> <a href="/Site/VoteList">返回</a>
<% if (vote.Id > 0) { %><a href="/Site/VoteView/<%: vote.Id %>">查看</a><% } %>
</form>
</asp:Content>
