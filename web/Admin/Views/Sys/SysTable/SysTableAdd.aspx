<%@ Page Language="C#" MasterPageFile="~/Admin/Views/Shared/admin.Master" Inherits="System.Web.Mvc.ViewPageBase" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h2>添加表</h2>
<form action="/Sys/SysTableAddAction" method="post">
TableName <input name="TableName" /><br />
TableDescription <input name="TableDescription" /><br />
Remark <input name="Remark" /><br />
<input type="submit" value="保存" /> <a href="/Sys/SysTableList">返回</a>
</form>
</asp:Content>
