<%@ Page Language="C#" MasterPageFile="~/Admin/Views/Shared/admin.Master" Inherits="System.Web.Mvc.ViewPageBase" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h2>发送消息</h2>
<form action="/Sys/SysMessageAddAction" method="post">
DeptIds <input name="DeptIds" /> UserIds <input name="UserIds" /> <a href="javascript:window.open('/Sys/SelectReceiver','receiver','width=600,height=500');void(0)">选择</a><br />
Title <input name="Title" /><br />
Memo<br /><textarea name="Memo" rows="6" cols="60"></textarea><br />
<input type="submit" value="发送" /> <a href="/Sys/SysMessageList">返回</a>
</form>
</asp:Content>
