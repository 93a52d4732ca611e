<%@ Page Language="C#" MasterPageFile="~/Admin/Views/Shared/admin.Master" Inherits="System.Web.Mvc.ViewPageBase<CYDAREL.OA.Library.Pager>" %>
<%@ Import Namespace="System.Data" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h2>审批节点</h2>
<form action="/Sys/FlowNodeDefineList" method="get">
GroupId <select name="GroupId"><option value="">全部</option><% foreach (var g in CacheHelper.FlowGroupList) { %><option value="<%: g.Id %>"<%= Request["GroupId"] == g.Id.ToString() ? " selected=\"selected\"" : "" %>><%: g.Name %></option><% } %></select>
name <input name="name" value="<%: Request["name"] %>" /> <input type="submit" value="查询" /> <a href="/Sys/FlowNodeDefineAdd">添加</a>
</form>
<table>
<tr><th>GroupId</th><th>SortNo</th><th>Key</th><th>Name</th><th>UrlString</th><th>IsEnd</th><th>NeedSelectOperator</th><th>NeedRemark</th><th></th></tr>
<% foreach (DataRow r in Model.DT.Rows) { %>
<tr><td><%: r["GroupId"] %></td><td><%: r["SortNo"] %></td><td><%: r["Key"] %></td><td><a href="/Sys/FlowNodeDefineView/<%: r["Id"] %>"><%: r["Name"] %></a></td><td><%: r["UrlString"] %></td><td><%: r["IsEnd"] %></td><td><%: r["NeedSelectOperator"] %></td><td><%: r["NeedRemark"] %></td>
<td><a href="/Sys/FlowNodeDefineEdit/<%: r["Id"] %>">编辑</a> <a href="/Sys/FlowNodeDefineDelete/<%: r["Id"] %>">删除</a></td></tr>
<% } %>
</table>
<%= Model.PagerString %>
</asp:Content>
