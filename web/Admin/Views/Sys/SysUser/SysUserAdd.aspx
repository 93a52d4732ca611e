<%@ Page Language="C#" MasterPageFile="~/Admin/Views/Shared/admin.Master" Inherits="System.Web.Mvc.ViewPageBase" %>
<%@ Import Namespace="CYDAREL.OA.Library.Helpers" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h2>添加用户</h2>
<form action="/Sys/SysUserAddAction" method="post">
UserName <input name="UserName" /><br />
FullName <input name="FullName" /><br />
DepartmentId <select name="DepartmentId"><option value=""></option>
<% foreach (var d in DepartmentHelper.All.Where(o => !o.ParentId.HasValue)) { %><%= DepartmentHelper.WriteDepartmentDropdownOptions(d, 0, null) %><% } %>
</select><br />
DutyCode <input name="DutyCode" /><br />
Telphone <input name="Telphone" /><br />
Email <input name="Email" /><br />
Memo <input name="Memo" /><br />
<input type="submit" value="保存" /> <a href="/Sys/SysUserList">返回</a>
</form>
</asp:Content>
