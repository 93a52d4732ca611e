<%@ Page Language="C#" MasterPageFile="~/Admin/Views/Shared/admin.Master" Inherits="System.Web.Mvc.ViewPage<CYDAREL.OA.Library.RedirectViewData>" %>
<asp:Content ContentPlaceHolderID="head" runat="server">
<script type="text/javascript">
function GoBack() { history.back(); }
function Go2Url(url) { location.href = url; }
function Go2UrlParent(url) { parent.location.href = url; }
<%= Model.Script %>
</script>
</asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<div class="message"><%= Model.Message %></div>
<p><a href="<%: Model.NavigateUrl %>" target="<%: string.IsNullOrEmpty(Model.Target) ? "_self" : Model.Target %>"><%= Model.LinkText %></a></p>
</asp:Content>
