<%@ Page Language="C#" MasterPageFile="~/Admin/Views/Shared/admin.Master" Inherits="System.Web.Mvc.ViewPageBase<CYDAREL.OA.Models.v_SysMessage>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h2><%: Model.Title %></h2>
<p><%: Model.FromUserName %> → <%: Model.ToUserName %> <%: Model.SendTime %></p>
<p><%: Model.Memo %></p>
<a href="/Sys/SysMessageDelete/<%: Model.Id %>">删除</a> <a href="/Sys/SysMessageList">返回</a>
</asp:Content>
