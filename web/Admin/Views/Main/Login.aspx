<%@ Page Language="C#" MasterPageFile="~/Admin/Views/Shared/admin.Master" Inherits="System.Web.Mvc.ViewPage" %>
<asp:Content ContentPlaceHolderID="head" runat="server">
<script type="text/javascript">
if (top != self) top.location.href = self.location.href;
function NewCode() { document.getElementById("codeImage").src = "/Main/ValidationCode?" + Math.random(); }
window.onpageshow = NewCode;
</script>
</asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<form class="login" method="post" action="/Main/LoginAction">
<h1>CYDAREL.OA</h1>
<input type="hidden" name="refer" value="<%: Request["refer"] %>" />
<p><label>用户名 <input type="text" name="UserName" /></label></p>
<p><label>密码 <input type="password" name="Password" /></label></p>
<p><label>验证码 <input type="text" name="code" size="6" autocomplete="off" /></label>
<img id="codeImage" alt="验证码" title="看不清，换一张" width="100" height="30" onclick="NewCode()" /></p>
<p><label><input type="checkbox" name="SaveCookies" value="true" /> 下次自动登录</label></p>
<p><input type="submit" value="登录" /></p>
</form>
</asp:Content>
