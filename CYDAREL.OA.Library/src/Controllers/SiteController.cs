/*
 * Handles the admin pages for single content pages, guestbook messages, site menus, news with
 * images and attachments, news categories, and votes. Most sections follow one pattern: a list
 * view built by Pager.GetPager from a filter string, a form view, and a post action that loads or
 * creates an entity, copies form fields onto it with UpdateModel, saves it, and reports through
 * ShowResult, ShowMessage or RedirectUrl. Content, guestbook and menu writes go through the BF
 * business objects. News, category and vote actions work directly on the GWOAEntities context from
 * BF.Context, and news actions also delete files on disk next to the rows. SpaceId scopes content,
 * menus, news and categories, while votes are scoped by department through IsMyDepartmentVote and
 * the VoteList condition.
 */
using System;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using CYDAREL.OA.Models;
using CYDAREL.Basic;
using CYDAREL.Basic.Extensions;
using CYDAREL.Basic.Helpers;
using CYDAREL.OA.Library.Filter;

namespace CYDAREL.OA.Library.Controllers
{
    /// <summary>
    /// Admin controller whose actions use SpaceId, BF, Pager and the ShowResult, ShowMessage and
    /// RedirectUrl helpers from AdminControllerBase.
    /// </summary>
    public class SiteController : AdminControllerBase
    {
        /// <summary>
        /// 单页内容
        /// </summary>
        /// <returns></returns>
        [PageLogFilter]
        public ActionResult SiteContentList(long? Page)
        {
            // The filter keeps rows of the current space only, and the last argument is the link
            // template whose {0} slot receives a page number.
            return View("SiteContent/SiteContentList", Pager.GetPager("SiteContent", String.Format("spaceid={0}",SpaceId), String.Empty, Page, "/Site/SiteContentList?Page={0}"));
        }

        public ActionResult SiteContentAdd()
        {
            return View("SiteContent/SiteContentAdd");
        }

        [ValidateInput(false), ClearCacheFilter(CacheName = "SiteContentList"),ValidatorEntityFilter(EntityName="SiteContent")]
        public ActionResult SiteContentAddAction()
        {
            SiteContent entity = new SiteContent();
            
            // Binding is limited to the keys actually posted. SpaceId is assigned afterwards, so
            // any posted spaceid value is overwritten by the current space.
            UpdateModel(entity, Request.Form.AllKeys);
            entity.SpaceId = SpaceId;
            var result = BF.SiteContentBLL.Add(entity);
            return ShowResult(result, MessageConstants.ADD_SUCCESS);
        }

        public ActionResult SiteContentEdit(long Id)
        {
            var rw = BF.SiteContentBLL.Get(Id);

            // A failed lookup shows the business layer's message instead of rendering the form.
            if (!rw.Successful) return ShowMessage(rw.Message);

            return View("SiteContent/SiteContentEdit", rw.Data);
        }

        public ActionResult SiteContentView(long Id)
        {
            var rw = BF.SiteContentBLL.Get(Id);

            if (!rw.Successful) return ShowMessage(rw.Message);

            return View("SiteContent/SiteContentView", rw.Data);
        }

        [ValidateInput(false), ClearCacheFilter(CacheName = "SiteContentList"),ValidatorEntityFilter(EntityName="SiteContent")]
        public ActionResult SiteContentEditAction(long Id)
        {
            var rw = BF.SiteContentBLL.Get(Id);

            // The failed lookup result is passed on as is, without a success message.
            if (!rw.Successful) return ShowResult(rw);

            SiteContent entity = rw.Data;

            // Binding onto the loaded entity keeps stored values for any field that is missing
            // from the form. SpaceId is not reassigned on edit.
            UpdateModel(entity, Request.Form.AllKeys);

            var result = BF.SiteContentBLL.Save(entity);

            return ShowResult(result, MessageConstants.EDIT_SUCCESS);
        }

