<%@ Page Language="C#" MasterPageFile="~/Admin/Views/Shared/admin.Master" Inherits="System.Web.Mvc.ViewPageBase" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<% var table = Request["TableName"]; var columns = CommonQueryHelper.GetSysTableColumn(table); var pages = Session["Pages"] as List<string>; %>
<h2>查询</h2>
<form action="/Main/AddQuery" method="get">
<input type="hidden" name="TableName" value="<%: table %>" />
条件字段 <select name="ColumnName"><% foreach (var c in columns) { %><option value="<%: c.ColumnName %>"><%: c.ColumnDescription %></option><% } %></select>
<input type="submit" value="添加条件" />
</form>
<% Html.RenderPartial("Query/SelectedCondition"); %>
<form action="/Main/AddOrder" method="post">
<input type="hidden" name="TableName" value="<%: table %>" />
排序字段 <select name="ColumnName"><% foreach (var c in columns) { %><option value="<%: c.ColumnName %>"><%: c.ColumnDescription %></option><% } %></select>
<select name="Direction"><option value="asc">升序</option><option value="desc">降序</option></select>
<input type="submit" value="添加排序" />
</form>
<% Html.RenderPartial("Query/SelectedOrder"); %>
<p><a href="<%: pages != null && pages.Count > 0 ? pages[pages.Count - 1] : "/Main/Welcome" %>">确定</a></p>
</asp:Content>
