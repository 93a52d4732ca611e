<%@ Page Language="C#" MasterPageFile="~/Admin/Views/Shared/admin.Master" Inherits="System.Web.Mvc.ViewPageBase<CYDAREL.OA.Library.Pager>" %>
<%@ Import Namespace="System.Data" %>
<%@ Import Namespace="CYDAREL.OA.Models" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h2>验证规则</h2>
<a href="/Sys/SysValidatorConfigAdd">添加规则</a> <a href="/Sys/SysValidatorEntityList">验证实体</a>
<p>实体: <% foreach (var e in (List<SysValidatorEntity>)ViewData["SysValidatorEntityList"]) { %><a href="/Sys/SysValidatorConfigList?EntityName=<%: Url.Encode(e.EntityName) %>"><%: e.EntityName %></a> <% } %></p>
<table>
<tr><th>EntityName</th><th>FieldName</th><th>Description</th><th>FieldType</th><th>Required</th><th>MinLength</th><th>MaxLength</th><th>MinValue</th><th>MaxValue</th><th>RegularExpression</th><th></th></tr>
<% foreach (DataRow r in Model.DT.Rows) { %>
<tr><td><%: r["EntityName"] %></td><td><%: r["FieldName"] %></td><td><%: r["Description"] %></td><td><%: r["FieldType"] %></td><td><%: r["Required"] %></td><td><%: r["MinLength"] %></td><td><%: r["MaxLength"] %></td><td><%: r["MinValue"] %></td><td><%: r["MaxValue"] %></td><td><%: r["RegularExpression"] %></td>
<td><a href="/Sys/SysValidatorConfigEdit/<%: r["Id"] %>">编辑</a> <a href="/Sys/SysValidatorConfigDelete/<%: r["Id"] %>">删除</a></td></tr>
<% } %>
</table>
<%= Model.PagerString %>
</asp:Content>
