<%@ Page Language="C#" MasterPageFile="~/Admin/Views/Shared/admin.Master" Inherits="System.Web.Mvc.ViewPageBase<CYDAREL.OA.Models.SysLanguageWord>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h2><%: Model.Category %>-<%: Model.Name %></h2>
<p><%: Model.Remark %> ContentType <%: Model.ContentType %> Status <%: Model.Status %></p>
<table>
<% foreach (var i in Model.SysLanguageWordItems) { %>
<tr><td><%: i.SysLanguage == null ? "" : i.SysLanguage.Name %></td><td><%: i.Content %></td></tr>
<% } %>
</table>
<a href="/Sys/SysLanguageWordItemEdit/<%: Model.Id %>">翻译</a> <a href="/Sys/SysLanguageWordEdit/<%: Model.Id %>">编辑</a> <a href="/Sys/SysLanguageWordDelete/<%: Model.Id %>">删除</a> <a href="/Sys/SysLanguageWordList">返回</a>
</asp:Content>
