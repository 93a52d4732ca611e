<%@ Page Language="C#" MasterPageFile="~/Admin/Views/Shared/admin.Master" Inherits="System.Web.Mvc.ViewPageBase" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h2>添加部门</h2>
<form action="/Sys/SysDepartmentAddAction" method="post" onsubmit="var q = []; for (var i = 0; i < this.elements.length; i++) { var e = this.elements[i]; if (e.name) q.push(e.name + '=' + encodeURIComponent(e.value)); } this.action += '?' + q.join('&');">
ParentId <input name="ParentId" value="<%: Request["ParentId"] %>" /><br />
Name <input name="Name" /><br />
SortNo <input name="SortNo" value="0" /><br />
<input type="submit" value="保存" /> <a href="/Sys/SysDepartmentList">返回</a>
</form>
</asp:Content>
