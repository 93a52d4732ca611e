<%@ Page Language="C#" MasterPageFile="~/Admin/Views/Shared/admin.Master" Inherits="System.Web.Mvc.ViewPage<List<CYDAREL.OA.Models.v_SysUserInMenu>>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<ul class="menu">
<% foreach (var menu in Model) { %>
<li class="level<%= menu.MenuId.Length %>"><% if (string.IsNullOrEmpty(menu.NavigateUrl)) { %><%: menu.MenuName %><% } else { %><a href="<%: menu.NavigateUrl %>" target="<%: string.IsNullOrEmpty(menu.Target) ? "main" : menu.Target %>"><%: menu.MenuName %></a><% } %></li>
<% } %>
</ul>
</asp:Content>
