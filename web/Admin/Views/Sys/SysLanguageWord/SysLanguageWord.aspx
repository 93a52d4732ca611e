<%@ Page Language="C#" MasterPageFile="~/Admin/Views/Shared/admin.Master" Inherits="System.Web.Mvc.ViewPageBase<CYDAREL.OA.Models.SysLanguageWord>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h2>语言词条</h2>
<form action="/Sys/SysLanguageWordSave/<%: Model.Id %>" method="post">
Category <input name="Category" value="<%: Model.Category %>" /><br />
Name <input name="Name" value="<%: Model.Name %>" /><br />
Remark <input name="Remark" value="<%: Model.Remark %>" /><br />
ContentType <select name="ContentType"><option value="string">string</option><option value="html"<%= Model.ContentType == "html" ? " selected=\"selected\"" : "" %>>html</option></select><br />
Status <select name="Status"><option value="false">未翻译</option><option value="true"<%= Model.Status ? " selected=\"selected\"" : "" %>>已翻译</option></select><br />
<input type="submit" value="保存" /> <a href="/Sys/SysLanguageWordList">返回</a>
</form>
</asp:Content>
