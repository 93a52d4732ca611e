<%@ Page Language="C#" MasterPageFile="~/Admin/Views/Shared/admin.Master" Inherits="System.Web.Mvc.ViewPageBase<System.Collections.Generic.List<CYDAREL.OA.Models.SysValidatorConfig>>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h2>验证规则 <%: Request["EntityName"] %></h2>
<a href="/Sys/SysValidatorConfigAdd">添加规则</a> <a href="/Sys/SysValidatorConfig">全部</a>
<table>
<tr><th>FieldName</th><th>Description</th><th>FieldType</th><th>Required</th><th>MinLength</th><th>MaxLength</th><th>MinValue</th><th>MaxValue</th><th>RegularExpression</th><th></th></tr>
<% foreach (var c in Model) { %>
<tr><td><%: c.FieldName %></td><td><%: c.Description %></td><td><%: c.FieldType %></td><td><%: c.Required %></td><td><%: c.MinLength %></td><td><%: c.MaxLength %></td><td><%: c.MinValue %></td><td><%: c.MaxValue %></td><td><%: c.RegularExpression %></td>
<td><a href="/Sys/SysValidatorConfigEdit/<%: c.Id %>">编辑</a> <a href="/Sys/SysValidatorConfigDelete/<%: c.Id %>">删除</a></td></tr>
<% } %>
</table>
</asp:Content>
