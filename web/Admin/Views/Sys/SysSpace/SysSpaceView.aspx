<%@ Page Language="C#" MasterPageFile="~/Admin/Views/Shared/admin.Master" Inherits="System.Web.Mvc.ViewPageBase<CYDAREL.OA.Models.SysSpace>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h2><%: Model.Domains %></h2>
<p>IsDefault <%: Model.IsDefault %> Lang <%: Model.Lang %></p>
<pre><%: Model.Settings %></pre>
<a href="/Sys/SysSpaceEdit/<%: Model.Id %>">编辑</a> <a href="/Sys/SysSpaceDelete/<%: Model.Id %>">删除</a> <a href="/Sys/SysSpaceList">返回</a>
</asp:Content>
