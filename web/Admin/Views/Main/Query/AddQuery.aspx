<%@ Page Language="C#" MasterPageFile="~/Admin/Views/Shared/admin.Master" Inherits="System.Web.Mvc.ViewPageBase" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<% var operators = ViewData["Operators"] as string[]; var control = ViewData["ValueControl"] as ValueControl; %>
<% if (operators == null || control == null) { %>
<p>请选择查询字段</p>
<% } else { %>
<form action="/Main/AddCondition" method="post" onsubmit="var v=this.Value;this.DisplayText.value=v.tagName=='SELECT'?v.options[v.selectedIndex].text:v.value;">
<input type="hidden" name="TableName" value="<%: Request["TableName"] %>" />
<input type="hidden" name="ColumnName" value="<%: Request["ColumnName"] %>" />
<input type="hidden" name="DisplayText" />
<select name="Operators"><% foreach (var o in operators) { %><option value="<%: o %>"><%: o %></option><% } %></select>
<% if (control.Items != null) { %>
<select name="Value"><% foreach (var i in control.Items) { %><option value="<%: i.Value %>"><%: i.Text %></option><% } %></select>
<% } else { %>
<input name="Value" />
<% } %>
<input type="submit" value="确定" />
</form>
<% } %>
<a href="/Main/CommonQuery?TableName=<%: Url.Encode(Request["TableName"]) %>">返回</a>
</asp:Content>
