<%@ Page Language="C#" MasterPageFile="~/Admin/Views/Shared/admin.Master" Inherits="System.Web.Mvc.ViewPageBase<List<CYDAREL.OA.Models.SysSetting>>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h2>系统设置</h2>
<p><a href="/Sys/ClearAllCache">清除缓存</a> <a href="/Sys/Database">数据库备份</a> <a href="/Sys/Version">系统升级</a> <a href="/Sys/BackupConfig">下载配置</a></p>
<form action="/Sys/SysSettingUpdate" method="post">
<table>
<tr><th>Title</th><th>Key</th><th>Value</th><th></th></tr>
<% foreach (var s in Model) { %>
<tr><td><input type="hidden" name="Id" value="<%: s.Id %>" /><input name="title" value="<%: s.Title %>" /></td><td><input name="key" value="<%: s.Key %>" /></td><td><input name="value" value="<%: s.Value %>" /></td>
<td><a href="/Sys/SysSettingDelete/<%: s.Id %>">删除</a></td></tr>
<% } %>
</table>
<input type="submit" value="保存" />
</form>
<h3>添加</h3>
<form action="/Sys/SysSettingAddAction" method="post">
Title <input name="Title" /> Key <input name="Key" /> Value <input name="Value" /> <input type="submit" value="添加" />
</form>
</asp:Content>
