/*
 * Serves the public website and the back office as two MVC controllers. WebController covers site
 * content, news lists, search, detail and downloads, the guestbook and voting. MainController
 * covers login, menus, password change, code images, a query builder and form validation. List
 * actions build a SQL WHERE fragment and pass it, with a sort, a page size and a URL template, to
 * Pager.GetPager; the view renders the result. Data comes through BF.Context, BF's BLL objects or
 * CacheHelper. Sign-in state comes from UserHelper.GetCurrentUserId, and 0 is treated as nobody
 * signed in.
 */
using System.Linq;
using System.Web;
using System.Web.Mvc;
using CYDAREL.OA.Library.Helpers;
using CYDAREL.OA.Models;
using System;
using CYDAREL.Basic;
using CYDAREL.OA.Library.Filter;
using CYDAREL.Basic.Helpers;
using CYDAREL.Basic.Extensions;
using System.IO;
using System.Text;

namespace CYDAREL.OA.Library.Controllers
{
    public class WebController : ControllerBase
    {
        public ActionResult Index()
        {
            return View();
        }
        public ActionResult Content(string Id)
        {
            if (string.IsNullOrEmpty(Id))
                return ShowMessage("错误的数据");
            // The keyword match ignores case because both sides are lowered; when nothing matches,
            // the view gets a null model.
            return View("SiteContent/Content", CacheHelper.SiteContentList.FirstOrDefault(o => o.Keyword.ToLower() == Id.ToLower()));
        }
        public ActionResult NewsList(string id, long? Page)
        {
            // Only two- or four-character category ids are accepted: two characters name a parent
            // category, four name one of its subcategories.
            if (string.IsNullOrEmpty(id) || (id.Length != 2 && id.Length != 4))
                return ShowMessage("错误的数据");
            ViewData["CategoryId"] = id;
            string condition;
            // Example: id "01" selects rows whose CategoryId has four characters starting with
            // "01", such as "0101" or "0102", while "0101" selects only that category. Single
            // quotes are doubled so the value stays inside the SQL string literal.
            if (id.Length == 2)
                condition = string.Format("len(CategoryId) =4 and left(CategoryId,2) = '{0}' ", id.Replace("'", "''"));
            else
                condition = string.Format("CategoryId = '{0}' ", id.Replace("'", "''"));
            // Thirty rows per page, newest first; the pager fills {0} in the URL template with
            // each page number for its links.
            return View("sitenews/NewsList", Pager.GetPager("SiteNews", condition, "PubTime Desc", Page, 30, "/Web/NewsList/" + id + "?Page={0}"));
        }
        public ActionResult NewsSearch(string title,string cId,long? Page)
        {
            if (string.IsNullOrEmpty(title))
                return ShowMessage("请输入查询内容");
            // The quote-doubled title is matched as a substring of either the title or the
            // description.
            string safeTitle = title.Replace("'", "''");
            string condition = "(title like '%" + safeTitle + "%' or description like '%" + safeTitle + "%')";
            // The raw title and category are URL-encoded into every page link, so later pages
            // repeat the same search.
            string vars = string.Format("title={0}&cid={1}", HttpUtility.UrlEncode(title), HttpUtility.UrlEncode(cId));
            // A category narrows results to the four-character subcategories under that parent, as
            // NewsList does for a two-character id.
            if (!string.IsNullOrEmpty(cId))
                condition += string.Format(" and len(CategoryId) =4 and left(CategoryId,2) = '{0}' ", cId.Replace("'", "''"));
            return View("sitenews/NewsSearch", Pager.GetPager("SiteNews", condition, "PubTime Desc", Page, 30, "/Web/NewsSearch?Page={0}&" + vars));
        }
        public ActionResult NewsImageList(long? Page)
        {
            // Fixed to parent category "01", showing only items flagged ontop, 32 per page.
            ViewData["CategoryId"] = "01";
            string condition ;
            condition = " ontop = 1 and len(CategoryId) =4 and left(CategoryId,2) = '01'";
            return View("sitenews/NewsImageList", Pager.GetPager("SiteNews", condition, "PubTime Desc", Page, 32, "/Web/NewsImageList?Page={0}"));
        }
        public ActionResult News(long? id)
        {
            var context = BF.Context;
            SiteNew news = context.SiteNews.FirstOrDefault(o => o.Id == id);
            if (news == null)
                return ShowErrorMessage();
            // A null read count starts from 0; the count is saved before the view renders, so
            // every view, reloads included, adds one.
            news.ReadCount = (news.ReadCount ?? 0) + 1;
            context.SaveChanges();
            ViewData["CategoryId"] = news.CategoryId;
            // Attachments are matched by NewsId and handed to the view beside the item.
            ViewData["AttachmentList"] = context.SiteNewsAttachments.Where(o => o.NewsId == id).ToList();
            return View("sitenews/news", news);
        }
        public ActionResult NewsPrint(long? id)
        {
            var context = BF.Context;
            SiteNew news = context.SiteNews.FirstOrDefault(o => o.Id == id);
            if (news == null)
                return ShowMessage("错误的数据");
            return View("sitenews/newsPrint",news);
        }
        public ActionResult NewsFile(long? id)
        {
            var context = BF.Context;
            SiteNewsAttachment file = context.SiteNewsAttachments.FirstOrDefault(o => o.Id == id);
            if (file == null)
            {
                return ShowMessage("该文件不存在！");
            }
            // Falls back to a generic binary type when the attachment has no stored content type.
            string contentType = string.IsNullOrEmpty(file.ContentType) ? "application/octet-stream" : file.ContentType;
            // The stored Url is an app-relative path mapped to disk; a row whose file is gone gets
            // a message rather than a download.
            if (!System.IO.File.Exists(Server.MapPath(file.Url)))
                return ShowMessage("文件不存在。");
            return File(Server.MapPath(file.Url), contentType, Url.Encode(file.Name));
        }
        public ActionResult Guestbook(long? Page)
        {
            return View("Guestbook/Guestbook",Pager.GetPager("SiteGuestbook","", "addTime desc",Page, "/Web/Guestbook?Page={0}"));            
        }
        public ActionResult GuestbookAdd()
        {
            return View("Guestbook/GuestbookAdd");
        }
        /// <summary>
        /// The filter checks the posted form against the SiteGuestbook rules first; on failure it
        /// sets the result and this action does not run.
        /// </summary>
        [ValidatorEntityFilter(EntityName = "SiteGuestbook")]
        public ActionResult GuestbookAddAction()
        {
            SiteGuestbook guestbook = new SiteGuestbook();
            // Every posted form key is bound onto the new entity before the BLL adds it;
            // ShowResult then reports the outcome and links back to the guestbook list.
            UpdateModel(guestbook, Request.Form.AllKeys.ToArray());
            
            ValidatorResult result = BF.SiteGuestbookBLL.Add(guestbook);
            return ShowResult(result, MessageConstants.ADD_SUCCESS, "/Web/Guestbook");
        }
        public ActionResult VoteAction(long? Id,long? VoteItemId)
        {
            var context = BF.Context;
            // The vote cookie lists the poll ids already voted on, comma-separated, e.g. "3,7".
            string votes = Request.Cookies["vote"]==null? "":Request.Cookies["vote"].Value;
            // Split compares whole ids: with cookie "3,17", poll 17 counts as voted but poll 7
            // does not.
            if (votes.Split(',').Contains(Id.ToString()))
                return ShowMessage("您已经投过票了");
            SiteVote vote = context.SiteVotes.FirstOrDefault(o => o.Id == Id);
            if (vote == null)
                return ShowMessage("错误的数据");

            // The item must belong to the given poll, so an item id from another poll is rejected.
            SiteVoteItem voteItem = context.SiteVoteItems.FirstOrDefault(o => o.Id == VoteItemId && o.VoteId == vote.Id);
            if (voteItem == null)
                return ShowMessage("错误的数据");
            voteItem.Count = voteItem.Count + 1;
            context.SaveChanges();
            // The poll id is appended only after saving: "" becomes "7", "3" becomes "3,7", and
            // the cookie lasts a year.
            Response.Cookies["vote"].Value = votes == "" ? Id.ToString() : votes + "," + Id;
            Response.Cookies["vote"].Expires = DateTime.Now.AddYears(1);
            return RedirectUrl("投票成功", "/web/voteview/" + vote.Id.ToString());
        }
        public ActionResult VoteView(long? Id)
        {
            var context = BF.Context;
            SiteVote vote = context.SiteVotes.FirstOrDefault(o => o.Id == Id);
            if (vote == null)
                return ShowMessage("错误的数据");
            ViewData["ItemList"] = context.SiteVoteItems.Where(o => o.VoteId == Id).ToList();
            return View(vote);
        }
    }

