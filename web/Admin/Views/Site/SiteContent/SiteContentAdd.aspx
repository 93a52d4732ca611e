<%@ Page Language="C#" MasterPageFile="~/Admin/Views/Shared/admin.Master" Inherits="System.Web.Mvc.ViewPageBase" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h2>添加单页内容</h2>
<form action="/Site/SiteContentAddAction" method="post">
Keyword <input name="Keyword" /><br />
Title <input name="Title" /><br />
LeftContentId <input name="LeftContentId" /><br />
IsPartial <select name="IsPartial"><option value="false">否</option><option value="true">是</option></select><br />
Content<br /><textarea name="Content" rows="12" cols="80"></textarea><br />
<input type="submit" value="保存" /> <a href="/Site/SiteContentList">返回</a>
</form>
</asp:Content>