        [ClearCacheFilter(CacheName = "SiteContentList")]
        public ActionResult SiteContentDelete(long Id)
        {
            var rw = BF.SiteContentBLL.Delete(Id);

            return ShowResult(rw, MessageConstants.DELETE_SUCCESS);
        }

        public ActionResult ContentSetting(string id)
        {
            GWOAEntities context = BF.Context;
            // The route id is matched against Keyword, not Id. If several rows share a keyword,
            // the first one returned is edited.
            SiteContent entity=context.SiteContents.FirstOrDefault(o => o.Keyword == id);
            
            if(entity==null)
            return ShowMessage("错误的数据");
            
            return View("SiteContent/ContentSetting", entity);
        }

        [ClearCacheFilter(CacheName = "SiteContentList"), ValidateInput(false)]
        public ActionResult ContentSettingSaveAction(string id, string content)
        {
            GWOAEntities context = BF.Context;
            SiteContent entity = context.SiteContents.FirstOrDefault(o => o.Keyword == id);

            if (entity == null)
                return ShowMessage("错误的数据");

            // Only Content changes. SaveChanges on the same context writes the tracked entity.
            entity.Content = content;

            context.SaveChanges();

            // Redirects back to the same setting page for that keyword.
            return RedirectUrl("保存成功", string.Format("/Site/ContentSetting/{0}",id));
        }


        /// <summary>
        /// 留言
        /// </summary>
        /// <returns></returns>
        /// 

        [PageLogFilter]
        public ActionResult SiteGuestbookList(long? Page,string Status)
        {
            
            String condition="";
            var redirectSub = "/Site/SiteGuestbookList?Page={0}";
            // Status is used only when it is non-empty and made only of letters or digits, because
            // it goes straight into the filter. For example, Status "1" gives the condition
            // "status=1" and the template "/Site/SiteGuestbookList?Status=1&Page={0}". A value
            // such as "1 or" is ignored, and the full list is shown.
            if (!String.IsNullOrEmpty(Status) && Status.All(char.IsLetterOrDigit))
            {
                condition = String.Format("status={0}",Status);
                 redirectSub = "/Site/SiteGuestbookList?Status=" + Status + "&Page={0}";
            }
            
                
            // Messages are sorted newest first by addtime. Unlike the other lists, no space filter
            // is applied.
            return View("SiteGuestbook/SiteGuestbookList", Pager.GetPager("SiteGuestbook", condition,"addtime desc", Page, redirectSub));
        }

        public ActionResult SiteGuestbookAdd()
        {
            return View("SiteGuestbook/SiteGuestbookAdd");
        }

        [ValidatorEntityFilter(EntityName = "SiteGuestbook")]
        public ActionResult SiteGuestbookAddAction()
        {
            SiteGuestbook entity = new SiteGuestbook();
            
            // Unlike the content and menu adds, no SpaceId is set here.
            UpdateModel(entity, Request.Form.AllKeys);

            var result = BF.SiteGuestbookBLL.Add(entity);
            return ShowResult(result, MessageConstants.ADD_SUCCESS);
        }

        public ActionResult SiteGuestbookEdit(long Id)
        {
            var rw = BF.SiteGuestbookBLL.Get(Id);

            if (!rw.Successful) return ShowMessage(rw.Message);

            return View("SiteGuestbook/SiteGuestbookEdit", rw.Data);
        }

        public ActionResult SiteGuestbookView(long Id)
        {
            var rw = BF.SiteGuestbookBLL.Get(Id);

            if (!rw.Successful) return ShowMessage(rw.Message);

            return View("SiteGuestbook/SiteGuestbookView", rw.Data);
        }

