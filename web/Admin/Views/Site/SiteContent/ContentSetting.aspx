<%@ Page Language="C#" MasterPageFile="~/Admin/Views/Shared/admin.Master" Inherits="System.Web.Mvc.ViewPageBase<CYDAREL.OA.Models.SiteContent>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h2><%: Model.Title %></h2>
<form action="/Site/ContentSettingSaveAction/<%: Model.Keyword %>" method="post">
<textarea name="content" rows="20" cols="100"><%: Model.Content %></textarea><br />
<input type="submit" value="保存" /> <a href="/Web/Content/<%: Model.Keyword %>" target="_blank">查看</a>
</form>
</asp:Content>
