<%@ Page Language="C#" MasterPageFile="~/Admin/Views/Shared/admin.Master" Inherits="System.Web.Mvc.ViewPageBase" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h2>添加代码分类</h2>
<form action="/Sys/SysMainCodeAddAction" method="post">
MainCode <input name="MainCode" /><br />
MainName <input name="MainName" /><br />
<input type="submit" value="保存" /> <a href="/Sys/SysMainCodeList">返回</a>
</form>
</asp:Content>
