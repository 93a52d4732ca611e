<%@ Page Language="C#" MasterPageFile="~/Admin/Views/Shared/admin.Master" Inherits="System.Web.Mvc.ViewPageBase" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h2>添加公告</h2>
<form action="/Sys/SysNewsAddAction" method="post">
Title <input name="Title" /><br />
Author <input name="Author" /><br />
PubDate <input name="PubDate" value="<%: DateTime.Now %>" /><br />
OnTop <select name="OnTop"><option value="false">否</option><option value="true">是</option></select><br />
Description<br /><textarea name="Description" rows="12" cols="80"></textarea><br />
<input type="submit" value="保存" /> <a href="/Sys/SysNewsList">返回</a>
</form>
</asp:Content>
