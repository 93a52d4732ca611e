<%@ Page Language="C#" MasterPageFile="~/Admin/Views/Shared/admin.Master" Inherits="System.Web.Mvc.ViewPage" %>
<asp:Content ContentPlaceHolderID="head" runat="server">
<script type="text/javascript" src="/Scripts/md5.js"></script>
<script type="text/javascript">
if (top != self) top.location.href = self.location.href;
var challenge = "";
function NewCaptCha() {
  var xhr = new XMLHttpRequest();
  xhr.open("GET", "/Main/GetCaptCha?" + Math.random());
  xhr.onload = function () {
    challenge = JSON.parse(xhr.responseText).challenge;
    document.getElementById("gap").style.left = parseInt(challenge.substr(32), 16) + "px";
    document.getElementById("slider").value = 0;
  };
  xhr.send();
}
function Answer() {
  var x = document.getElementById("slider").value;
  var validate = x + "_" + md5(challenge + x);
  document.getElementById("geetest_challenge").value = challenge;
  document.getElementById("geetest_validate").value = validate;
  document.getElementById("geetest_seccode").value = validate + "|offline";
  return true;
}
window.onpageshow = NewCaptCha;
</script>
</asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<form class="login" method="post" action="/Main/LoginAction" onsubmit="return Answer()">
<h1>CYDAREL.OA</h1>
<input type="hidden" name="refer" value="<%: Request["refer"] %>" />
<input type="hidden" id="geetest_challenge" name="geetest_challenge" />
<input type="hidden" id="geetest_validate" name="geetest_validate" />
<input type="hidden" id="geetest_seccode" name="geetest_seccode" />
<p><label>用户名 <input type="text" name="UserName" /></label></p>
<p><label>密码 <input type="password" name="Password" /></label></p>
<p>拖动滑块到缺口处 <a href="javascript:NewCaptCha()">换一个</a></p>
<div style="position:relative;width:264px;height:12px;background:#ddd"><span id="gap" style="position:absolute;top:0;width:8px;height:12px;background:#36c"></span></div>
<input type="range" id="slider" min="0" max="255" value="0" style="width:264px;margin:0" />
<p><label><input type="checkbox" name="SaveCookies" value="true" /> 下次自动登录</label></p>
<p><input type="submit" value="登录" /></p>
</form>
</asp:Content>
