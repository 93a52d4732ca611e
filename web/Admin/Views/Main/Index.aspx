<%@ Page Language="C#" Inherits="System.Web.Mvc.ViewPage<List<CYDAREL.OA.Models.v_SysUserInMenu>>" %>
<!DOCTYPE html>
<html>
<head>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
<title>CYDAREL.OA</title>
<link rel="stylesheet" type="text/css" href="/Content/admin.css" />
</head>
<body class="frame">
<div class="top">
<b>CYDAREL.OA</b>
<% foreach (var menu in Model) { %>
<a href="/Main/Left/<%: menu.MenuId %>" target="left"><%: menu.MenuName %></a>
<% } %>
<span class="right"><a href="/Main/Welcome" target="main">首页</a> <a href="/Main/ChangePassword" target="main">修改密码</a> <a href="/Main/LogOut" target="main">退出</a></span>
</div>
<iframe name="left" class="left" src="<%: Model.Count > 0 ? "/Main/Left/" + Model[0].MenuId : "about:blank" %>"></iframe>
<iframe name="main" class="main" src="/Main/Welcome"></iframe>
</body>
</html>
