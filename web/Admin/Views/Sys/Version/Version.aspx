<%@ Page Language="C#" MasterPageFile="~/Admin/Views/Shared/admin.Master" Inherits="System.Web.Mvc.ViewPageBase" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h2>系统升级</h2>
<p>当前版本 <%: ViewData["Version"] %></p>
<form action="/Sys/Version" method="post" enctype="multipart/form-data">
更新包(yyyyMMddHHmmss.zip) <input type="file" name="File" /> <input type="submit" value="升级" />
</form>
<a href="/Sys/BackupConfig">下载配置</a>
</asp:Content>
