<%@ Page Language="C#" MasterPageFile="~/Admin/Views/Shared/admin.Master" Inherits="System.Web.Mvc.ViewPageBase" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h2>写公文</h2>
<form action="/Sys/SysMailAddAction" method="post" enctype="multipart/form-data">
DeptIds <input name="DeptIds" /> UserIds <input name="UserIds" /> <a href="javascript:window.open('/Sys/SelectReceiver','receiver','width=600,height=500');void(0)">选择</a><br />
Title <input name="Title" /><br />
ImportantLevel <select name="ImportantLevel"><option value="0">普通</option><option value="1">重要</option><option value="2">紧急</option></select><br />
Description<br /><textarea name="Description" rows="8" cols="60"></textarea><br />
附件 <input type="file" name="File1" /> <input type="file" name="File2" /> <input type="file" name="File3" /><br />
IsSent <select name="IsSent"><option value="true">发送</option><option value="false">存草稿</option></select><br />
<input type="submit" value="保存" /> <a href="/Sys/SysMailList">返回</a>
</form>
</asp:Content>
