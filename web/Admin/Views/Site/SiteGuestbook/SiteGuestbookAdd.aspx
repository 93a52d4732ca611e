<%@ Page Language="C#" MasterPageFile="~/Admin/Views/Shared/admin.Master" Inherits="System.Web.Mvc.ViewPageBase" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h2>添加留言</h2>
<form action="/Site/SiteGuestbookAddAction" method="post">
Title <input name="Title" /><br />
GuestName <input name="GuestName" /><br />
Gender <input name="Gender" /><br />
Email <input name="Email" /><br />
Phone <input name="Phone" /><br />
Address <input name="Address" /><br />
CategoryCode <input name="CategoryCode" /><br />
Content<br /><textarea name="Content" rows="8" cols="80"></textarea><br />
<input type="submit" value="保存" /> <a href="/Site/SiteGuestbookList">返回</a>
</form>
</asp:Content>
