<%@ Page Language="C#" MasterPageFile="~/Admin/Views/Shared/admin.Master" Inherits="System.Web.Mvc.ViewPageBase<string[]>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h2>数据库备份</h2>
<a href="/Sys/DatabaseBackupNew">备份</a>
<table>
<% foreach (var f in Model) { %>
<tr><td><a href="/Sys/DatabaseDownloadDBFile?id=<%: Url.Encode(f) %>"><%: f %></a></td>
<td><a href="/Sys/DatabaseRestoreDBFile?id=<%: Url.Encode(f) %>" onclick="return confirm('还原?')">还原</a> <a href="/Sys/DatabaseDeleteDBFile?id=<%: Url.Encode(f) %>">删除</a></td></tr>
<% } %>
</table>
</asp:Content>
