<%@ Page Language="C#" MasterPageFile="~/Admin/Views/Shared/admin.Master" Inherits="System.Web.Mvc.ViewPageBase<CYDAREL.OA.Library.Pager>" %>
<%@ Import Namespace="System.Data" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h2>投票管理</h2>
<a href="/Site/VoteAdd">添加</a>
<table>
<tr><th>Title</th><th>BeginTime</th><th>EndTime</th><th>OnTop</th><th></th></tr>
<% foreach (DataRow r in Model.DT.Rows) { %>
<tr><td><a href="/Site/VoteView/<%: r["Id"] %>"><%: r["Title"] %></a></td><td><%: r["BeginTime"] %></td><td><%: r["EndTime"] %></td><td><%: r["OnTop"].ToSelectString("是", "否") %></td>
<td><a href="/Site/VoteEdit/<%: r["Id"] %>">编辑</a> <a href="/Site/VoteDelete/<%: r["Id"] %>">删除</a> <a href="/Web/VoteView/<%: r["Id"] %>" target="_blank">前台</a></td></tr>
<% } %>
</table>
<%= Model.PagerString %>
</asp:Content>