    /// <summary>
    /// HandleError lets MVC render its error view for unhandled exceptions in these actions.
    /// </summary>
    [HandleError]
    public class MainController : ControllerBase
    {
        public ActionResult Test()
        {
            Response.Write(((byte?)null).ToEnum<MailDealStatus>());
            return View();
        }
        public ActionResult Index()
        {
            var userId = UserHelper.GetCurrentUserId();
            if (userId == 0)
                return RedirectUrl("请重新登陆", "/Main/Login");
            // Top-level menus are the visible ones with two-character ids, ordered by SortId; Left
            // then loads the children of one of them.
            var menus = BF.SysMenuBLL.GetMenus(userId).Where(p => p.MenuId.Length == 2 && p.IsShow==true).OrderBy(p => p.SortId);
            return View(menus.ToList());
        }
        public ActionResult Left(string id)
        {
            var userId = UserHelper.GetCurrentUserId();
            if (userId == 0)
                return RedirectUrl("请重新登陆", "/Main/Login", RedirectType.url, "_blank");
            // Children are visible menus with longer ids whose first two characters equal the
            // chosen parent id, ordered by SortId then MenuId.
            var menus = BF.SysMenuBLL.GetMenus(userId).Where(p => p.MenuId.Length > 2 && p.MenuId.Substring(0, 2) == id && p.IsShow==true)
                .OrderBy(p => p.SortId).ThenBy(p => p.MenuId);
            ViewData["Menus"] = menus.ToList();
            return View(menus.ToList());
        }
        public ActionResult Error()
        {
            return ShowMessage(MessageConstants.UNEXPECTED_ERROR);
        }
        public ActionResult Welcome()
        {
            ViewData["NewsList"] = BF.SysNewsBLL.GetAll().Where(o => o.OnTop == true).OrderByDescending(o=>o.PubDate).ToList();
            return View();
        }
        public void LogOut()
        {
            // Sign-out runs first; the script then moves the top frame, not just this one, to the
            // login page for the JavaScript-encoded login type.
            UserHelper.LogOut();
            Response.Write(string.Format("<script>parent.location.href=\"/Main/Login/{0}\";</script>", HttpUtility.JavaScriptStringEncode(UserHelper.LoginType)));
        }
        public ActionResult Login(string id)
        {
            // A missing id becomes "default"; the login type is kept both in session and in a
            // five-year cookie.
            if (string.IsNullOrEmpty(id))
                id = "default";
            Session["LoginType"] = id;
            Response.Cookies["LoginType"].Value = id;
            Response.Cookies["LoginType"].Expires = DateTime.Now.AddYears(5);
            // The Sys_LoginGeet setting picks the Geetest view or the standard one, and
            // LoginAction reads the same setting to choose its check.
            if (SettingHelper.GetSetting("Sys_LoginGeet").ToBoolean())
                return View("logingeet");
            return View();
        }
        public ActionResult GetCaptCha()
        {
            GeetestSDK.GeetestLib gtSdk = new GeetestSDK.GeetestLib(SysGeeTestHelper.GeetestPublicKey,
                SysGeeTestHelper.GeetestPrivateKey);
            // A fresh GUID names this challenge; it and the pre-process status are kept in
            // session, and the SDK's response string is returned as plain content.
            string userID = System.Guid.NewGuid().ToString();
            byte gtServerStatusCode = gtSdk.preProcess(userID);
            Session["gt_server_status"] = gtServerStatusCode;
            Session["userID"] = userID;
            return Content(gtSdk.getResponseStr());
        }
        public ActionResult LoginAction(string UserName, string Password, bool? SaveCookies,string code,
            string refer)
        {
            // Exactly one check applies: the image code stored under ValidationCode when the
            // setting is off, or the Geetest result when it is on.
            bool needGeet = SettingHelper.GetSetting("Sys_LoginGeet").ToBoolean();
            if (!needGeet && !ValidateCodeHelper.IsValidate("ValidationCode", code))               
            {
                return ShowMessage("验证码输入有问题");
            }
            if (needGeet && !SysGeeTestHelper.Validate().Successful)
            {
                return ShowMessage("验证码输入有问题");
            }
            // The post-login target falls back to /Main/Index unless IsLocalRefer accepts it.
            if (string.IsNullOrEmpty(refer) || !IsLocalRefer(refer))
                refer = "/Main/Index";
            var result = UserHelper.Login(UserName, Password, SaveCookies);
            if (result.Successful)
                return RedirectUrl(MessageConstants.LOGIN_SUCCESS, refer);
            // After a failed login, a new code is generated under the ValidationCode key before
            // the message is shown.
            ValidateCodeHelper.GetValidateCode(6, "ValidationCode");
            return ShowMessage(result.Message);
        }
        private bool IsLocalRefer(string url)
        {
            if (url.StartsWith("/"))
                return !url.StartsWith("//") && !url.StartsWith("/\\");
            Uri uri;
            return Uri.TryCreate(url, UriKind.Absolute, out uri)
                && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps)
                && string.Equals(uri.Host, Request.Url.Host, StringComparison.OrdinalIgnoreCase);
        }
        public ActionResult ChangePassword()
        {
            return View();
        }
        public ActionResult ChangePasswordAction(string OldPassword,string NewPassword,string NewPassword2)
        {
            // Uses the signed-in user's id; the helper's message is shown whether or not the
            // change succeeded.
            Result result = UserHelper.ChangePassword(UserHelper.GetCurrentUserId(),OldPassword, NewPassword, NewPassword2);
            return ShowMessage(result.Message);
        }
        public ActionResult ValidationCode(int? id)
        {
            // The digit count is clamped to 4–5: null or 2 gives 4, and 9 gives 5.
            id = Math.Min(Math.Max(id ?? 4, 4), 5);
            Response.ContentType = "image/gif";
            System.Drawing.Bitmap image = new System.Drawing.Bitmap(200, 60);
            System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(image);
            g.FillRectangle(new System.Drawing.SolidBrush(System.Drawing.Color.LightBlue), 0, 0, 200, 60);
            System.Drawing.Font font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSerif, 48.0F,
                System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            // Random only places the digits and lines; the digits themselves come from the
            // cryptographic generator through NextSecure.
            Random r = new Random();
            System.Security.Cryptography.RandomNumberGenerator rng = System.Security.Cryptography.RandomNumberGenerator.Create();
            string allText = "1234567890";
            StringBuilder vText = new StringBuilder();
            for (int i = 0; i < id; i++)
            {
                vText.Append(allText.Substring(NextSecure(rng, allText.Length), 1));
                // Each digit is drawn 38 px right of the previous one, at a random vertical offset
                // of 0–14.
                g.DrawString(vText[vText.Length - 1].ToString(), font, new System.Drawing.SolidBrush(System.Drawing.Color.Blue), i * 38, r.Next(0, 15));
            }
            System.Drawing.Pen pen = new System.Drawing.Pen(new System.Drawing.SolidBrush(System.Drawing.Color.Blue), 2f);
            for (int i = 0; i < 10; i++)
            {
                g.DrawLine(pen, new System.Drawing.Point(r.Next(0, 199), r.Next(0, 59)), new System.Drawing.Point(r.Next(0, 199), r.Next(0, 59)));
            }
            // The GIF goes straight to the output stream and the drawing objects are disposed. The
            // code is then kept in session under ValidationCode, the key LoginAction checks.
            image.Save(Response.OutputStream, System.Drawing.Imaging.ImageFormat.Gif);
            pen.Dispose(); font.Dispose(); g.Dispose(); image.Dispose();
            Session["ValidationCode"] = vText.ToString();
            // Response.End stops the request after the image, so the null return is never
            // rendered.
            Response.End();
            return null;
        }

