<%@ Page Language="C#" MasterPageFile="~/Admin/Views/Shared/admin.Master" Inherits="System.Web.Mvc.ViewPageBase<CYDAREL.OA.Library.Pager>" %>
<%@ Import Namespace="System.Data" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h2>登录日志</h2>
<table>
<tr><th>UserName</th><th>FullName</th><th>LoginTime</th><th>LoginIp</th></tr>
<% foreach (DataRow r in Model.DT.Rows) { %>
<tr><td><%: r["UserName"] %></td><td><%: r["FullName"] %></td><td><%: r["LoginTime"] %></td><td><%: r["LoginIp"] %></td></tr>
<% } %>
</table>
<%= Model.PagerString %>
</asp:Content>
