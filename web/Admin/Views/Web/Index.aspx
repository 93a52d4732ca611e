<%@ Page Language="C#" MasterPageFile="~/Admin/Views/Web/Web.Master" Inherits="System.Web.Mvc.ViewPageBase" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<% var spaceId = SysSpaceHelper.CurrentSpace.Id; %>
<% foreach (var c in SiteNewsHelper.GetNewsCategoryList("", spaceId).Where(o => o.CategoryId.Length == 2)) { %>
<h3><a href="/Web/NewsList/<%: c.CategoryId %>"><%: c.Name %></a></h3>
<ul>
<% foreach (var n in SiteNewsHelper.GetMultiCategoryNews(c.CategoryId, 5, spaceId).OrderByDescending(o => o.PubTime).Take(10)) { %>
<li><a href="/Web/News/<%: n.Id %>"><%: n.Title %></a> <%: n.PubTime %></li>
<% } %>
</ul>
<% } %>
<% foreach (var v in CYDAREL.OA.BLL.BLLFactory.BF.Context.SiteVotes.Where(o => o.OnTop == true).OrderByDescending(o => o.Id).ToList()) { %>
<h3>投票: <a href="/Web/VoteView/<%: v.Id %>"><%: v.Title %></a></h3>
<form action="/Web/VoteAction/<%: v.Id %>" method="post">
<% foreach (var i in CYDAREL.OA.BLL.BLLFactory.BF.Context.SiteVoteItems.Where(o => o.VoteId == v.Id).OrderBy(o => o.Id).ToList()) { %>
<label><input type="radio" name="VoteItemId" value="<%: i.Id %>" /><%: i.Title %></label><br />
<% } %>
<input type="submit" value="投票" /> <a href="/Web/VoteView/<%: v.Id %>">查看结果</a>
</form>
<% } %>
</asp:Content>
