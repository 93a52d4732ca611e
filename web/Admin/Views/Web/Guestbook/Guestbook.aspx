<%@ Page Language="C#" MasterPageFile="~/Admin/Views/Web/Web.Master" Inherits="System.Web.Mvc.ViewPageBase<CYDAREL.OA.Library.Pager>" %>
<%@ Import Namespace="System.Data" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h2>留言板</h2>
<a href="/Web/GuestbookAdd">我要留言</a>
<% foreach (DataRow r in Model.DT.Rows) { %>
<div>
<h4><%: r["Title"] %></h4>
<p><%: r["GuestName"] %> <%: r["AddTime"] %></p>
<p><%: r["Content"] %></p>
<% if (r["Status"].ToBoolean()) { %><p>回复: <%: r["ReplyContent"] %> (<%: r["ReplyTime"] %>)</p><% } %>
</div>
<% } %>
<%= Model.PagerString %>
</asp:Content>
