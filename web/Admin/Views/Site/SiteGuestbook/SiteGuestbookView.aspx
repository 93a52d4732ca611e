<%@ Page Language="C#" MasterPageFile="~/Admin/Views/Shared/admin.Master" Inherits="System.Web.Mvc.ViewPageBase<CYDAREL.OA.Models.SiteGuestbook>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h2><%: Model.Title %></h2>
<p><%: Model.Number %> <%: Model.GuestName %> <%: Model.Gender %> <%: Model.Email %> <%: Model.Phone %> <%: Model.Address %> <%: Model.AddTime %></p>
<div><%: Model.Content %></div>
<h3>回复</h3>
<p><%: Model.ReplyUser %> <%: Model.ReplyTime %></p>
<div><%: Model.ReplyContent %></div>
<a href="/Site/SiteGuestbookEdit/<%: Model.Id %>">回复</a> <a href="/Site/SiteGuestbookList">返回</a>
</asp:Content>
