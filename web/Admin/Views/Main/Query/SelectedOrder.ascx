<%@ Control Language="C#" Inherits="System.Web.Mvc.ViewUserControl" %>
<% var table = Request["TableName"]; var query = CommonQueryHelper.GetCurrentQuery(table); var t = Url.Encode(table); %>
<div>
<h3>排序</h3>
<ul>
<% for (int i = 0; i < query.OrderList.Count; i++) { var o = query.OrderList[i]; %>
<li><%: o.ColumnDescription %> <%: o.Direction == "desc" ? "降序" : "升序" %> <a href="/Main/DeleteOrder?TableName=<%= t %>&amp;Index=<%= i %>">删除</a></li>
<% } %>
</ul>
<a href="/Main/ClearOrder?TableName=<%= t %>">清空排序</a> <a href="/Main/CommonQuery?TableName=<%= t %>">返回查询</a>
</div>
