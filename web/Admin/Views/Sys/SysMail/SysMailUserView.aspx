<%@ Page Language="C#" MasterPageFile="~/Admin/Views/Shared/admin.Master" Inherits="System.Web.Mvc.ViewPageBase<CYDAREL.OA.Models.v_SysUserMail>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h2><%: Model.Title %></h2>
<p><%: Model.ToUserName %> (<%: Model.DepartmentName %>) IsRead <%: Model.IsRead %> <%: Model.ReadTime %></p>
<p>DealStatus <%: Model.DealStatus %> <%: Model.FinishTime %></p>
<div><%: Model.Remark %></div>
<% foreach (var f in Model.ReplyAttachments) { %>
<a href="/Sys/SysMailFileView/<%: f.Id %>"><%: f.FileName %></a> (<%: f.ContentLength %>)<br />
<% } %>
<a href="javascript:history.back()">返回</a>
</asp:Content>
