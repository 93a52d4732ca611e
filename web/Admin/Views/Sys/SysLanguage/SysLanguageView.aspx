<%@ Page Language="C#" MasterPageFile="~/Admin/Views/Shared/admin.Master" Inherits="System.Web.Mvc.ViewPageBase<CYDAREL.OA.Models.SysLanguage>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h2><%: Model.Name %></h2>
<p><%: Model.Remark %> SortNo <%: Model.SortNo %> Status <%: Model.Status %></p>
<a href="/Sys/SysLanguageRefresh/<%: Model.Id %>">汇总词条</a> <a href="/Sys/SysLanguageEdit/<%: Model.Id %>">编辑</a> <a href="/Sys/SysLanguageDelete/<%: Model.Id %>">删除</a> <a href="/Sys/SysLanguageList">返回</a>
</asp:Content>
