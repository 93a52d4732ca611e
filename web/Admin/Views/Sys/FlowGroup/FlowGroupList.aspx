<%@ Page Language="C#" MasterPageFile="~/Admin/Views/Shared/admin.Master" Inherits="System.Web.Mvc.ViewPageBase<CYDAREL.OA.Library.Pager>" %>
<%@ Import Namespace="System.Data" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h2>审批组</h2>
<a href="/Sys/FlowGroupAdd">添加</a>
<table>
<tr><th>Key</th><th>Name</th><th>Description</th><th></th></tr>
<% foreach (DataRow r in Model.DT.Rows) { %>
<tr><td><%: r["Key"] %></td><td><a href="/Sys/FlowGroupView/<%: r["Id"] %>"><%: r["Name"] %></a></td><td><%: r["Description"] %></td>
<td><a href="/Sys/FlowNodeDefineList?GroupId=<%: r["Id"] %>">审批节点</a> <a href="/Sys/FlowGroupEdit/<%: r["Id"] %>">编辑</a> <a href="/Sys/FlowGroupDelete/<%: r["Id"] %>">删除</a></td></tr>
<% } %>
</table>
<%= Model.PagerString %>
</asp:Content>
