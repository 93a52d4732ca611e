<%@ Page Language="C#" MasterPageFile="~/Admin/Views/Shared/admin.Master" Inherits="System.Web.Mvc.ViewPageBase" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h2>批量添加词条</h2>
<form action="/Sys/SysLanguageWordItemBatch" method="post">
每行: 分类-标识,说明<br /><textarea name="data" rows="15" cols="80"></textarea><br />
<input type="submit" value="保存" /> <a href="/Sys/SysLanguageWordList">返回</a>
</form>
</asp:Content>
