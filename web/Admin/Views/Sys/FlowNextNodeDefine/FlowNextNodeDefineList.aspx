<%@ Page Language="C#" MasterPageFile="~/Admin/Views/Shared/admin.Master" Inherits="System.Web.Mvc.ViewPageBase<CYDAREL.OA.Models.FlowDefine>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h2><%: Model.Name %> 流程走向</h2>
<a href="/Sys/FlowNextNodeDefineAdd/<%: Model.Id %>">添加</a>
<table>
<tr><th>SortNo</th><th>Name</th><th>NodeDefineId</th><th>NextNodeDefineId</th><th></th></tr>
<% foreach (var n in Model.FlowNextNodeDefines.OrderBy(o => o.SortNo)) { %>
<tr><td><%: n.SortNo %></td><td><a href="/Sys/FlowNextNodeDefineView/<%: n.Id %>"><%: n.Name %></a></td><td><%: n.NodeDefineId %></td><td><%: n.NextNodeDefineId %></td>
<td><a href="/Sys/FlowNextNodeDefineEdit/<%: n.Id %>">编辑</a> <a href="/Sys/FlowNextNodeDefineDelete/<%: n.Id %>">删除</a></td></tr>
<% } %>
</table>
<a href="/Sys/FlowDefineList">返回</a>
</asp:Content>
