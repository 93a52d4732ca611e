<%@ Page Language="C#" MasterPageFile="~/Admin/Views/Shared/admin.Master" Inherits="System.Web.Mvc.ViewPageBase<CYDAREL.OA.Models.SiteContent>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h2>编辑单页内容</h2>
<form action="/Site/SiteContentEditAction/<%: Model.Id %>" method="post">
Keyword <input name="Keyword" value="<%: Model.Keyword %>" /><br />
Title <input name="Title" value="<%: Model.Title %>" /><br />
LeftContentId <input name="LeftContentId" value="<%: Model.LeftContentId %>" /><br />
IsPartial <select name="IsPartial"><option value="false">否</option><option value="true"<%= Model.IsPartial == true ? " selected=\"selected\"" : "" %>>是</option></select><br />
Content<br /><textarea name="Content" rows="12" cols="80"><%: Model.Content %></textarea><br />
<input type="submit" value="保存" /> <a href="/Site/SiteContentList">返回</a>
</form>
</asp:Content>
