<%@ Page Language="C#" MasterPageFile="~/Admin/Views/Shared/admin.Master" Inherits="System.Web.Mvc.ViewPageBase<CYDAREL.OA.Models.SiteMenu>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h2><%: Model.Title %></h2>
<p>上级: <%: CYDAREL.OA.Library.Helpers.SiteMenuHelper.GetMenuName(Model.ParentId) %></p>
<p>MenuKey: <%: Model.MenuKey %> Url: <%: Model.Url %> Target: <%: Model.Target %> SortNo: <%: Model.SortNo %></p>
<div><%: Model.Description %></div>
<a href="/Site/SiteMenuEdit/<%: Model.Id %>">编辑</a> <a href="/Site/SiteMenuList/<%: Model.ParentId %>">返回</a>
</asp:Content>
