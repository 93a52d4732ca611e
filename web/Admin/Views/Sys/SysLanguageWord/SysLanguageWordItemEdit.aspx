<%@ Page Language="C#" MasterPageFile="~/Admin/Views/Shared/admin.Master" Inherits="System.Web.Mvc.ViewPageBase<CYDAREL.OA.Models.SysLanguageWord>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h2><%: Model.Category %>-<%: Model.Name %> 翻译</h2>
<p><%: Model.Remark %></p>
<form action="/Sys/SysLanguageWordItemSave/<%: Model.Id %>" method="post">
<% foreach (var lang in LanguageHelper.SysLanguageList) { var item = Model.SysLanguageWordItems.FirstOrDefault(o => o.LanguageId == lang.Id); %>
<%: lang.Name %> (<%: lang.Remark %>)<br /><textarea name="Content_<%: lang.Id %>" rows="3" cols="60"><%: item == null ? "" : item.Content %></textarea><br />
<% } %>
Status <select name="Status"><option value="true">已翻译</option><option value="false"<%= Model.Status ? "" : " selected=\"selected\"" %>>未翻译</option></select><br />
<input type="submit" value="保存" /> <a href="/Sys/SysLanguageWordList">返回</a>
</form>
</asp:Content>
