<%@ Page Language="C#" MasterPageFile="~/Admin/Views/Shared/admin.Master" Inherits="System.Web.Mvc.ViewPageBase<CYDAREL.OA.Models.SysValidatorConfig>" %>
<%@ Import Namespace="CYDAREL.OA.Models" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h2>验证规则</h2>
<form action="/Sys/SysValidatorConfigEditAction/<%: Model.Id %>" method="post">
EntityName <input name="EntityName" value="<%: Model.EntityName %>" /><br />
FieldName <input name="FieldName" value="<%: Model.FieldName %>" /><br />
Description <input name="Description" value="<%: Model.Description %>" /><br />
FieldType <select name="FieldType"><% foreach (var t in new[] { "String", "Number", "DateTime" }) { %><option<%= t == Model.FieldType ? " selected=\"selected\"" : "" %>><%: t %></option><% } %></select><br />
Required <select name="Required"><option value="false">否</option><option value="true"<%= Model.Required == true ? " selected=\"selected\"" : "" %>>是</option></select><br />
MinLength <input name="MinLength" value="<%: Model.MinLength %>" /> MaxLength <input name="MaxLength" value="<%: Model.MaxLength %>" /><br />
MinValue <input name="MinValue" value="<%: Model.MinValue %>" /> MaxValue <input name="MaxValue" value="<%: Model.MaxValue %>" /><br />
RegularExpression <input name="RegularExpression" value="<%: Model.RegularExpression %>" /><br />
<input type="submit" value="保存" /> <a href="/Sys/SysValidatorConfigList?EntityName=<%: Url.Encode(Model.EntityName) %>">返回</a>
</form>
</asp:Content>
