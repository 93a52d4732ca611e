<%@ Page Language="C#" MasterPageFile="~/Admin/Views/Shared/admin.Master" Inherits="System.Web.Mvc.ViewPageBase" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h2>添加列</h2>
<form action="/Sys/SysTableColumnAddAction" method="post">
<input type="hidden" name="TableId" value="<%: ViewData["TableId"] %>" />
ColumnType <%= Html.DropDownList("ColumnType", CYDAREL.OA.Library.Helpers.DropDownHelper.GetCommonQueryColumnTypeList("")) %><br />
ColumnName <input name="ColumnName" /><br />
ColumnDescription <input name="ColumnDescription" /><br />
MainCode <input name="MainCode" /><br />
SqlString <input name="SqlString" /><br />
DisplayField <input name="DisplayField" /><br />
ValueField <input name="ValueField" /><br />
<input type="submit" value="保存" /> <a href="/Sys/SysTableColumnList/<%: ViewData["TableId"] %>">返回</a>
</form>
</asp:Content>
