<%@ Page Language="C#" MasterPageFile="~/Admin/Views/Shared/admin.Master" Inherits="System.Web.Mvc.ViewPageBase<CYDAREL.OA.Models.FlowNodeDefine>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h2><%: Model.Name %></h2>
<p>GroupId <%: Model.GroupId %> Key <%: Model.Key %> SortNo <%: Model.SortNo %> UrlString <%: Model.UrlString %></p>
<p>IsEnd <%: Model.IsEnd %> NeedSelectOperator <%: Model.NeedSelectOperator %> NeedRemark <%: Model.NeedRemark %></p>
<p><%: Model.Description %></p>
<p>部门: <% foreach (var d in Model.FlowNodeDefineDepartments) { %><%: d.SysDepartment == null ? "" : d.SysDepartment.Name %>(<%: d.DepartmentId %>) <% } %></p>
<p>用户: <% foreach (var u in Model.FlowNodeDefineUsers) { %><%: u.SysUser == null ? "" : u.SysUser.FullName %>(<%: u.UserId %>) <% } %></p>
<a href="/Sys/FlowNodeDefineEdit/<%: Model.Id %>">编辑</a> <a href="/Sys/FlowNodeDefineDelete/<%: Model.Id %>">删除</a> <a href="/Sys/FlowNodeDefineList">返回</a>
</asp:Content>
