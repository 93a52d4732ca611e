<%@ Control Language="C#" Inherits="System.Web.Mvc.ViewUserControl" %>
<% var table = Request["TableName"]; var query = CommonQueryHelper.GetCurrentQuery(table); var t = Url.Encode(table); %>
<div>
<h3>查询条件</h3>
<ul>
<% for (int i = 0; i < query.ConditionList.Count; i++) { var c = query.ConditionList[i]; %>
<li><%: c.ColumnDescription %> <%: c.Operators %> <%: c.Text %> <a href="/Main/DeleteCondition?TableName=<%= t %>&amp;Index=<%= i %>">删除</a></li>
<% } %>
</ul>
<a href="/Main/ClearCondition?TableName=<%= t %>">清空条件</a> <a href="/Main/CommonQuery?TableName=<%= t %>">返回查询</a>
</div>
