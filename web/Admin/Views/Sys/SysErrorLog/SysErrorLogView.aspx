<%@ Page Language="C#" MasterPageFile="~/Admin/Views/Shared/admin.Master" Inherits="System.Web.Mvc.ViewPageBase<CYDAREL.OA.Models.SysErrorLog>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h2>错误日志</h2>
<p>CreatedOn: <%: Model.CreatedOn %> UserId: <%: Model.UserId %></p>
<p>Message: <%: Model.Message %></p>
<p>Source: <%: Model.Source %> TargetSite: <%: Model.TargetSite %></p>
<p>RequestQueryString: <%: Model.RequestQueryString %></p>
<p>RequestForm: <%: Model.RequestForm %></p>
<pre><%: Model.StackTrace %></pre>
<a href="/Sys/SysErrorLogDelete/<%: Model.Id %>">删除</a> <a href="/Sys/SysErrorLogList">返回</a>
</asp:Content>