        public ActionResult SiteGuestbookEditAction(long Id)
        {
            var rw = BF.SiteGuestbookBLL.Get(Id);

            if (!rw.Successful) return ShowResult(rw);

            SiteGuestbook entity = rw.Data;

            UpdateModel(entity, Request.Form.AllKeys);

            //回复
            if (entity.Status==true)
            {
                // ReplyTime is stamped whenever the saved status is true, so saving an already
                // replied message again moves ReplyTime to now. A false or null status leaves the
                // stored ReplyTime untouched.
                entity.ReplyTime = DateTime.Now;
            }


            var result = BF.SiteGuestbookBLL.Save(entity);

            return ShowResult(result, MessageConstants.EDIT_SUCCESS);
        }

        public ActionResult SiteGuestbookDelete(long Id)
        {
            var rw = BF.SiteGuestbookBLL.Delete(Id);

            return ShowResult(rw, MessageConstants.DELETE_SUCCESS);
        }

        /// <summary>
        /// 网站菜单
        /// </summary>
        /// <returns></returns>
        [PageLogFilter]
        public ActionResult SiteMenuList(long? Id)
        {
            // A null Id lists the top-level menus. The menus are read from
            // CacheHelper.SiteMenuList rather than the database, filtered to direct children in
            // this space and ordered by SortNo. This is why the menu write actions name the
            // SiteMenuList cache in their filter.
            ViewData["ParentId"] = Id;
            return View("SiteMenu/SiteMenuList", Helpers.CacheHelper.SiteMenuList.Where(o=>o.ParentId==Id && o.SpaceId==SpaceId).OrderBy(o=>o.SortNo).ToList());
        }

        public ActionResult SiteMenuAdd(long? Id)
        {
            SiteMenu entity = new SiteMenu();
            // Pre-fills the parent so the new menu is created under the level being viewed.
            entity.ParentId = Id;
            return View("SiteMenu/SiteMenuAdd", entity);
        }

        [ClearCacheFilter(CacheName = "SiteMenuList"),ValidatorEntityFilter(EntityName="SiteMenu")]
        public ActionResult SiteMenuAddAction()
        {
            SiteMenu entity = new SiteMenu();
            
            UpdateModel(entity, Request.Form.AllKeys);
            // SpaceId is set after binding, as in the content add, so it cannot come from the
            // form.
            entity.SpaceId = SpaceId;
            var result = BF.SiteMenuBLL.Add(entity);
            return ShowResult(result, MessageConstants.ADD_SUCCESS);
        }

        public ActionResult SiteMenuEdit(long Id)
        {
            var rw = BF.SiteMenuBLL.Get(Id);

            if (!rw.Successful) return ShowMessage(rw.Message);

            return View("SiteMenu/SiteMenuEdit", rw.Data);
        }

        public ActionResult SiteMenuView(long Id)
        {
            var rw = BF.SiteMenuBLL.Get(Id);

            if (!rw.Successful) return ShowMessage(rw.Message);

            return View("SiteMenu/SiteMenuView", rw.Data);
        }

        [ClearCacheFilter(CacheName = "SiteMenuList"),ValidatorEntityFilter(EntityName="SiteMenu")]
        public ActionResult SiteMenuEditAction(long Id)
        {
            var rw = BF.SiteMenuBLL.Get(Id);

            if (!rw.Successful) return ShowResult(rw);

            SiteMenu entity = rw.Data;

            UpdateModel(entity, Request.Form.AllKeys);

            var result = BF.SiteMenuBLL.Save(entity);

            return ShowResult(result, MessageConstants.EDIT_SUCCESS);
        }

        [ClearCacheFilter(CacheName = "SiteMenuList")]
        public ActionResult SiteMenuDelete(long Id)
        {
            var rw = BF.SiteMenuBLL.Delete(Id);

            return ShowResult(rw, MessageConstants.DELETE_SUCCESS);
        }


        /// <summary>
        /// 新闻
        /// </summary>
        /// <returns></returns>

