<%@ Page Language="C#" MasterPageFile="~/Admin/Views/Shared/admin.Master" Inherits="System.Web.Mvc.ViewPageBase<List<CYDAREL.OA.Models.SiteMenu>>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h2>网站导航 <%: CYDAREL.OA.Library.Helpers.SiteMenuHelper.GetMenuName(ViewData["ParentId"] as long?) %></h2>
<a href="/Site/SiteMenuAdd/<%: ViewData["ParentId"] %>">添加</a> <a href="/Site/SiteMenuList">顶级菜单</a>
<table>
<tr><th>SortNo</th><th>Title</th><th>MenuKey</th><th>Url</th><th>子菜单</th><th></th></tr>
<% foreach (var m in Model) { %>
<tr><td><%: m.SortNo %></td><td><a href="/Site/SiteMenuView/<%: m.Id %>"><%: m.Title %></a></td><td><%: m.MenuKey %></td><td><%: m.Url %></td>
<td><a href="/Site/SiteMenuList/<%: m.Id %>">子菜单(<%: CYDAREL.OA.Library.Helpers.SiteMenuHelper.GetChildCount(m.Id) %>)</a></td>
<td><a href="/Site/SiteMenuEdit/<%: m.Id %>">编辑</a> <a href="/Site/SiteMenuDelete/<%: m.Id %>">删除</a></td></tr>
<% } %>
</table>
</asp:Content>
