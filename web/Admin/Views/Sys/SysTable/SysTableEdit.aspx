<%@ Page Language="C#" MasterPageFile="~/Admin/Views/Shared/admin.Master" Inherits="System.Web.Mvc.ViewPageBase<CYDAREL.OA.Models.SysTable>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h2>编辑表</h2>
<form action="/Sys/SysTableEditAction/<%: Model.Id %>" method="post">
TableName <input name="TableName" value="<%: Model.TableName %>" /><br />
TableDescription <input name="TableDescription" value="<%: Model.TableDescription %>" /><br />
Remark <input name="Remark" value="<%: Model.Remark %>" /><br />
<input type="submit" value="保存" /> <a href="/Sys/SysTableList">返回</a>
</form>
</asp:Content>
