<%@ Page Language="C#" MasterPageFile="~/Admin/Views/Shared/admin.Master" Inherits="System.Web.Mvc.ViewPageBase" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h2>添加收件人</h2>
<form action="/Sys/SysMailUserAddAction" method="post">
MailId <input name="MailId" /><br />
UserId <input name="UserId" /><br />
IsRead <select name="IsRead"><option value="false">否</option><option value="true">是</option></select><br />
IsFinish <select name="IsFinish"><option value="false">否</option><option value="true">是</option></select><br />
Visible <select name="Visible"><option value="true">是</option><option value="false">否</option></select><br />
DealStatus <input name="DealStatus" value="0" /><br />
Remark <input name="Remark" /><br />
<input type="submit" value="保存" /> <a href="/Sys/SysMailUserList">返回</a>
</form>
</asp:Content>
