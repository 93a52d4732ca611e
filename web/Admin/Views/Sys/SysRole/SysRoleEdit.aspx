<%@ Page Language="C#" MasterPageFile="~/Admin/Views/Shared/admin.Master" Inherits="System.Web.Mvc.ViewPageBase<CYDAREL.OA.Models.SysRole>" %>
<%@ Import Namespace="System.Data" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h2>编辑角色</h2>
<form action="/Sys/SysRoleEditAction/<%: Model.Id %>" method="post">
RoleName <input name="RoleName" value="<%: Model.RoleName %>" /><br />
Memo <input name="Memo" value="<%: Model.Memo %>" /><br />
<% foreach (DataRow r in ((DataTable)ViewData["Menus"]).Rows) { %>
<label><input type="checkbox" name="SelectedMenuId" value="<%: r["id"] %>"<%= Convert.ToInt64(r["limit"]) != 0 ? " checked=\"checked\"" : "" %> /><%: r["menuid"] %> <%: r["menuname"] %></label><br />
<% } %>
<input type="submit" value="保存" /> <a href="/Sys/SysRoleList">返回</a>
</form>
</asp:Content>
