<%@ Page Language="C#" MasterPageFile="~/Admin/Views/Shared/admin.Master" Inherits="System.Web.Mvc.ViewPageBase<CYDAREL.OA.Library.Pager>" %>
<%@ Import Namespace="System.Data" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h2>邮件发送记录</h2>
<form action="/Sys/SysMailHistoryList" method="get">
mailto <input name="mailto" value="<%: Request["mailto"] %>" /> title <input name="title" value="<%: Request["title"] %>" />
startTime <input name="startTime" value="<%: Request["startTime"] %>" /> endTime <input name="endTime" value="<%: Request["endTime"] %>" />
ResultSuccessful <select name="ResultSuccessful"><option value=""></option><option value="true">成功</option><option value="false">失败</option></select>
<input type="submit" value="查询" /> <a href="/Sys/SysMailHistoryAdd">添加</a>
</form>
<table>
<tr><th>MailTo</th><th>MailFrom</th><th>Title</th><th>FilesCount</th><th>SendTime</th><th>ResultSuccessful</th><th>ResultMessage</th><th></th></tr>
<% foreach (DataRow r in Model.DT.Rows) { %>
<tr><td><%: r["MailTo"] %></td><td><%: r["MailFrom"] %></td><td><a href="/Sys/SysMailHistoryView/<%: r["Id"] %>"><%: r["Title"] %></a></td><td><%: r["FilesCount"] %></td><td><%: r["SendTime"] %></td><td><%: r["ResultSuccessful"] %></td><td><%: r["ResultMessage"] %></td>
<td><a href="/Sys/SysMailHistoryEdit/<%: r["Id"] %>">编辑</a> <a href="/Sys/SysMailHistoryDelete/<%: r["Id"] %>">删除</a></td></tr>
<% } %>
</table>
<%= Model.PagerString %>
</asp:Content>
