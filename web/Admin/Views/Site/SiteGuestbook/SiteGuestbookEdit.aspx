<%@ Page Language="C#" MasterPageFile="~/Admin/Views/Shared/admin.Master" Inherits="System.Web.Mvc.ViewPageBase<CYDAREL.OA.Models.SiteGuestbook>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h2>回复留言 <%: Model.Number %></h2>
<form action="/Site/SiteGuestbookEditAction/<%: Model.Id %>" method="post">
Title <input name="Title" value="<%: Model.Title %>" /><br />
GuestName <input name="GuestName" value="<%: Model.GuestName %>" /><br />
Gender <input name="Gender" value="<%: Model.Gender %>" /><br />
Email <input name="Email" value="<%: Model.Email %>" /><br />
Phone <input name="Phone" value="<%: Model.Phone %>" /><br />
Address <input name="Address" value="<%: Model.Address %>" /><br />
Content<br /><textarea name="Content" rows="6" cols="80"><%: Model.Content %></textarea><br />
ReplyUser <input name="ReplyUser" value="<%: Model.ReplyUser %>" /><br />
ReplyContent<br /><textarea name="ReplyContent" rows="6" cols="80"><%: Model.ReplyContent %></textarea><br />
Status <select name="Status"><option value="false">未回复</option><option value="true"<%= Model.Status == true ? " selected=\"selected\"" : "" %>>已回复</option></select><br />
<input type="submit" value="保存" /> <a href="/Site/SiteGuestbookList">返回</a>
</form>
</asp:Content>
