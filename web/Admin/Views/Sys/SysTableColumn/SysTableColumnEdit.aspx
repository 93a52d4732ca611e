<%@ Page Language="C#" MasterPageFile="~/Admin/Views/Shared/admin.Master" Inherits="System.Web.Mvc.ViewPageBase<CYDAREL.OA.Models.SysTableColumn>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h2>编辑列</h2>
<form action="/Sys/SysTableColumnEditAction/<%: Model.Id %>" method="post">
ColumnType <%= Html.DropDownList("ColumnType", CYDAREL.OA.Library.Helpers.DropDownHelper.GetCommonQueryColumnTypeList(Model.ColumnType)) %><br />
ColumnName <input name="ColumnName" value="<%: Model.ColumnName %>" /><br />
ColumnDescription <input name="ColumnDescription" value="<%: Model.ColumnDescription %>" /><br />
MainCode <input name="MainCode" value="<%: Model.MainCode %>" /><br />
SqlString <input name="SqlString" value="<%: Model.SqlString %>" /><br />
DisplayField <input name="DisplayField" value="<%: Model.DisplayField %>" /><br />
ValueField <input name="ValueField" value="<%: Model.ValueField %>" /><br />
<input type="submit" value="保存" /> <a href="/Sys/SysTableColumnList/<%: Model.TableId %>">返回</a>
</form>
</asp:Content>
