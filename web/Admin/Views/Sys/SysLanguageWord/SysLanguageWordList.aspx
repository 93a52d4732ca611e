<%@ Page Language="C#" MasterPageFile="~/Admin/Views/Shared/admin.Master" Inherits="System.Web.Mvc.ViewPageBase<CYDAREL.OA.Library.Pager>" %>
<%@ Import Namespace="System.Data" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h2>语言词条</h2>
<form action="/Sys/SysLanguageWordList" method="get">
name <input name="name" value="<%: Request["name"] %>" /> remark <input name="remark" value="<%: Request["remark"] %>" />
category <input name="category" value="<%: Request["category"] %>" /> contentType <input name="contentType" value="<%: Request["contentType"] %>" />
status <select name="status"><option value=""></option><option value="0">未翻译</option><option value="1">已翻译</option></select>
<input type="submit" value="查询" />
</form>
<p><a href="/Sys/SysLanguageWordAdd">添加</a> <a href="/Sys/SysLanguageWordItemBatch">批量添加</a> <a href="/Sys/SysLanguageWordItemExport">导出</a></p>
<form action="/Sys/SysLanguageWordItemImport" method="post" enctype="multipart/form-data">
导入(csv,xls) <input type="file" name="csvFile" /> <input type="submit" value="导入" />
</form>
<table>
<tr><th>Category</th><th>Name</th><th>Remark</th><th>ContentType</th><th>Status</th><th>Count</th><th></th></tr>
<% foreach (DataRow r in Model.DT.Rows) { %>
<tr><td><%: r["Category"] %></td><td><a href="/Sys/SysLanguageWordView/<%: r["Id"] %>"><%: r["Name"] %></a></td><td><%: r["Remark"] %></td><td><%: r["ContentType"] %></td><td><%: r["Status"] %></td><td><%: r["Count"] %></td>
<td><a href="/Sys/SysLanguageWordItemEdit/<%: r["Id"] %>">翻译</a> <a href="/Sys/SysLanguageWordEdit/<%: r["Id"] %>">编辑</a> <a href="/Sys/SysLanguageWordDelete/<%: r["Id"] %>">删除</a></td></tr>
<% } %>
</table>
<%= Model.PagerString %>
</asp:Content>
