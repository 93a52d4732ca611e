<%@ Page Language="C#" MasterPageFile="~/Admin/Views/Shared/admin.Master" Inherits="System.Web.Mvc.ViewPageBase<CYDAREL.OA.Library.Pager>" %>
<%@ Import Namespace="System.Data" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h2>菜单</h2>
<a href="/Sys/SysMenuAdd">添加</a>
<form action="/Sys/SysMenuDeleteAll" method="get" onsubmit="var a=[],c=this.elements['id'];for(var i=0;c&&i<(c.length||1);i++){var e=c.length?c[i]:c;if(e.checked)a.push(e.value);}this.ids.value=a.join(',');">
<input type="hidden" name="ids" />
<table>
<tr><th></th><th>MenuId</th><th>MenuName</th><th>NavigateUrl</th><th>SortId</th><th>IsShow</th><th></th></tr>
<% foreach (DataRow r in Model.DT.Rows) { %>
<tr><td><input type="checkbox" name="id" value="<%: r["Id"] %>" /></td><td><%: r["MenuId"] %></td><td><%: r["MenuName"] %></td><td><%: r["NavigateUrl"] %></td><td><%: r["SortId"] %></td><td><%: r["IsShow"] %></td>
<td><a href="/Sys/SysMenuEdit/<%: r["Id"] %>">编辑</a> <a href="/Sys/SysMenuDelete/<%: r["Id"] %>">删除</a></td></tr>
<% } %>
</table>
<input type="submit" value="删除所选" />
</form>
<%= Model.PagerString %>
</asp:Content>
