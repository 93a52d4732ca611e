<%@ Page Language="C#" MasterPageFile="~/Admin/Views/Shared/admin.Master" Inherits="System.Web.Mvc.ViewPageBase<CYDAREL.OA.Library.Pager>" %>
<%@ Import Namespace="System.Data" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h2>收件箱</h2>
<p><a href="/Sys/SysMailAdd">写公文</a> <a href="/Sys/SysMailList">收件箱</a> <a href="/Sys/SysMailList?DealStatus=0">待处理</a> <a href="/Sys/SysMailDraft">草稿箱</a> <a href="/Sys/SysMailSent">发件箱</a></p>
<table>
<tr><th>Title</th><th>FromUserName</th><th>ImportantLevel</th><th>SentTime</th><th>IsRead</th><th>DealStatus</th><th>AttachmentCount</th></tr>
<% foreach (DataRow r in Model.DT.Rows) { %>
<tr><td><a href="/Sys/SysMailView/<%: r["Id"] %>"><%: r["Title"] %></a></td><td><%: r["FromUserName"] %></td><td><%: r["ImportantLevel"] %></td><td><%: r["SentTime"] %></td><td><%: r["IsRead"] %></td><td><%: r["DealStatus"] %></td><td><%: r["AttachmentCount"] %></td></tr>
<% } %>
</table>
<%= Model.PagerString %>
</asp:Content>
