<%@ Page Language="C#" MasterPageFile="~/Admin/Views/Shared/admin.Master" Inherits="System.Web.Mvc.ViewPageBase" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h2>添加邮件附件</h2>
<form action="/Sys/SysMailFileAddAction" method="post">
MailId <input name="MailId" /><br />
MailUserId <input name="MailUserId" /><br />
UserId <input name="UserId" /><br />
FileGuid <input name="FileGuid" /><br />
FileName <input name="FileName" /><br />
Title <input name="Title" /><br />
ContentType <input name="ContentType" /><br />
ContentLength <input name="ContentLength" /><br />
CreatedTime <input name="CreatedTime" /><br />
<input type="submit" value="保存" /> <a href="/Sys/SysMailFileList">返回</a>
</form>
</asp:Content>
