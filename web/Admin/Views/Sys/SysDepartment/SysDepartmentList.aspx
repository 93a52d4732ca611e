<%@ Page Language="C#" MasterPageFile="~/Admin/Views/Shared/admin.Master" Inherits="System.Web.Mvc.ViewPageBase" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h2>部门</h2>
<a href="/Sys/SysDepartmentAdd">添加顶级部门</a>
<div id="tree"></div>
<script type="text/javascript">var x = new XMLHttpRequest(); x.open('GET', '/Sys/SysDepartmentListAjax'); x.onload = function () { document.getElementById('tree').innerHTML = x.responseText; }; x.send();</script>
<form action="/Sys/SysDepartmentMove" method="get">
移动 SourceId <input name="SourceId" /> 到 ParentId <input name="ParentId" /> SortNo <input name="SortNo" value="0" /> <input type="submit" value="移动" />
</form>
</asp:Content>
