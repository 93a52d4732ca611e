<%@ Page Language="C#" MasterPageFile="~/Admin/Views/Shared/admin.Master" Inherits="System.Web.Mvc.ViewPageBase<CYDAREL.OA.Library.Pager>" %>
<%@ Import Namespace="System.Data" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h2>邮件附件</h2>
<a href="/Sys/SysMailFileAdd">添加</a>
<table>
<tr><th>Id</th><th>FileName</th><th>Title</th><th>ContentType</th><th>ContentLength</th><th>MailId</th><th>MailUserId</th><th>UserId</th><th>CreatedTime</th><th></th></tr>
<% foreach (DataRow r in Model.DT.Rows) { %>
<tr><td><%: r["Id"] %></td><td><a href="/Sys/SysMailFileView/<%: r["Id"] %>"><%: r["FileName"] %></a></td><td><%: r["Title"] %></td><td><%: r["ContentType"] %></td><td><%: r["ContentLength"] %></td><td><%: r["MailId"] %></td><td><%: r["MailUserId"] %></td><td><%: r["UserId"] %></td><td><%: r["CreatedTime"] %></td>
<td><a href="/Sys/SysMailFileEdit/<%: r["Id"] %>">编辑</a> <a href="/Sys/SysMailFileDelete/<%: r["Id"] %>">删除</a></td></tr>
<% } %>
</table>
<%= Model.PagerString %>
</asp:Content>