        public ActionResult NewsAdd(string CategoryId)
        {
            SiteNew entity = new SiteNew();
            // Form defaults for a new item: zero reads, publish time now, author set to the
            // current user's full name, and the category taken from the query.
            entity.ReadCount = 0;
            entity.PubTime = DateTime.Now;
            entity.Author = Helpers.UserHelper.GetCurrentUser().FullName;
            entity.CategoryId = CategoryId;
            // The view receives the category list for this space; the empty first argument is
            // passed as is.
            ViewData["CateList"] = Helpers.SiteNewsHelper.GetNewsCategoryList("", SpaceId);
            ViewData["CategoryId"] = CategoryId;
            return View("sitenews/newsadd", entity);
        }


        public ActionResult NewsEdit(long? Id)
        {
            GWOAEntities context = BLL.BLLFactory.BF.Context;
            // A null Id matches no row, so it shows the error message.
            SiteNew siteNews = context.SiteNews.FirstOrDefault(o => o.Id == Id);
            if (siteNews == null) return ShowMessage("错误的数据");
            ViewData["CategoryId"] = siteNews.CategoryId;
            ViewData["CateList"] = Helpers.SiteNewsHelper.GetNewsCategoryList("", SpaceId);
            // Existing attachments are listed so the edit form can remove them one by one through
            // NewsAttachmentDelete.
            ViewData["NewsAttachment"] = context.SiteNewsAttachments.Where(o => o.NewsId == Id).ToList();
            return View("sitenews/newsedit", siteNews);
        }

        public ActionResult NewsAttachmentDelete(long? Id)
        {
            string result = "";
            GWOAEntities context = BLL.BLLFactory.BF.Context;

            SiteNewsAttachment entity = context.SiteNewsAttachments.FirstOrDefault(o => o.Id == Id);
            if (entity == null) result = "错误的数据"; 
            else
            {
                // The file is removed from disk before the row is deleted and saved.
                FileHelper.DeleteFile(Server.MapPath(entity.Url));
                context.SiteNewsAttachments.DeleteObject(entity);
                context.SaveChanges();
                result = "删除附件成功";
            }
            // Returns plain text instead of a view.
            return new ContentResult { Content = result };
        }

       public ActionResult NewsImageDelete(long? Id)
        {
            string result = "";
            GWOAEntities context = BLL.BLLFactory.BF.Context;

            SiteNew entity = context.SiteNews.FirstOrDefault(o => o.Id == Id);
            if (entity == null) result = "错误的数据";
            else
            {
                try
                {
                    // Errors from the file delete are ignored, so ImageUrl is still cleared when
                    // the file is already gone.
                    System.IO.File.Delete(Server.MapPath(entity.ImageUrl));
                }
                catch { }
                entity.ImageUrl = "";
                context.SaveChanges();
                result = "删除图片成功";
            }
            return new ContentResult { Content = result };
        }

       [ValidateInput(false)]
        public ActionResult NewsAddAction(long? Id,bool?NeedSign)
        {
           // The request is refused as soon as the ImageData upload fails the jpg check, before
           // anything is written.
           if (!FileHelper.ValidateFile("ImageData", "jpg"))
               return ShowMessage("只能上传jpg格式图片");

           // Later code treats an empty path as "no new image uploaded".
           string path = FileHelper.FileUpLoad("ImageData", "/Uploads/News/images");

           var context = BLL.BLLFactory.BF.Context;

           SiteNew entity;
           // A null or zero Id creates a new item. It starts with zero reads and the current
           // space, and is added to the context before binding.
           if (!Id.HasValue || Id == 0)
           {
               entity = new SiteNew();
               entity.ReadCount = 0;
               entity.SpaceId = SpaceId;
               context.SiteNews.AddObject(entity);
           }
           else
           {
               entity = context.SiteNews.FirstOrDefault(o => o.Id == Id);
               if (entity == null) return ShowMessage("错误的数据！");
               //当有新图片上传，删除旧图片
               try
               {
                   // The old image file is deleted only when a new image arrived and an old one is
                   // recorded. Failures are ignored.
                   if (!string.IsNullOrEmpty(path) && !string.IsNullOrEmpty(entity.ImageUrl))
                       System.IO.File.Delete(Server.MapPath(entity.ImageUrl));
               }
               catch { }
           }

           UpdateModel(entity, Request.Form.AllKeys);

           // ImageUrl changes only when a new image was uploaded, so an edit without an image
           // keeps the old one.
           if (!string.IsNullOrEmpty(path)) entity.ImageUrl = path;

           // Saving first makes entity.Id available, and SaveNewsAttachments needs it for the
           // NewsId and the folder name.
           context.SaveChanges();

           var attachmentResult = SaveNewsAttachments(entity.Id, Request.Files);
           // The news row is already saved at this point, so an attachment failure only shows the
           // message.
           if (!attachmentResult.Successful) return ShowMessage(attachmentResult.Message);

           // Redirects to the list filtered by the first two characters of the category. For
           // example, CategoryId "0103" gives "01", and the like 'prefix%' filter in NewsList then
           // shows every category starting with "01".
           return RedirectUrl("保存成功！", string.Format("/site/NewsList?CategoryId={0}", entity.CategoryId.Substring(0, 2)));
        }

