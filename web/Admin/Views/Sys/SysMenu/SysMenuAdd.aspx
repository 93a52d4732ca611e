<%@ Page Language="C#" MasterPageFile="~/Admin/Views/Shared/admin.Master" Inherits="System.Web.Mvc.ViewPageBase" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h2>添加菜单</h2>
<form action="/Sys/SysMenuAddAction" method="post">
MenuId <input name="MenuId" /><br />
MenuName <input name="MenuName" /><br />
NavigateUrl <input name="NavigateUrl" /><br />
Target <input name="Target" /><br />
SortId <input name="SortId" /><br />
IconName <input name="IconName" /><br />
IsShow <select name="IsShow"><option value="true">是</option><option value="false">否</option></select><br />
IsValidate <select name="IsValidate"><option value="true">是</option><option value="false">否</option></select><br />
<input type="submit" value="保存" /> <a href="/Sys/SysMenuList">返回</a>
</form>
</asp:Content>
