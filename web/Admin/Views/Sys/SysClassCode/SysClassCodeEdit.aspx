<%@ Page Language="C#" MasterPageFile="~/Admin/Views/Shared/admin.Master" Inherits="System.Web.Mvc.ViewPageBase<CYDAREL.OA.Models.SysClassCode>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h2>编辑代码</h2>
<form action="/Sys/SysClassCodeEditAction/<%: Model.Id %>" method="post">
MainCode <select name="MainCode"><% foreach (var m in (List<CYDAREL.OA.Models.SysMainCode>)ViewData["SysMainCodeList"]) { %><option value="<%: m.MainCode %>"<%= m.MainCode == Model.MainCode ? " selected=\"selected\"" : "" %>><%: m.MainName %></option><% } %></select><br />
ClassCode <input name="ClassCode" value="<%: Model.ClassCode %>" /><br />
ClassName <input name="ClassName" value="<%: Model.ClassName %>" /><br />
CharOne <input name="CharOne" value="<%: Model.CharOne %>" /><br />
CharTwo <input name="CharTwo" value="<%: Model.CharTwo %>" /><br />
IntOne <input name="IntOne" value="<%: Model.IntOne %>" /><br />
IntTwo <input name="IntTwo" value="<%: Model.IntTwo %>" /><br />
FloatOne <input name="FloatOne" value="<%: Model.FloatOne %>" /><br />
FloatTwo <input name="FloatTwo" value="<%: Model.FloatTwo %>" /><br />
TimeOne <input name="TimeOne" value="<%: Model.TimeOne %>" /><br />
TimeTwo <input name="TimeTwo" value="<%: Model.TimeTwo %>" /><br />
SortNo <input name="SortNo" value="<%: Model.SortNo %>" /><br />
<input type="submit" value="保存" /> <a href="/Sys/SysClassCodeList?MainCode=<%: Url.Encode(Model.MainCode ?? "") %>">返回</a>
</form>
</asp:Content>
