<%@ Page Language="C#" MasterPageFile="~/Admin/Views/Shared/admin.Master" Inherits="System.Web.Mvc.ViewPageBase<CYDAREL.OA.Models.SiteNew>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h2>添加新闻</h2>
<form action="/Site/NewsAddAction" method="post" enctype="multipart/form-data">
CategoryId <select name="CategoryId">
<% foreach (var c in (List<CYDAREL.OA.Models.SiteNewsCategory>)ViewData["CateList"]) { %>
<option value="<%: c.CategoryId %>"<%= c.CategoryId == Model.CategoryId ? " selected=\"selected\"" : "" %>><%: c.CategoryId %> <%: c.Name %></option>
<% } %>
</select><br />
Title <input name="Title" value="<%: Model.Title %>" /><br />
Author <input name="Author" value="<%: Model.Author %>" /><br />
PubTime <input name="PubTime" value="<%: Model.PubTime %>" /><br />
OnTop <select name="OnTop"><option value="false">否</option><option value="true"<%= Model.OnTop == true ? " selected=\"selected\"" : "" %>>是</option></select><br />
IsImageNews <select name="IsImageNews"><option value="false">否</option><option value="true"<%= Model.IsImageNews == true ? " selected=\"selected\"" : "" %>>是</option></select><br />
SmallImageUrl <input name="SmallImageUrl" value="<%: Model.SmallImageUrl %>" /><br />
ShortDescription<br /><textarea name="ShortDescription" rows="3" cols="80"><%: Model.ShortDescription %></textarea><br />
Description<br /><textarea name="Description" rows="12" cols="80"><%: Model.Description %></textarea><br />

图片(jpg) <input type="file" name="ImageData" /><br />
附件 <input type="file" name="File1" /> <input type="file" name="File2" /> <input type="file" name="File3" /><br />
<input type="submit" value="保存" /> <a href="/Site/NewsList?CategoryId=<%: ViewData["CategoryId"] %>">返回</a>
</form>
</asp:Content>
