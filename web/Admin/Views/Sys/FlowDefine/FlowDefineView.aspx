<%@ Page Language="C#" MasterPageFile="~/Admin/Views/Shared/admin.Master" Inherits="System.Web.Mvc.ViewPageBase<CYDAREL.OA.Models.FlowDefine>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h2><%: Model.Name %></h2>
<p>GroupId <%: Model.GroupId %> <%: Model.FlowGroup == null ? "" : Model.FlowGroup.Name %></p>
<p><%: Model.Description %></p>
<a href="/Sys/FlowNextNodeDefineList/<%: Model.Id %>">流程走向</a> <a href="/Sys/FlowDefineEdit/<%: Model.Id %>">编辑</a> <a href="/Sys/FlowDefineDelete/<%: Model.Id %>">删除</a> <a href="/Sys/FlowDefineList">返回</a>
</asp:Content>
