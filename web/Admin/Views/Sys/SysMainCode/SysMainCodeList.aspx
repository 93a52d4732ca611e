<%@ Page Language="C#" MasterPageFile="~/Admin/Views/Shared/admin.Master" Inherits="System.Web.Mvc.ViewPageBase<CYDAREL.OA.Library.Pager>" %>
<%@ Import Namespace="System.Data" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h2>代码分类</h2>
<a href="/Sys/SysMainCodeAdd">添加</a>
<table>
<tr><th>MainCode</th><th>MainName</th><th></th></tr>
<% foreach (DataRow r in Model.DT.Rows) { %>
<tr><td><%: r["MainCode"] %></td><td><%: r["MainName"] %></td>
<td><a href="/Sys/SysClassCodeList?MainCode=<%: Url.Encode(r["MainCode"].ToString()) %>">代码</a> <a href="/Sys/SysMainCodeEdit/<%: r["Id"] %>">编辑</a> <a href="/Sys/SysMainCodeDelete/<%: r["Id"] %>">删除</a></td></tr>
<% } %>
</table>
<%= Model.PagerString %>
</asp:Content>
