<%@ Page Language="C#" MasterPageFile="~/Admin/Views/Shared/admin.Master" Inherits="System.Web.Mvc.ViewPageBase<CYDAREL.OA.Models.SysMailFile>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h2>编辑邮件附件</h2>
<form action="/Sys/SysMailFileEditAction/<%: Model.Id %>" method="post">
MailId <input name="MailId" value="<%: Model.MailId %>" /><br />
MailUserId <input name="MailUserId" value="<%: Model.MailUserId %>" /><br />
UserId <input name="UserId" value="<%: Model.UserId %>" /><br />
FileGuid <input name="FileGuid" value="<%: Model.FileGuid %>" /><br />
FileName <input name="FileName" value="<%: Model.FileName %>" /><br />
Title <input name="Title" value="<%: Model.Title %>" /><br />
ContentType <input name="ContentType" value="<%: Model.ContentType %>" /><br />
ContentLength <input name="ContentLength" value="<%: Model.ContentLength %>" /><br />
CreatedTime <input name="CreatedTime" value="<%: Model.CreatedTime %>" /><br />
<input type="submit" value="保存" /> <a href="/Sys/SysMailFileList">返回</a>
</form>
</asp:Content>
