<%@ Page Language="C#" MasterPageFile="~/Admin/Views/Shared/admin.Master" Inherits="System.Web.Mvc.ViewPageBase<CYDAREL.OA.Models.FlowGroup>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h2>审批组</h2>
<form action="/Sys/FlowGroupSave/<%: Model.Id %>" method="post">
Key <input name="Key" value="<%: Model.Key %>" /><br />
Name <input name="Name" value="<%: Model.Name %>" /><br />
Description<br /><textarea name="Description" rows="4" cols="60"><%: Model.Description %></textarea><br />
<input type="submit" value="保存" /> <a href="/Sys/FlowGroupList">返回</a>
</form>
</asp:Content>
