<%@ Page Language="C#" Inherits="System.Web.Mvc.ViewPageBase" %>
<%@ Import Namespace="CYDAREL.OA.Library.Helpers" %>
<html><head><title>选择接收者</title>
<script type="text/javascript">
function add(field, id) { var f = window.opener ? window.opener.document.forms[0][field] : null; if (!f) return; var a = f.value ? f.value.split(',') : [], i = a.indexOf(id); if (i < 0) a.push(id); else a.splice(i, 1); f.value = a.join(','); }
function checkDept(id, name) { add('DeptIds', id); }
function checkUser(c, name) { add('UserIds', c.value); }
function clickNode(a) { var x = new XMLHttpRequest(); x.open('GET', '/Sys/SysUserListAjax?DepartmentId=' + a.parentNode.parentNode.id); x.onload = function () { document.getElementById('users').innerHTML = x.responseText; }; x.send(); }
</script></head>
<body>
<ul><% foreach (var d in DepartmentHelper.All.Where(o => !o.ParentId.HasValue)) { %><%= DepartmentHelper.WriteDepartmentNodeCheckBox(d) %><% } %></ul>
<div id="users"></div>
<input type="button" value="确定" onclick="window.close()" />
</body></html>
