<%@ Page Language="C#" MasterPageFile="~/Admin/Views/Shared/admin.Master" Inherits="System.Web.Mvc.ViewPageBase<CYDAREL.OA.Models.SysNew>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h2>编辑公告</h2>
<form action="/Sys/SysNewsEditAction/<%: Model.Id %>" method="post">
Title <input name="Title" value="<%: Model.Title %>" /><br />
Author <input name="Author" value="<%: Model.Author %>" /><br />
PubDate <input name="PubDate" value="<%: Model.PubDate %>" /><br />
OnTop <select name="OnTop"><option value="false">否</option><option value="true"<%= Model.OnTop == true ? " selected=\"selected\"" : "" %>>是</option></select><br />
Description<br /><textarea name="Description" rows="12" cols="80"><%: Model.Description %></textarea><br />
<input type="submit" value="保存" /> <a href="/Sys/SysNewsList">返回</a>
</form>
</asp:Content>
