<%@ Page Language="C#" MasterPageFile="~/Admin/Views/Shared/admin.Master" Inherits="System.Web.Mvc.ViewPageBase<CYDAREL.OA.Library.Pager>" %>
<%@ Import Namespace="System.Data" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h2>代码 <%: Request["MainCode"] %></h2>
<a href="/Sys/SysClassCodeAdd?MainCode=<%: Url.Encode(Request["MainCode"] ?? "") %>">添加</a> <a href="/Sys/SysMainCodeList">代码分类</a>
<table>
<tr><th>MainName</th><th>ClassCode</th><th>ClassName</th><th>CharOne</th><th>CharTwo</th><th>IntOne</th><th>IntTwo</th><th>SortNo</th><th></th></tr>
<% foreach (DataRow r in Model.DT.Rows) { %>
<tr><td><%: r["MainName"] %></td><td><%: r["ClassCode"] %></td><td><%: r["ClassName"] %></td><td><%: r["CharOne"] %></td><td><%: r["CharTwo"] %></td><td><%: r["IntOne"] %></td><td><%: r["IntTwo"] %></td><td><%: r["SortNo"] %></td>
<td><a href="/Sys/SysClassCodeEdit/<%: r["Id"] %>">编辑</a> <a href="/Sys/SysClassCodeDelete/<%: r["Id"] %>">删除</a></td></tr>
<% } %>
</table>
<%= Model.PagerString %>
</asp:Content>
