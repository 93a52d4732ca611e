<%@ Page Language="C#" MasterPageFile="~/Admin/Views/Shared/admin.Master" Inherits="System.Web.Mvc.ViewPageBase<System.Collections.Generic.List<CYDAREL.OA.Models.v_SysUserOnline>>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h2>在线用户</h2>
<table>
<tr><th>FullName</th><th>页面</th><th>ActiveTime</th></tr>
<% foreach (var o in Model) { %>
<tr><td><%: o.FullName %></td><td><%: o.menuname %></td><td><%: o.ActiveTime %></td></tr>
<% } %>
</table>
<a href="/Sys/SysUserLogList">登录日志</a>
</asp:Content>
