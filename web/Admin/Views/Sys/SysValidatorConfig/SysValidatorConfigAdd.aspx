<%@ Page Language="C#" MasterPageFile="~/Admin/Views/Shared/admin.Master" Inherits="System.Web.Mvc.ViewPageBase" %>
<%@ Import Namespace="CYDAREL.OA.Models" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h2>验证规则</h2>
<form action="/Sys/SysValidatorConfigAddAction" method="post">
EntityName <select name="EntityName"><% foreach (var e in (List<SysValidatorEntity>)ViewData["EntityList"]) { %><option<%= e.EntityName == Request["EntityName"] ? " selected=\"selected\"" : "" %>><%: e.EntityName %></option><% } %></select><br />
FieldName <input name="FieldName" /><br />
Description <input name="Description" /><br />
FieldType <select name="FieldType"><option>String</option><option>Number</option><option>DateTime</option></select><br />
Required <select name="Required"><option value="false">否</option><option value="true">是</option></select><br />
MinLength <input name="MinLength" /> MaxLength <input name="MaxLength" /><br />
MinValue <input name="MinValue" /> MaxValue <input name="MaxValue" /><br />
RegularExpression <input name="RegularExpression" /><br />
<input type="submit" value="保存" /> <a href="/Sys/SysValidatorConfig">返回</a>
</form>
</asp:Content>
