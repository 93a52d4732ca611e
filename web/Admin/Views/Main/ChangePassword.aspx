<%@ Page Language="C#" MasterPageFile="~/Admin/Views/Shared/admin.Master" Inherits="System.Web.Mvc.ViewPage" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h2>修改密码</h2>
<form method="post" action="/Main/ChangePasswordAction">
<p><label>原密码 <input type="password" name="OldPassword" /></label></p>
<p><label>新密码 <input type="password" name="NewPassword" /></label> (6-15位)</p>
<p><label>确认新密码 <input type="password" name="NewPassword2" /></label></p>
<p><input type="submit" value="保存" /></p>
</form>
</asp:Content>
