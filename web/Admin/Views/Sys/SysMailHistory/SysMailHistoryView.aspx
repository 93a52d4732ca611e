<%@ Page Language="C#" MasterPageFile="~/Admin/Views/Shared/admin.Master" Inherits="System.Web.Mvc.ViewPageBase<CYDAREL.OA.Models.SysMailHistory>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h2><%: Model.Title %></h2>
<p><%: Model.MailFrom %> → <%: Model.MailTo %> <%: Model.SendTime %> FilesCount <%: Model.FilesCount %></p>
<p>ResultSuccessful <%: Model.ResultSuccessful %> <%: Model.ResultMessage %></p>
<div><%: Model.Content %></div>
<a href="/Sys/SysMailHistoryEdit/<%: Model.Id %>">编辑</a> <a href="/Sys/SysMailHistoryDelete/<%: Model.Id %>">删除</a> <a href="/Sys/SysMailHistoryList">返回</a>
</asp:Content>
