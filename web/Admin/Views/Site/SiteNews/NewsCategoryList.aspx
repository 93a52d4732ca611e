<%@ Page Language="C#" MasterPageFile="~/Admin/Views/Shared/admin.Master" Inherits="System.Web.Mvc.ViewPageBase<CYDAREL.OA.Models.SiteNewsCategory>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h2>新闻分类</h2>
<table>
<tr><th>CategoryId</th><th>Name</th><th>SortNo</th><th></th></tr>
<% foreach (var c in (List<CYDAREL.OA.Models.SiteNewsCategory>)ViewData["NewsCategoryList"]) { %>
<tr><td><%: c.CategoryId %></td><td><a href="/Site/NewsList?CategoryId=<%: c.CategoryId %>"><%: c.Name %></a></td><td><%: c.SortNo %></td>
<td><a href="/Site/NewsCategoryList/<%: c.Id %>">编辑</a> <a href="/Site/NewsCategoryDelete/<%: c.Id %>">删除</a> <a href="/Site/NewsAdd?CategoryId=<%: c.CategoryId %>">添加新闻</a></td></tr>
<% } %>
</table>
<h3><%= Model.Id > 0 ? "编辑分类" : "添加分类" %></h3>
<form action="/Site/NewsCategorySaveAction/<%: Model.Id %>" method="post">
CategoryId (2位为大类, 4位为小类) <input name="CategoryId" value="<%: Model.CategoryId ?? ViewData["CategoryId"] %>" /><br />
Name <input name="Name" value="<%: Model.Name %>" /><br />
SortNo <input name="SortNo" value="<%: Model.SortNo %>" /><br />
NeedImage <select name="NeedImage"><option value="false">否</option><option value="true"<%= Model.NeedImage == true ? " selected=\"selected\"" : "" %>>是</option></select>
NeedAttachment <select name="NeedAttachment"><option value="false">否</option><option value="true"<%= Model.NeedAttachment == true ? " selected=\"selected\"" : "" %>>是</option></select>
NeedShortDescription <select name="NeedShortDescription"><option value="false">否</option><option value="true"<%= Model.NeedShortDescription == true ? " selected=\"selected\"" : "" %>>是</option></select>
NeedSmallImageUrl <select name="NeedSmallImageUrl"><option value="false">否</option><option value="true"<%= Model.NeedSmallImageUrl == true ? " selected=\"selected\"" : "" %>>是</option></select><br />
<input type="submit" value="保存" /> <a href="/Site/NewsCategoryList">新建</a>
</form>
</asp:Content>
