<%@ Page Language="C#" MasterPageFile="~/Admin/Views/Shared/admin.Master" Inherits="System.Web.Mvc.ViewPageBase<CYDAREL.OA.Models.SysDepartment>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h2>编辑部门</h2>
<form action="/Sys/SysDepartmentEditAction/<%: Model.Id %>" method="post">
Name <input name="Name" value="<%: Model.Name %>" /><br />
SortNo <input name="SortNo" value="<%: Model.SortNo %>" /><br />
<input type="submit" value="保存" /> <a href="/Sys/SysDepartmentList">返回</a>
</form>
</asp:Content>
