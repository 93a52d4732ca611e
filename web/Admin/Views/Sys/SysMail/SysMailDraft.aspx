<%@ Page Language="C#" MasterPageFile="~/Admin/Views/Shared/admin.Master" Inherits="System.Web.Mvc.ViewPageBase<CYDAREL.OA.Library.Pager>" %>
<%@ Import Namespace="System.Data" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h2>草稿箱</h2>
<p><a href="/Sys/SysMailAdd">写公文</a> <a href="/Sys/SysMailList">收件箱</a> <a href="/Sys/SysMailList?DealStatus=0">待处理</a> <a href="/Sys/SysMailDraft">草稿箱</a> <a href="/Sys/SysMailSent">发件箱</a></p>
<table>
<tr><th>Title</th><th>UserNames</th><th>DeptNames</th><th>SaveTime</th><th>AttachmentCount</th><th></th></tr>
<% foreach (DataRow r in Model.DT.Rows) { %>
<tr><td><a href="/Sys/SysMailEdit/<%: r["Id"] %>"><%: r["Title"] %></a></td><td><%: r["UserNames"] %></td><td><%: r["DeptNames"] %></td><td><%: r["SaveTime"] %></td><td><%: r["AttachmentCount"] %></td>
<td><a href="/Sys/SysMailDelete/<%: r["Id"] %>">删除</a></td></tr>
<% } %>
</table>
<%= Model.PagerString %>
</asp:Content>