        /// <summary>
        /// Reads four random bytes as an unsigned int and takes it modulo maxValue, giving 0 to
        /// maxValue-1; with maxValue 10, a value of 1234567893 gives 3.
        /// </summary>
        private static int NextSecure(System.Security.Cryptography.RandomNumberGenerator rng, int maxValue)
        {
            byte[] bytes = new byte[4];
            rng.GetBytes(bytes);
            return (int)(BitConverter.ToUInt32(bytes, 0) % (uint)maxValue);
        }

        #region 条件查询
        /// <summary>
        /// Sets up per-table query state through CommonQueryHelper; the actions below edit that
        /// state's conditions and sort orders, then re-render the matching partial view.
        /// </summary>
        public ActionResult CommonQuery(string TableName)
        {
            Result result = CommonQueryHelper.InitQuerySession(TableName);
            if(result.Successful)
                return View("Query/CommonQuery");
            return ShowMessage(result.Message);
            
        }
        public ActionResult AddQuery(string TableName,string ColumnName)
        {
            ViewData["Operators"] = CommonQueryHelper.GetColumnOperators(ColumnName, TableName);
            ViewData["ValueControl"] = CommonQueryHelper.GetValueControl(ColumnName, TableName);
            return View("Query/AddQuery");
        }
        public ActionResult AddCondition(string TableName,string ColumnName,string Operators,string Value,string DisplayText)
        {
            CommonQueryHelper.AddCondition(TableName, ColumnName, Operators, Value, DisplayText);
            return View("Query/SelectedCondition");
        }
        public ActionResult DeleteCondition(string TableName,int Index)
        {
            // The index is a position in the selected list; note that DeleteOrder takes TableName
            // and Index in the other order.
            CommonQueryHelper.DeleteCondition(Index,TableName);
            return View("Query/SelectedCondition");
        }
        public ActionResult ClearCondition(string TableName)
        {
            CommonQueryHelper.ClearCondition( TableName);
            return View("Query/SelectedCondition");
        }
        public ActionResult AddOrder(string TableName, string ColumnName, string Direction)
        {
            CommonQueryHelper.AddOrder(TableName, ColumnName, Direction);
            return View("Query/SelectedOrder");
        }
        public ActionResult DeleteOrder(string TableName, int Index)
        {
            CommonQueryHelper.DeleteOrder(TableName, Index);
            return View("Query/SelectedOrder");
        }
        public ActionResult ClearOrder(string TableName)
        {
            CommonQueryHelper.ClearOrder(TableName);
            return View("Query/SelectedOrder");
        }
        #endregion
        #region Validate

