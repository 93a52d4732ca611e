<%@ Page Language="C#" MasterPageFile="~/Admin/Views/Shared/admin.Master" Inherits="System.Web.Mvc.ViewPageBase" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h2>添加代码</h2>
<form action="/Sys/SysClassCodeAddAction" method="post">
MainCode <select name="MainCode"><% foreach (var m in (List<CYDAREL.OA.Models.SysMainCode>)ViewData["SysMainCodeList"]) { %><option value="<%: m.MainCode %>"<%= m.MainCode == Request["MainCode"] ? " selected=\"selected\"" : "" %>><%: m.MainName %></option><% } %></select><br />
ClassCode <input name="ClassCode" /><br />
ClassName <input name="ClassName" /><br />
CharOne <input name="CharOne" /><br />
CharTwo <input name="CharTwo" /><br />
IntOne <input name="IntOne" /><br />
IntTwo <input name="IntTwo" /><br />
FloatOne <input name="FloatOne" /><br />
FloatTwo <input name="FloatTwo" /><br />
TimeOne <input name="TimeOne" /><br />
TimeTwo <input name="TimeTwo" /><br />
SortNo <input name="SortNo" /><br />
<input type="submit" value="保存" /> <a href="/Sys/SysClassCodeList?MainCode=<%: Url.Encode(Request["MainCode"] ?? "") %>">返回</a>
</form>
</asp:Content>