        //删除
        public ActionResult NewsDelete(long? Id)
        {
            GWOAEntities context = BLL.BLLFactory.BF.Context;
            SiteNew entity = context.SiteNews.FirstOrDefault(o => o.Id == Id);

            if (entity == null) return ShowMessage("错误的数据");

            //删除相应的附件
            long[] attIds = context.SiteNewsAttachments.Where(o => o.NewsId == Id).Select(o => o.Id).ToArray();

            //图片
            FileHelper.DeleteFile(Server.MapPath(entity.ImageUrl));
            // DeleteObject only marks the row. The files for the image and attachments are removed
            // from disk before the single SaveChanges below.
            context.SiteNews.DeleteObject(entity);
            //清除类别
            Helpers.CacheHelper.ClearNewsCategoryListCache();

            // The attachment ids are collected before the news row is marked. Each attachment is
            // then loaded, has its file deleted, and is marked for deletion.
            foreach (long attId in attIds)
            {
                var attachment = context.SiteNewsAttachments.FirstOrDefault(o => o.Id == attId);
                if (attachment != null)
                {
                    FileHelper.DeleteFile(Server.MapPath(attachment.Url));
                    context.SiteNewsAttachments.DeleteObject(attachment);
                }
            }

            // One SaveChanges commits the news and attachment deletions together.
            context.SaveChanges();
            // entity is still in memory after being marked, so its CategoryId can build the
            // redirect.
            return RedirectUrl("删除成功", string.Format("/site/NewsList?CategoryId={0}", entity.CategoryId.Substring(0, 2)));
        }
        [PageLogFilter]
        public ActionResult NewsList(long? Page, string CategoryId, string title, bool? OnTop, bool? IsImageNews)
        {
            // The filter is a text condition passed to the pager. Single quotes in user input are
            // doubled inside the quoted literals. For example, space 5, CategoryId "01" and title
            // "a" give "spaceid=5 and categoryid like '01%'  and title like '%a%'".
            string filter = String.Format("spaceid={0}",SpaceId);
            if (!CategoryId.IsNullOrEmpty()) filter += String.Format(" and categoryid like '{0}%' ", CategoryId.Replace("'", "''"));
            if (!string.IsNullOrEmpty(title)) filter += " and title like '%" + title.Replace("'", "''") + "%'";
            // OnTop and IsImageNews are added only when supplied, converted with ToSelectString.
            if (OnTop.HasValue) filter += " and ontop =" + OnTop.ToSelectString("1", "0");
            if (IsImageNews.HasValue) filter += " and IsImageNews =" + IsImageNews.ToSelectString("1", "0");
            // Sorted by newest publish time. No page number is passed here.
            return View("sitenews/NewsList", Pager.GetPager("SiteNews", filter,"PubTime Desc"));
        }

