<%@ Page Language="C#" MasterPageFile="~/Admin/Views/Shared/admin.Master" Inherits="System.Web.Mvc.ViewPageBase<CYDAREL.OA.Models.SysSpace>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h2>空间</h2>
<form action="/Sys/SysSpaceSave/<%: Model.Id %>" method="post">
Domains <input name="Domains" value="<%: Model.Domains %>" /><br />
IsDefault <select name="IsDefault"><option value="false">否</option><option value="true"<%= Model.IsDefault ? " selected=\"selected\"" : "" %>>是</option></select><br />
Lang <select name="Lang"><% foreach (var l in LanguageHelper.SysLanguageList) { %><option value="<%: l.Name %>"<%= Model.Lang == l.Name ? " selected=\"selected\"" : "" %>><%: l.Remark %></option><% } %></select><br />
Settings (JSON, 如 {"smtp_Host":"127.0.0.1","smtp_Port":"25","smtp_UserName":"","smtp_Password":"","smtp_From":""})<br /><textarea name="Settings" rows="8" cols="80"><%: Model.Settings %></textarea><br />
<input type="submit" value="保存" /> <a href="/Sys/SysSpaceList">返回</a>
</form>
</asp:Content>
