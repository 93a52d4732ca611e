<%@ Page Language="C#" MasterPageFile="~/Admin/Views/Shared/admin.Master" Inherits="System.Web.Mvc.ViewPageBase<CYDAREL.OA.Models.SysMail>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h2>编辑草稿</h2>
<form action="/Sys/SysMailEditAction/<%: Model.Id %>" method="post" enctype="multipart/form-data">
DeptIds <input name="DeptIds" value="<%: Model.DeptIds %>" /> UserIds <input name="UserIds" value="<%: Model.UserIds %>" /> <a href="javascript:window.open('/Sys/SelectReceiver','receiver','width=600,height=500');void(0)">选择</a><br />
Title <input name="Title" value="<%: Model.Title %>" /><br />
ImportantLevel <input name="ImportantLevel" value="<%: Model.ImportantLevel %>" /><br />
Description<br /><textarea name="Description" rows="8" cols="60"><%: Model.Description %></textarea><br />
<% foreach (var f in Model.AttachmentList) { %>
<a href="/Sys/SysMailFileView/<%: f.Id %>"><%: f.FileName %></a> (<%: f.ContentLength %>) <a href="/Sys/SysMailFileDelete/<%: f.Id %>">删除</a><br />
<% } %>
附件 <input type="file" name="File1" /> <input type="file" name="File2" /><br />
IsSent <select name="IsSent"><option value="false">存草稿</option><option value="true">发送</option></select><br />
<input type="submit" value="保存" /> <a href="/Sys/SysMailDraft">返回</a>
</form>
</asp:Content>
