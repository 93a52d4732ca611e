<%@ Page Language="C#" MasterPageFile="~/Admin/Views/Shared/admin.Master" Inherits="System.Web.Mvc.ViewPageBase<CYDAREL.OA.Models.SysLanguage>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h2>语言</h2>
<form action="/Sys/SysLanguageSave/<%: Model.Id %>" method="post">
Name <input name="Name" value="<%: Model.Name %>" /><br />
Remark <input name="Remark" value="<%: Model.Remark %>" /><br />
SortNo <input name="SortNo" value="<%: Model.SortNo %>" /><br />
Status <select name="Status"><option value="true">启用</option><option value="false"<%= Model.Status ? "" : " selected=\"selected\"" %>>停用</option></select><br />
<input type="submit" value="保存" /> <a href="/Sys/SysLanguageList">返回</a>
</form>
</asp:Content>
