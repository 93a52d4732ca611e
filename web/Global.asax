<%@ Application Inherits="CYDAREL.OA.Library.MvcApplication" Language="C#" %>
