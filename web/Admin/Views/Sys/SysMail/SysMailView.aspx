<%@ Page Language="C#" MasterPageFile="~/Admin/Views/Shared/admin.Master" Inherits="System.Web.Mvc.ViewPageBase<CYDAREL.OA.Models.v_SysUserMail>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h2><%: Model.Title %></h2>
<p><%: Model.FromUserName %> (<%: Model.DepartmentName %>) <%: Model.SentTime %> ImportantLevel <%: Model.ImportantLevel %></p>
<div><%= Model.Description %></div>
<% foreach (var f in Model.Attachments) { %>
<a href="/Sys/SysMailFileView/<%: f.Id %>"><%: f.FileName %></a> (<%: f.ContentLength %>)<br />
<% } %>
<h3>处理</h3>
<% foreach (var f in Model.ReplyAttachments) { %>
<a href="/Sys/SysMailFileView/<%: f.Id %>"><%: f.FileName %></a><br />
<% } %>
<form action="/Sys/SysMailUserEditAction/<%: Model.Id %>" method="post" enctype="multipart/form-data">
DealStatus <select name="DealStatus"><option value="1">已处理</option><option value="2">不处理</option></select> (<%: Model.DealStatus %>)<br />
Remark<br /><textarea name="Remark" rows="4" cols="60"><%: Model.Remark %></textarea><br />
附件 <input type="file" name="File1" /><br />
<input type="submit" value="处理" /> <a href="/Sys/SysMailList">返回</a>
</form>
</asp:Content>
