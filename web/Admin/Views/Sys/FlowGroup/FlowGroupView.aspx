<%@ Page Language="C#" MasterPageFile="~/Admin/Views/Shared/admin.Master" Inherits="System.Web.Mvc.ViewPageBase<CYDAREL.OA.Models.FlowGroup>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h2><%: Model.Name %></h2>
<p>Key <%: Model.Key %></p>
<p><%: Model.Description %></p>
<a href="/Sys/FlowGroupEdit/<%: Model.Id %>">编辑</a> <a href="/Sys/FlowGroupDelete/<%: Model.Id %>">删除</a> <a href="/Sys/FlowGroupList">返回</a>
</asp:Content>