        /// <summary>
        /// Saves each non-empty posted file whose key contains "File" under a folder named after
        /// the news id, then adds one attachment row per file. All rows are committed with one
        /// SaveChanges. The first rejected file stops the loop and returns a failed Result with a
        /// message, and any exception is turned into a failed Result.
        /// </summary>
        public CYDAREL.Basic.Result SaveNewsAttachments(long NewsId, System.Web.HttpFileCollectionBase files)
        {
            CYDAREL.Basic.Result result = new CYDAREL.Basic.Result();
            GWOAEntities context = BLL.BLLFactory.BF.Context;
            try
            {

                for (int i = 0; i < files.Count; i++)
                {
                    HttpPostedFileBase file = files[i];
                    // Only inputs whose key contains "File" are handled. The ImageData upload from
                    // NewsAddAction is skipped this way.
                    if (files.Keys[i].IndexOf("File") < 0)
                        continue; //非文件域
                    if (string.IsNullOrEmpty(file.FileName))
                        continue; //空上传域
                    // Extensions are compared in lower case against this blocklist, so "Page.ASPX"
                    // is rejected as well.
                    if (new[] { ".asp", ".aspx", ".ascx", ".ashx", ".asmx", ".asax", ".axd", ".cshtml", ".vbhtml", ".svc", ".rem", ".soap", ".config" }
                        .Contains(Path.GetExtension(file.FileName).ToLower()))
                    {
                        result.Successful = false;
                        result.Message = "不能上传该类型的附件";
                        return result;
                    }
                    // The limit is 10,240,000 bytes, which the message reports as 10M.
                    if (file.ContentLength > 10240000)
                    {
                        result.Successful = false;
                        result.Message = "上传的附件超过10M限制，请重新选择";
                        return result;
                    }

                    SiteNewsAttachment entity = new SiteNewsAttachment();
                    entity.CreatedOn = DateTime.Now;
                    entity.NewsId = NewsId;
                    // Each news item gets its own folder. For example, NewsId 42 gives
                    // /Uploads/news/files/42, which is created on first use.
                    string base_folder = string.Format("/Uploads/news/files/{0}", NewsId.ToString());
                    //保存新闻的附件
                    string server_folder = Server.MapPath(base_folder);
                    if (!System.IO.Directory.Exists(server_folder))
                    {
                        System.IO.Directory.CreateDirectory(server_folder);
                    }
                    // Path.GetFileName drops any client-side path. Path.Combine inserts a
                    // backslash on Windows, which is replaced later, so "report.pdf" is stored as
                    // "/Uploads/news/files/42/report.pdf".
                    string saveFileName = Path.Combine(base_folder, Path.GetFileName(file.FileName));
                    string server_FileName = Server.MapPath(saveFileName);
                    // A file that already exists with the same name is not overwritten; the whole
                    // call fails instead.
                    if (System.IO.File.Exists(server_FileName))
                    {
                        result.Successful = false;
                        result.Message = "附件重名，请换一个名字";
                        return result;
                    }
                    file.SaveAs(server_FileName);
                    entity.ContentType = file.ContentType;
                    entity.ContentLength = file.ContentLength;
                    entity.Url = saveFileName.Replace("\\", "/");
                    entity.Name = Path.GetFileName(file.FileName);

                    context.AddToSiteNewsAttachments(entity);
                }
                // One SaveChanges adds all attachment rows gathered in the loop.
                context.SaveChanges();
                result.Successful = true;

                return result;
            }
            catch (Exception exc)
            {
                // The exception text follows a line break tag, so the message is meant to be shown
                // as HTML.
                result.Message = "上传附件时发生错误，请重试！</br>" + exc.Message;
                result.Successful = false;
                return result;
            }
        }

