<%@ Page Language="C#" MasterPageFile="~/Admin/Views/Shared/admin.Master" Inherits="System.Web.Mvc.ViewPageBase<System.Collections.Generic.List<CYDAREL.OA.Models.SysValidatorEntity>>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h2>验证实体</h2>
<a href="/Sys/SysValidatorEntityAdd">添加</a> <a href="/Sys/SysValidatorConfig">验证规则</a>
<table>
<tr><th>EntityName</th><th>Remark</th><th></th></tr>
<% foreach (var e in Model) { %>
<tr><td><a href="/Sys/SysValidatorConfigList?EntityName=<%: Url.Encode(e.EntityName) %>"><%: e.EntityName %></a></td><td><%: e.Remark %></td>
<td><a href="/Sys/SysValidatorConfigAdd?EntityName=<%: Url.Encode(e.EntityName) %>">添加规则</a> <a href="/Sys/SysValidatorEntityEdit/<%: e.Id %>">编辑</a> <a href="/Sys/SysValidatorEntityDelete/<%: e.Id %>">删除</a></td></tr>
<% } %>
</table>
</asp:Content>
