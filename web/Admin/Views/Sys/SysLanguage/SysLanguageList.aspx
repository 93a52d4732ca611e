<%@ Page Language="C#" MasterPageFile="~/Admin/Views/Shared/admin.Master" Inherits="System.Web.Mvc.ViewPageBase<CYDAREL.OA.Library.Pager>" %>
<%@ Import Namespace="System.Data" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h2>语言</h2>
<a href="/Sys/SysLanguageAdd">添加</a> <a href="/Sys/SysLanguageWordList">语言词条</a>
<table>
<tr><th>SortNo</th><th>Name</th><th>Remark</th><th>Status</th><th></th></tr>
<% foreach (DataRow r in Model.DT.Rows) { %>
<tr><td><%: r["SortNo"] %></td><td><a href="/Sys/SysLanguageView/<%: r["Id"] %>"><%: r["Name"] %></a></td><td><%: r["Remark"] %></td><td><%: r["Status"] %></td>
<td><a href="/Sys/SysLanguageRefresh/<%: r["Id"] %>">汇总词条</a> <a href="/Sys/SysLanguageEdit/<%: r["Id"] %>">编辑</a> <a href="/Sys/SysLanguageDelete/<%: r["Id"] %>">删除</a></td></tr>
<% } %>
</table>
<%= Model.PagerString %>
</asp:Content>
