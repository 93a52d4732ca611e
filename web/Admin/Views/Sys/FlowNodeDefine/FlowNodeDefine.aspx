<%@ Page Language="C#" MasterPageFile="~/Admin/Views/Shared/admin.Master" Inherits="System.Web.Mvc.ViewPageBase<CYDAREL.OA.Models.FlowNodeDefine>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h2>审批节点</h2>
<form action="/Sys/FlowNodeDefineSave/<%: Model.Id %>" method="post">
GroupId <select name="GroupId"><% foreach (var g in CacheHelper.FlowGroupList) { %><option value="<%: g.Id %>"<%= Model.GroupId == g.Id ? " selected=\"selected\"" : "" %>><%: g.Name %></option><% } %></select><br />
Key <input name="Key" value="<%: Model.Key %>" /><br />
Name <input name="Name" value="<%: Model.Name %>" /><br />
UrlString <input name="UrlString" value="<%: Model.UrlString %>" /><br />
SortNo <input name="SortNo" value="<%: Model.SortNo %>" /><br />
IsEnd <select name="IsEnd"><option value="false">否</option><option value="true"<%= Model.IsEnd ? " selected=\"selected\"" : "" %>>是</option></select><br />
NeedSelectOperator <select name="NeedSelectOperator"><option value="false">否</option><option value="true"<%= Model.NeedSelectOperator ? " selected=\"selected\"" : "" %>>是</option></select><br />
NeedRemark <select name="NeedRemark"><option value="false">否</option><option value="true"<%= Model.NeedRemark ? " selected=\"selected\"" : "" %>>是</option></select><br />
SelectDeptId <input name="SelectDeptId" value="<%: string.Join(",", Model.FlowNodeDefineDepartments.Select(o => o.DepartmentId)) %>" /><br />
SelectUserId <input name="SelectUserId" value="<%: string.Join(",", Model.FlowNodeDefineUsers.Select(o => o.UserId)) %>" /><br />
Description<br /><textarea name="Description" rows="4" cols="60"><%: Model.Description %></textarea><br />
<input type="submit" value="保存" /> <a href="/Sys/FlowNodeDefineList">返回</a>
</form>
</asp:Content>
