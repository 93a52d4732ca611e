<%@ Page Language="C#" MasterPageFile="~/Admin/Views/Shared/admin.Master" Inherits="System.Web.Mvc.ViewPageBase<CYDAREL.OA.Models.SysDepartment>" %>
<%@ Import Namespace="CYDAREL.OA.Library.Helpers" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h2><%: Model.Name %></h2>
<p>Id: <%: Model.Id %> 上级: <%: DepartmentHelper.GetDepartmentName(Model.ParentId ?? 0) %> SortNo: <%: Model.SortNo %></p>
<a href="/Sys/SysUserListAjax?DepartmentId=<%: Model.Id %>">用户</a> <a href="/Sys/SysDepartmentEdit/<%: Model.Id %>">编辑</a> <a href="/Sys/SysDepartmentDelete/<%: Model.Id %>">删除</a> <a href="/Sys/SysDepartmentList">返回</a>
</asp:Content>
