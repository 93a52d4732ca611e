<%@ Page Language="C#" Inherits="System.Web.Mvc.ViewPageBase<CYDAREL.OA.Models.SiteNew>" %>
<!DOCTYPE html>
<html>
<head><meta http-equiv="Content-Type" content="text/html; charset=utf-8" /><title><%: Model.Title %></title></head>
<body onload="window.print()">
<h2><%: Model.Title %></h2>
<p><%: Model.Author %> <%: Model.PubTime %></p>
<div><%= Model.Description %></div>
</body>
</html>
