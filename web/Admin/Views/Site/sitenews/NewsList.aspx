<%@ Page Language="C#" MasterPageFile="~/Admin/Views/Shared/admin.Master" Inherits="System.Web.Mvc.ViewPageBase<CYDAREL.OA.Library.Pager>" %>
<%@ Import Namespace="System.Data" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h2>新闻管理</h2>
<form action="/Site/NewsList" method="get">
CategoryId <input name="CategoryId" value="<%: Request["CategoryId"] %>" />
title <input name="title" value="<%: Request["title"] %>" />
OnTop <select name="OnTop"><option value=""></option><option value="true">是</option><option value="false">否</option></select>
IsImageNews <select name="IsImageNews"><option value=""></option><option value="true">是</option><option value="false">否</option></select>
<input type="submit" value="查询" /> <a href="/Site/NewsAdd?CategoryId=<%: Request["CategoryId"] %>">添加</a> <a href="/Site/NewsCategoryList">新闻分类</a>
</form>
<table>
<tr><th>Title</th><th>Category</th><th>PubTime</th><th>Author</th><th>ReadCount</th><th>OnTop</th><th></th></tr>
<% foreach (DataRow r in Model.DT.Rows) { %>
<tr><td><a href="/Web/News/<%: r["Id"] %>" target="_blank"><%: r["Title"] %></a></td><td><%: CYDAREL.OA.Library.Helpers.SiteNewsHelper.GetNewsCategoryName(r["CategoryId"].ToString()) %></td>
<td><%: r["PubTime"] %></td><td><%: r["Author"] %></td><td><%: r["ReadCount"] %></td><td><%: r["OnTop"].ToSelectString("是", "否") %></td>
<td><a href="/Site/NewsEdit/<%: r["Id"] %>">编辑</a> <a href="/Site/NewsDelete/<%: r["Id"] %>">删除</a></td></tr>
<% } %>
</table>
<%= Model.PagerString %>
</asp:Content>
