<%@ Page Language="C#" MasterPageFile="~/Admin/Views/Shared/admin.Master" Inherits="System.Web.Mvc.ViewPageBase<CYDAREL.OA.Models.FlowNextNodeDefine>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h2><%: Model.FlowDefine.Name %> 流程走向</h2>
<form action="/Sys/FlowNextNodeDefineSave/<%: Model.Id %>" method="post">
<input type="hidden" name="FlowDefineId" value="<%: Model.FlowDefine.Id %>" />
Name <input name="Name" value="<%: Model.Name %>" /><br />
SortNo <input name="SortNo" value="<%: Model.SortNo %>" /><br />
NodeDefineId <select name="NodeDefineId"><option value=""></option><% foreach (var n in CacheHelper.FlowNodeDefineList) { %><option value="<%: n.Id %>"<%= Model.NodeDefineId == n.Id ? " selected=\"selected\"" : "" %>><%: n.Name %></option><% } %></select><br />
NextNodeDefineId <select name="NextNodeDefineId"><option value=""></option><% foreach (var n in CacheHelper.FlowNodeDefineList) { %><option value="<%: n.Id %>"<%= Model.NextNodeDefineId == n.Id ? " selected=\"selected\"" : "" %>><%: n.Name %></option><% } %></select><br />
<input type="submit" value="保存" /> <a href="/Sys/FlowNextNodeDefineList/<%: Model.FlowDefine.Id %>">返回</a>
</form>
</asp:Content>
