<%@ Page Language="C#" MasterPageFile="~/Admin/Views/Shared/admin.Master" Inherits="System.Web.Mvc.ViewPageBase<CYDAREL.OA.Models.SysMenu>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h2>编辑菜单</h2>
<form action="/Sys/SysMenuEditAction/<%: Model.Id %>" method="post">
MenuId <input name="MenuId" value="<%: Model.MenuId %>" /><br />
MenuName <input name="MenuName" value="<%: Model.MenuName %>" /><br />
NavigateUrl <input name="NavigateUrl" value="<%: Model.NavigateUrl %>" /><br />
Target <input name="Target" value="<%: Model.Target %>" /><br />
SortId <input name="SortId" value="<%: Model.SortId %>" /><br />
IconName <input name="IconName" value="<%: Model.IconName %>" /><br />
IsShow <select name="IsShow"><option value="true">是</option><option value="false"<%= Model.IsShow == true ? "" : " selected=\"selected\"" %>>否</option></select><br />
IsValidate <select name="IsValidate"><option value="true">是</option><option value="false"<%= Model.IsValidate == true ? "" : " selected=\"selected\"" %>>否</option></select><br />
<input type="submit" value="保存" /> <a href="/Sys/SysMenuList">返回</a>
</form>
</asp:Content>
