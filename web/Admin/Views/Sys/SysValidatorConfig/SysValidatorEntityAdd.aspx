<%@ Page Language="C#" MasterPageFile="~/Admin/Views/Shared/admin.Master" Inherits="System.Web.Mvc.ViewPageBase" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h2>添加验证实体</h2>
<form action="/Sys/SysValidatorEntityAddAction" method="post">
EntityName <input name="EntityName" /><br />
Remark <input name="Remark" /><br />
<input type="submit" value="保存" /> <a href="/Sys/SysValidatorEntityList">返回</a>
</form>
</asp:Content>
