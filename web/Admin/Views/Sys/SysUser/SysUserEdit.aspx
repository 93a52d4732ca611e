<%@ Page Language="C#" MasterPageFile="~/Admin/Views/Shared/admin.Master" Inherits="System.Web.Mvc.ViewPageBase<CYDAREL.OA.Models.SysUser>" %>
<%@ Import Namespace="System.Data" %>
<%@ Import Namespace="CYDAREL.OA.Library.Helpers" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h2>编辑用户</h2>
<form action="/Sys/SysUserEditAction/<%: Model.Id %>" method="post">
UserName <input name="UserName" value="<%: Model.UserName %>" /><br />
FullName <input name="FullName" value="<%: Model.FullName %>" /><br />
DepartmentId <select name="DepartmentId"><option value=""></option>
<% foreach (var d in DepartmentHelper.All.Where(o => !o.ParentId.HasValue)) { %><%= DepartmentHelper.WriteDepartmentDropdownOptions(d, 0, Model.DepartmentId) %><% } %>
</select><br />
DutyCode <input name="DutyCode" value="<%: Model.DutyCode %>" /><br />
Telphone <input name="Telphone" value="<%: Model.Telphone %>" /><br />
Email <input name="Email" value="<%: Model.Email %>" /><br />
Memo <input name="Memo" value="<%: Model.Memo %>" /><br />
角色 <% foreach (DataRow r in ((DataTable)ViewData["Roles"]).Rows) { %>
<label><input type="checkbox" name="SelectRoleId" value="<%: r["id"] %>"<%= Convert.ToInt64(r["limit"]) != 0 ? " checked=\"checked\"" : "" %> /><%: r["rolename"] %></label>
<% } %><br />
<input type="submit" value="保存" /> <a href="/Sys/SysUserList">返回</a>
</form>
</asp:Content>
