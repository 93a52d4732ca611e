<%@ Page Language="C#" MasterPageFile="~/Admin/Views/Shared/admin.Master" Inherits="System.Web.Mvc.ViewPageBase" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h2>添加角色</h2>
<form action="/Sys/SysRoleAddAction" method="post">
RoleName <input name="RoleName" /><br />
Memo <input name="Memo" /><br />
<input type="submit" value="保存" /> <a href="/Sys/SysRoleList">返回</a>
</form>
</asp:Content>