        public ActionResult  NewsCategorySaveAction(long? Id)
        {
            GWOAEntities context = BF.Context;

            SiteNewsCategory entity = new SiteNewsCategory();

            // A null or zero Id creates a category in the current space. Otherwise the stored row
            // is loaded and updated. TryUpdateModel does not throw on binding failure.
            if ((Id ?? 0) == 0)
            {
                this.TryUpdateModel(entity);
                entity.SpaceId = SpaceId;
                context.AddToSiteNewsCategories(entity);
            }
            else
            {
                entity = context.SiteNewsCategories.FirstOrDefault(o => o.Id == Id);
                if (entity == null) return ShowMessage("错误的数据");
                this.TryUpdateModel(entity);
            }

            context.SaveChanges();

            // The category cache is cleared after the save, so cached category lists are rebuilt
            // with the change.
            Helpers.CacheHelper.ClearNewsCategoryListCache();

            return RedirectUrl("保存成功！", "/Site/NewsCategoryList");
        }


      
        
        public ActionResult NewsCategoryDelete(long? Id)
        {
            GWOAEntities context = BF.Context;
            // The lookup also requires the current space, so a category from another space reports
            // an error.
            SiteNewsCategory entity =context.SiteNewsCategories.FirstOrDefault(o=>o.Id==Id && o.SpaceId==SpaceId);
            if (entity == null) return ShowMessage("错误的数据");

            context.SiteNewsCategories.DeleteObject(entity);
            context.SaveChanges();

            Helpers.CacheHelper.ClearNewsCategoryListCache();
            

            return RedirectUrl("删除成功", string.Format("/Site/NewsCategoryList"));
        }

        public ActionResult NewsCategoryList(long? id, string CategoryId)
        {
            // The same view lists categories and edits one. An unknown or null id gives a blank
            // entity, which the form uses for adding.
            SiteNewsCategory entity = Helpers.CacheHelper.NewsCategoryList.FirstOrDefault(o => o.Id == id);
            if (entity == null) entity = new SiteNewsCategory();

            ViewData["NewsCategoryList"] = Helpers.SiteNewsHelper.GetNewsCategoryList("", SpaceId);
            ViewData["CategoryId"] = CategoryId;
            return View("SiteNews/NewsCategoryList", entity);
        }


        /// <summary>
        /// 投票
        /// </summary>
        /// <returns></returns>
        public ActionResult VoteAdd()
        {
            // A new vote starts with OnTop set, and the add and edit actions share the Vote view.
            return View("SiteVote/Vote",new SiteVote(){OnTop = true});
        }

        public ActionResult VoteEdit(long? Id)
        {
            GWOAEntities context=BF.Context;
            
            ViewData["ItemList"] = context.SiteVoteItems.Where(o => o.VoteId == Id).ToList();

            return View("SiteVote/Vote",context.SiteVotes.FirstOrDefault(o=>o.Id==Id));
        }


        public ActionResult VoteItemDelete(long? Id)
        {
            GWOAEntities context = BF.Context;


            SiteVoteItem entity = context.SiteVoteItems.FirstOrDefault(o => o.Id == Id);

            // The item's parent vote must pass the department check before deletion.
            if (entity == null || !IsMyDepartmentVote(entity.SiteVote))
            {
                return ShowMessage("数据错误，请重试！");
            }
            else
            {
                // VoteId is read before the delete so the redirect can return to the parent vote.
                long? VoteId = entity.VoteId;

                context.SiteVoteItems.DeleteObject(entity);
                context.SaveChanges();
                return RedirectUrl("删除成功", string.Format("/Site/VoteEdit/{0}", VoteId));
            }

        }

