<%@ Page Language="C#" MasterPageFile="~/Admin/Views/Shared/admin.Master" Inherits="System.Web.Mvc.ViewPageBase<CYDAREL.OA.Models.SysMailUser>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h2>收件人</h2>
<p>MailId <%: Model.MailId %> UserId <%: Model.UserId %> IsRead <%: Model.IsRead %> <%: Model.ReadTime %> IsFinish <%: Model.IsFinish %> <%: Model.FinishTime %> Visible <%: Model.Visible %> AttachmentCount <%: Model.AttachmentCount %></p>
<form action="/Sys/SysMailUserEditAction/<%: Model.Id %>" method="post" enctype="multipart/form-data">
DealStatus <input name="DealStatus" value="<%: Model.DealStatus %>" /><br />
Remark<br /><textarea name="Remark" rows="4" cols="60"><%: Model.Remark %></textarea><br />
附件 <input type="file" name="File1" /><br />
<input type="submit" value="保存" /> <a href="/Sys/SysMailUserList">返回</a>
</form>
</asp:Content>