        /// <summary>
        /// ValidateInput(false) turns off ASP.NET request validation, so values containing markup
        /// reach the validator rather than raising an error.
        /// </summary>
        [ValidateInput(false)]
        public void ValidatorFormToJSON(string ValidatorEntityName)
        {
            // The query string is merged first, then the form; a key present in both keeps both
            // values, because NameValueCollection.Add appends.
            System.Collections.Specialized.NameValueCollection collections = new System.Collections.Specialized.NameValueCollection();
            foreach (string q in Request.QueryString)
            {
                collections.Add(q, Request.QueryString[q]);
            }
            foreach (string q in Request.Form)
            {
                collections.Add(q, Request.Form[q]);
            }
            Response.Write(ValidatorHelper.GetJSONResult(collections,ValidatorEntityName));
            // An Expires date in the past tells clients not to reuse a cached copy.
            Response.AppendHeader("Expires", "Mon, 26 Jul 2000 05:00:00 GMT");
        }
        #endregion

        public ActionResult GetValidateCode(string id,int length=6)
        {
            // The code is at least 6 characters long: 4 becomes 6 and 8 stays 8.
            return File(ValidateCodeHelper.GetValidateCode(Math.Max(length, 6), id), "image/jpeg");
        }
        public ActionResult TestCode(string id,string code)
        {
            return Content(ValidateCodeHelper.IsValidate(id, code).ToString());
        }
    }
}
