<%@ Page Language="C#" MasterPageFile="~/Admin/Views/Web/Web.Master" Inherits="System.Web.Mvc.ViewPageBase" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h2>我要留言</h2>
<form action="/Web/GuestbookAddAction" method="post">
标题 <input name="Title" /><br />
姓名 <input name="GuestName" /><br />
性别 <select name="Gender"><option>男</option><option>女</option></select><br />
Email <input name="Email" /><br />
电话 <input name="Phone" /><br />
地址 <input name="Address" /><br />
内容<br /><textarea name="Content" rows="8" cols="80"></textarea><br />
<input type="submit" value="提交" />
</form>
</asp:Content>
