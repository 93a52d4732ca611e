<%@ Page Language="C#" MasterPageFile="~/Admin/Views/Shared/admin.Master" Inherits="System.Web.Mvc.ViewPageBase<CYDAREL.OA.Models.SysNew>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h2><%: Model.Title %></h2>
<p><%: Model.Author %> <%: Model.PubDate %></p>
<div><%= Model.Description %></div>
<a href="/Sys/SysNewsEdit/<%: Model.Id %>">编辑</a> <a href="/Sys/SysNewsList">返回</a>
</asp:Content>
