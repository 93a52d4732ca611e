<%@ Page Language="C#" MasterPageFile="~/Admin/Views/Shared/admin.Master" Inherits="System.Web.Mvc.ViewPageBase<CYDAREL.OA.Models.SysMail>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h2><%: Model.Title %></h2>
<p><%: Model.SentTime %> ImportantLevel <%: Model.ImportantLevel %> FinishStatus <%: Model.FinishStatus %></p>
<div><%= Model.Description %></div>
<% foreach (var f in Model.AttachmentList) { %>
<a href="/Sys/SysMailFileView/<%: f.Id %>"><%: f.FileName %></a> (<%: f.ContentLength %>)<br />
<% } %>
<table>
<tr><th>ToUserName</th><th>DepartmentName</th><th>IsRead</th><th>ReadTime</th><th>DealStatus</th><th>Remark</th><th>FinishTime</th><th>UserAttachmentCount</th></tr>
<% foreach (var u in Model.UserList) { %>
<tr><td><a href="/Sys/SysMailUserView/<%: u.Id %>"><%: u.ToUserName %></a></td><td><%: u.DepartmentName %></td><td><%: u.IsRead %></td><td><%: u.ReadTime %></td><td><%: u.DealStatus %></td><td><%: u.Remark %></td><td><%: u.FinishTime %></td><td><%: u.UserAttachmentCount %></td></tr>
<% } %>
</table>
<a href="/Sys/SysMailDelete/<%: Model.Id %>">删除</a> <a href="/Sys/SysMailSent">返回</a>
</asp:Content>
