<%@ Page Language="C#" MasterPageFile="~/Admin/Views/Shared/admin.Master" Inherits="System.Web.Mvc.ViewPageBase<CYDAREL.OA.Models.FlowNextNodeDefine>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h2><%: Model.Name %></h2>
<p>FlowDefineId <%: Model.FlowDefineId %> SortNo <%: Model.SortNo %> NodeDefineId <%: Model.NodeDefineId %> NextNodeDefineId <%: Model.NextNodeDefineId %></p>
<a href="/Sys/FlowNextNodeDefineEdit/<%: Model.Id %>">编辑</a> <a href="/Sys/FlowNextNodeDefineDelete/<%: Model.Id %>">删除</a> <a href="/Sys/FlowNextNodeDefineList/<%: Model.FlowDefineId %>">返回</a>
</asp:Content>