        public ActionResult VoteSaveAction(long? Id)
        {
            GWOAEntities context = BF.Context;
            
            SiteVote vote = context.SiteVotes.FirstOrDefault(o=>o.Id==Id);

            // A vote that is not found is created from the full form and given the current user's
            // department. It is saved at once so vote.Id exists for its items. An existing vote
            // must pass the department check, and then only title, PoliceStationId and OnTop are
            // bound.
            if (vote == null)
            {
                vote = new SiteVote();
                UpdateModel(vote);
                vote.DepartmentId = Helpers.UserHelper.CurrentDeptId;
                context.SiteVotes.AddObject(vote);
                context.SaveChanges();
            }
            else if (!IsMyDepartmentVote(vote)) return ShowMessage("数据错误，请重试！");
            else UpdateModel(vote, new string[] { "title","PoliceStationId","OnTop" });

            // DtlId holds comma-separated row keys, and each row posts Title{key} and Count{key}.
            // For example, "3,4" reads Title3, Count3, Title4 and Count4.
            string rows = Request["DtlId"].ToString();
                        string[] idRows = rows.Split(',');

            foreach (var idRow in idRows)
            {

                string title = Request["Title" + idRow].ToString();                

                // Rows with an empty title are skipped; stored items for them are left unchanged.
                if (!string.IsNullOrEmpty(title))
                {
                    //判断是否已有本项
                    long dtlId = idRow.ToLong();
                    // An item is reused only when its id also belongs to this vote. Otherwise a
                    // new item is added under the vote.
                    SiteVoteItem entity = context.SiteVoteItems.FirstOrDefault(o => o.Id == dtlId && o.VoteId == vote.Id);
                    if (entity == null)
                    {
                        entity = new SiteVoteItem();
                        entity.VoteId = vote.Id;
                        context.SiteVoteItems.AddObject(entity);
                    }

                    entity.Title = title; 
                    entity.Count = Request["Count" + idRow].ToInt();

                }
            }

            // Saves the new and changed items together.
            context.SaveChanges();

            return RedirectUrl("保存成功！", string.Format("/Site/VoteEdit/{0}",vote.Id));
        }



        /// <summary>
        /// 没有查看全部投票权限时，只能维护本部门的投票（与VoteList的条件相同）
        /// </summary>
        private static bool IsMyDepartmentVote(SiteVote vote)
        {
            // Users with the "99.view-all-vote" permission may maintain any vote. Other users may
            // maintain only votes of their own department, and a null vote is never allowed.
            return vote != null && (Helpers.UserHelper.HasPermission("99.view-all-vote") || vote.DepartmentId == Helpers.UserHelper.CurrentDeptId);
        }

        public ActionResult VoteList(long? Page,long? PoliceStationId)
        {
            string condition = "";
            // This is the same rule as IsMyDepartmentVote: without the permission, the list is
            // limited to the user's department.
            if (!Helpers.UserHelper.HasPermission("99.view-all-vote"))
                 condition=String.Format("departmentId={0}",Helpers.UserHelper.CurrentDeptId);
            
            // The newest votes come first by descending id.
            return View("SiteVote/VoteList", Pager.GetPager("SiteVote", condition, "id desc", Page, "/Site/VoteList?Page={0}"));
        }

        public ActionResult VoteDelete(long? Id)
        {
            GWOAEntities context = BF.Context;
            SiteVote entity = context.SiteVotes.FirstOrDefault(o=>o.Id==Id);

            // A missing vote, or one from another department without the permission, gives the
            // same error message.
            if (entity == null || !IsMyDepartmentVote(entity))
            {
                return ShowMessage("数据错误，请重试！");
            }
            else
            {
                context.SiteVotes.DeleteObject(entity);
                context.SaveChanges();
                return RedirectUrl("删除成功", string.Format("/Site/VoteList"));
            }
        }

        public ActionResult VoteView(long? Id)
        {

            GWOAEntities context = BF.Context;

            SiteVote entity = context.SiteVotes.FirstOrDefault(o=>o.Id==Id);

            if (entity == null) return ShowMessage("错误的数据");

            ViewData["ItemList"] = context.SiteVoteItems.Where(o => o.VoteId == Id).ToList();
            return View("SiteVote/VoteView", entity);
        }
    }
    
}
