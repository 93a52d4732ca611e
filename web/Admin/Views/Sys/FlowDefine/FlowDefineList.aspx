<%@ Page Language="C#" MasterPageFile="~/Admin/Views/Shared/admin.Master" Inherits="System.Web.Mvc.ViewPageBase<CYDAREL.OA.Library.Pager>" %>
<%@ Import Namespace="System.Data" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h2>审批流程</h2>
<a href="/Sys/FlowDefineAdd">添加</a>
<table>
<tr><th>GroupId</th><th>Name</th><th>Description</th><th></th></tr>
<% foreach (DataRow r in Model.DT.Rows) { %>
<tr><td><%: r["GroupId"] %></td><td><a href="/Sys/FlowDefineView/<%: r["Id"] %>"><%: r["Name"] %></a></td><td><%: r["Description"] %></td>
<td><a href="/Sys/FlowNextNodeDefineList/<%: r["Id"] %>">流程走向</a> <a href="/Sys/FlowDefineEdit/<%: r["Id"] %>">编辑</a> <a href="/Sys/FlowDefineDelete/<%: r["Id"] %>">删除</a></td></tr>
<% } %>
</table>
<%= Model.PagerString %>
</asp:Content>
