<%@ Page Language="C#" MasterPageFile="~/Admin/Views/Shared/admin.Master" Inherits="System.Web.Mvc.ViewPageBase<CYDAREL.OA.Models.SiteContent>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h2><%: Model.Title %></h2>
<p>Keyword: <%: Model.Keyword %></p>
<div><%= Model.Content %></div>
<a href="/Site/SiteContentEdit/<%: Model.Id %>">编辑</a> <a href="/Site/SiteContentList">返回</a>
</asp:Content>
