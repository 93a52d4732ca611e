<%@ Page Language="C#" MasterPageFile="~/Admin/Views/Shared/admin.Master" Inherits="System.Web.Mvc.ViewPageBase<CYDAREL.OA.Library.Pager>" %>
<%@ Import Namespace="System.Data" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h2>收件人</h2>
<a href="/Sys/SysMailUserAdd">添加</a>
<table>
<tr><th>Id</th><th>MailId</th><th>UserId</th><th>IsRead</th><th>ReadTime</th><th>IsFinish</th><th>DealStatus</th><th>Remark</th><th>FinishTime</th><th>Visible</th><th>AttachmentCount</th><th></th></tr>
<% foreach (DataRow r in Model.DT.Rows) { %>
<tr><td><%: r["Id"] %></td><td><%: r["MailId"] %></td><td><%: r["UserId"] %></td><td><%: r["IsRead"] %></td><td><%: r["ReadTime"] %></td><td><%: r["IsFinish"] %></td><td><%: r["DealStatus"] %></td><td><%: r["Remark"] %></td><td><%: r["FinishTime"] %></td><td><%: r["Visible"] %></td><td><%: r["AttachmentCount"] %></td>
<td><a href="/Sys/SysMailUserEdit/<%: r["Id"] %>">编辑</a> <a href="/Sys/SysMailUserDelete/<%: r["Id"] %>">删除</a></td></tr>
<% } %>
</table>
<%= Model.PagerString %>
</asp:Content>
