<%@ Page Language="C#" MasterPageFile="~/Admin/Views/Shared/admin.Master" Inherits="System.Web.Mvc.ViewPageBase<CYDAREL.OA.Models.SysMainCode>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h2>编辑代码分类</h2>
<form action="/Sys/SysMainCodeEditAction/<%: Model.Id %>" method="post">
MainCode <input name="MainCode" value="<%: Model.MainCode %>" /><br />
MainName <input name="MainName" value="<%: Model.MainName %>" /><br />
<input type="submit" value="保存" /> <a href="/Sys/SysMainCodeList">返回</a>
</form>
</asp:Content>
