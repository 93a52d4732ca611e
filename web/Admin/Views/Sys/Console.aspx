<%@ Page Language="C#" MasterPageFile="~/Admin/Views/Shared/admin.Master" Inherits="System.Web.Mvc.ViewPageBase" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h2>系统管理</h2>
<ul>
<li><a href="/Sys/SysMenuList">菜单</a></li>
<li><a href="/Sys/SysUserList">用户</a></li>
<li><a href="/Sys/SysRoleList">角色</a></li>
<li><a href="/Sys/SysValidatorConfig">验证规则</a></li>
<li><a href="/Sys/SysMainCodeList">代码分类</a></li>
<li><a href="/Sys/SysTableList">数据库表</a></li>
<li><a href="/Sys/SysUserOnlineList">在线用户</a> <a href="/Sys/SysUserLogList">登录日志</a></li>
<li><a href="/Sys/SysErrorLogList">错误日志</a></li>
<li><a href="/Sys/SysNewsList">公告</a></li>
<li><a href="/Sys/SysMessageList">消息</a></li>
<li><a href="/Sys/SysDepartmentList">部门</a></li>
</ul>
</asp:Content>
