<%@ Page Language="C#" Inherits="System.Web.Mvc.ViewPageBase<System.Collections.Generic.List<CYDAREL.OA.Models.SysDepartment>>" %>
<ul>
<% Action<long?> node = null; node = pid => { foreach (var d in Model.Where(o => o.ParentId == pid).OrderBy(o => o.SortNo)) { %>
<li id="<%: d.Id %>"><%: d.Id %> <a href="/Sys/SysDepartmentView/<%: d.Id %>"><%: d.Name %></a> (<%: d.SysUsers.Count %>)
<a href="/Sys/SysDepartmentAdd?ParentId=<%: d.Id %>">添加下级</a> <a href="/Sys/SysDepartmentEdit/<%: d.Id %>">编辑</a> <a href="/Sys/SysDepartmentDelete/<%: d.Id %>">删除</a>
<ul><% node(d.Id); %></ul></li>
<% } }; node(null); %>
</ul>
