<%@ Page Language="C#" MasterPageFile="~/Admin/Views/Shared/admin.Master" Inherits="System.Web.Mvc.ViewPageBase<CYDAREL.OA.Models.SiteMenu>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h2>编辑网站菜单</h2>
<form action="/Site/SiteMenuEditAction/<%: Model.Id %>" method="post">
<input type="hidden" name="ParentId" value="<%: Model.ParentId %>" />
MenuKey <input name="MenuKey" value="<%: Model.MenuKey %>" /><br />
Title <input name="Title" value="<%: Model.Title %>" /><br />
Url <input name="Url" value="<%: Model.Url %>" /><br />
Target <input name="Target" value="<%: Model.Target %>" /><br />
SortNo <input name="SortNo" value="<%: Model.SortNo %>" /><br />
Description<br /><textarea name="Description" rows="4" cols="80"><%: Model.Description %></textarea><br />
<input type="submit" value="保存" /> <a href="/Site/SiteMenuList/<%: Model.ParentId %>">返回</a>
</form>
</asp:Content>
