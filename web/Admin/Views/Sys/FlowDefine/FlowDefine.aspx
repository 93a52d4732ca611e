<%@ Page Language="C#" MasterPageFile="~/Admin/Views/Shared/admin.Master" Inherits="System.Web.Mvc.ViewPageBase<CYDAREL.OA.Models.FlowDefine>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h2>审批流程</h2>
<form action="/Sys/FlowDefineSave/<%: Model.Id %>" method="post">
GroupId <select name="GroupId"><option value=""></option><% foreach (var g in CacheHelper.FlowGroupList) { %><option value="<%: g.Id %>"<%= Model.GroupId == g.Id ? " selected=\"selected\"" : "" %>><%: g.Name %></option><% } %></select><br />
Name <input name="Name" value="<%: Model.Name %>" /><br />
Description<br /><textarea name="Description" rows="4" cols="60"><%: Model.Description %></textarea><br />
<input type="submit" value="保存" /> <a href="/Sys/FlowDefineList">返回</a>
</form>
</asp:Content>
