<%@ Page Language="C#" MasterPageFile="~/Admin/Views/Shared/admin.Master" Inherits="System.Web.Mvc.ViewPageBase<CYDAREL.OA.Models.SysValidatorEntity>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h2>编辑验证实体</h2>
<form action="/Sys/SysValidatorEntityEditAction/<%: Model.Id %>" method="post">
EntityName <input name="EntityName" value="<%: Model.EntityName %>" /><br />
Remark <input name="Remark" value="<%: Model.Remark %>" /><br />
<input type="submit" value="保存" /> <a href="/Sys/SysValidatorEntityList">返回</a>
</form>
</asp:Content>
