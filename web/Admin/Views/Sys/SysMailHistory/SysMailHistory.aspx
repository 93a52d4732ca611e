<%@ Page Language="C#" MasterPageFile="~/Admin/Views/Shared/admin.Master" Inherits="System.Web.Mvc.ViewPageBase<CYDAREL.OA.Models.SysMailHistory>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h2>邮件发送记录</h2>
<form action="/Sys/SysMailHistorySave/<%: Model.Id %>" method="post">
MailTo <input name="MailTo" value="<%: Model.MailTo %>" /><br />
MailFrom <input name="MailFrom" value="<%: Model.MailFrom %>" /><br />
Title <input name="Title" value="<%: Model.Title %>" /><br />
FilesCount <input name="FilesCount" value="<%: Model.FilesCount %>" /><br />
SendTime <input name="SendTime" value="<%: Model.SendTime %>" /><br />
ResultSuccessful <select name="ResultSuccessful"><option value="true">成功</option><option value="false"<%= Model.ResultSuccessful ? "" : " selected=\"selected\"" %>>失败</option></select><br />
ResultMessage <input name="ResultMessage" value="<%: Model.ResultMessage %>" /><br />
Content<br /><textarea name="Content" rows="6" cols="60"><%: Model.Content %></textarea><br />
<input type="submit" value="保存" /> <a href="/Sys/SysMailHistoryList">返回</a>
</form>
</asp:Content>
