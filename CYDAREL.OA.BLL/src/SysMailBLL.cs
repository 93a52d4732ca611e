/*
 * Business logic for internal mail records, read and written through the shared Context inherited
 * from SqlBLLBase. A mail (SysMail) gets one SysMailUser row per recipient and SysMailFile rows
 * for attachments. The files themselves are written to disk under
 * /Uploads/MailFiles/{year}/{month}/{day}/{guid}. Helpers such as SendMailToUser and the two
 * upload methods only add rows to in-memory collections, so the caller must call SaveContext
 * afterwards to persist them. A recipient finishing a mail writes their reply attachments and
 * recomputes the parent mail's FinishStatus from all of its recipients.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.IO;
using System.Web;
using CYDAREL.OA.Models;
using CYDAREL.Basic;

namespace CYDAREL.OA.BLL
{
    public class SysMailBLL : SqlBLLBase, IEntityBLL<SysMail>
    {
        #region IEntityBLL<SysMail> 成员

        public IQueryable<CYDAREL.OA.Models.SysMail> GetAll()
        {
            // The identity projection returns the set still as an IQueryable, so callers' filters
            // and paging are translated into the database query rather than run in memory.
            return Context.SysMails.Select(p => p);
        }

        public CYDAREL.Basic.Result<SysMail> Get(long pId)
        {
            Result<SysMail> result = new Result<SysMail>();

            // Returns null rather than throwing when no row matches, which is what lets the branch
            // below report a not-found message.
            var item = Context.SysMails.FirstOrDefault(o => o.Id == pId);

            if (item == null)
            {
                result.Message = "数据不存在";
                // Successful is left at its default here, so callers test Successful rather than
                // checking Data for null.
                return result;
            }
            else
            {
                result.Data = item;
                result.Successful = true;
                return result;
            }
        }

        public CYDAREL.Basic.ValidatorResult Validate(SysMail pEntity)
        {
            // An Id above zero counts as an edit and must match an existing row; zero or a
            // negative Id counts as a new record and passes with no further checks.
            ValidatorResult result = new ValidatorResult();

            //编辑
            if (pEntity.Id > 0)
            {
                //验证数据是否存在
                if (Context.SysMails.Count(o => o.Id == pEntity.Id) == 0)
                {
                    result.Message = "数据不存在";
                    return result;
                }
            }

            result.Successful = true;
            return result;
        }

        public CYDAREL.Basic.ValidatorResult Add(SysMail pEntity)
        {
            var result = Validate(pEntity);
            if (!result.Successful)
            {
                return result;
            }

            // The entity is attached and written in one step; an Id of zero passes Validate
            // without touching the database.
            Context.AddToSysMails(pEntity);
            this.SaveContext();

            result.Successful = true;
            return result;
        }

        public CYDAREL.Basic.ValidatorResult Save(SysMail pEntity)
        {
            var result = Validate(pEntity);
            if (!result.Successful)
            {
                return result;
            }

            // Validate has already confirmed the row exists for Ids above zero; for an Id of zero
            // this lookup fails and its not-found message is returned.
            Result<SysMail> retOld = Get(pEntity.Id);
            if (!retOld.Successful)
            {
                result.Successful = false;
                result.Message = retOld.Message;
                return result;
            }

            // Fields are copied onto the tracked instance rather than attaching pEntity, so only
            // the listed columns change and the old row's Id and AttachmentCount are left as they
            // were.
            SysMail old = retOld.Data;
            old.UserId = pEntity.UserId;
            old.UserIds = pEntity.UserIds;
            old.UserNames = pEntity.UserNames;
            old.DeptIds = pEntity.DeptIds;
            old.DeptNames = pEntity.DeptNames;
            old.Title = pEntity.Title;
            old.Description = pEntity.Description;
            old.ImportantLevel = pEntity.ImportantLevel;
            old.IsSent = pEntity.IsSent;
            old.FinishStatus = pEntity.FinishStatus;
            old.SaveTime = pEntity.SaveTime;
            old.SentTime = pEntity.SentTime;
            old.Visible = pEntity.Visible;

            this.SaveContext();
            result.Successful = true;
            return result;
        }

        public CYDAREL.Basic.Result Delete(long pId)
        {
            Result result = new Result();
            Result<SysMail> ret = Get(pId);
            if (!ret.Successful)
            {
                result.Message = ret.Message;
                return result;
            }

            // Only the SysMail row is removed here; the owner-checked overload further down also
            // removes attachments and recipient rows first.
            Context.SysMails.DeleteObject(ret.Data);
            this.SaveContext();
            result.Successful = true;

            return result;
        }
        #endregion
        #region Mine
        /// <summary>
        /// Deletes an attachment's stored file, rebuilding its path from CreatedTime the same way
        /// the upload methods build it from currentTime. Any exception, including a missing file or
        /// a null CreatedTime, is swallowed, so callers get no signal of failure.
        /// </summary>
        public void DeleteMailFileFromDisk(SysMailFile item) 
        {
            try
            {
                string filePath = HttpContext.Current.Server.MapPath("/Uploads/MailFiles");
                // Year, month and day are formatted without padding: month 3 and day 5 become
                // folders "3" and "5", not "03" and "05", matching the upload methods.
                filePath = Path.Combine(filePath, String.Format("{0}/{1}/{2}", 
                    item.CreatedTime.Value.Year,
                    item.CreatedTime.Value.Month,
                    item.CreatedTime.Value.Day));
                filePath = Path.Combine(filePath, item.FileGuid.ToString());
                File.Delete(filePath);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Adds one unread, unfinished, visible recipient row per user Id, but only when the mail
        /// is flagged as sent; for a draft it adds nothing and still reports success. Nothing is
        /// saved here.
        /// </summary>
        public Result SendMailToUser(long[] userIds, SysMail entity)
        {
            var result = new Result();
            try
            {
                if (entity.IsSent == true)
                {
                    // Duplicate Ids in userIds produce duplicate recipient rows, since no check is
                    // made.
                    foreach (long id in userIds)
                    {
                        SysMailUser item = new SysMailUser();
                        item.UserId = id;
                        item.IsRead = false;
                        item.IsFinish = false;
                        item.Visible = true;
                        // New recipients start in the 未处理 deal status.
                        item.DealStatus = (byte)MailDealStatus.未处理;
                        entity.SysMailUsers.Add(item);
                    }
                }
                result.Successful = true;
            }
            catch (System.Exception ex)
            {
                result.Message = ex.Message;
            }
            return result;
        }

        /// <summary>
        /// Saves each non-empty posted file to disk under the day folder and adds a matching
        /// SysMailFile to the mail; the rows are only persisted when the caller saves the context.
        /// </summary>
        public Result UploadAndSaveFile(System.DateTime currentTime, long currentUserId, SysMail entity, System.Web.HttpFileCollectionBase files)
        {
            Result result = new Result();
            try
            {
                string filePath = HttpContext.Current.Server.MapPath("/Uploads/MailFiles");
                // The year/month/day folder must stay in step with the delete routine and
                // CreatedTime, which is set to currentTime below.
                filePath = Path.Combine(filePath, String.Format("{0}/{1}/{2}",
                    currentTime.Year,
                    currentTime.Month,
                    currentTime.Day));

                if (!Directory.Exists(filePath)) Directory.CreateDirectory(filePath);

                // Processing stops at the first file over 2048000 bytes. Files before it are
                // already on disk and already in entity.SysMailFiles, and AttachmentCount is not
                // updated on that path.
                for (int i = 0; i < files.Count; i++)
                {
                    HttpPostedFileBase file = files[i];
                    // Empty file inputs (ContentLength 0) are skipped silently, so no row or file
                    // is created for them.
                    if (file.ContentLength > 0)
                    {
                        if (file.ContentLength > 2048000)
                        {
                            result.Message = "附件不能大于2M";
                            return result;
                        }

                        SysMailFile mf = new SysMailFile();
                        mf.ContentLength = file.ContentLength;
                        // The stored file is named by a new GUID, not the uploaded name, so two
                        // uploads with the same name on the same day do not overwrite each other.
                        mf.FileGuid = System.Guid.NewGuid();
                        mf.ContentType = file.ContentType == null ? "application" : file.ContentType;
                        // Path.GetFileName keeps only the last segment, in case a client sends a
                        // full local path as the file name.
                        mf.FileName = Path.GetFileName(file.FileName);
                        mf.UserId = currentUserId;
                        mf.CreatedTime = currentTime;
                        entity.SysMailFiles.Add(mf);
                        string savePath = Path.Combine(filePath, mf.FileGuid.ToString());
                        file.SaveAs(savePath);
                    }
                }
                // The count covers every file in the collection, including ones added before this
                // call, not only this upload.
                entity.AttachmentCount = entity.SysMailFiles.Count;

                result.Successful = true;
            }
            catch (System.Exception ex)
            {
                // An exception from disk or directory access becomes the returned message, with
                // Successful left false.
                result.Message = ex.Message;
            }
            return result;
        }

        /// <summary>
        /// The view row's Id is treated as the SysMailUser Id: the read flag is set on the
        /// SysMailUser with that Id, and reply files are matched on MailUserId. Only the recipient
        /// (ToUserId) may open it.
        /// </summary>
        public Result<v_SysUserMail> GetUserMail(long Id, long pUserId)
        {
            var result = new Result<v_SysUserMail>();

            var userMail = Context.v_SysUserMail.FirstOrDefault(o => o.Id == Id);
            if (userMail == null) return result.Return("数据不存在");
            if (userMail.ToUserId != pUserId)
            {
                result.Message = "无权访问";
                return result;
            }

            //标记已读
            if (userMail.IsRead != true)
            {
                // The update goes to the SysMailUsers table, not the view, and is saved at once
                // with Context.SaveChanges. The userMail object already loaded keeps its old
                // IsRead value.
                var item = Context.SysMailUsers.FirstOrDefault(o => o.Id == Id);
                item.IsRead = true;
                item.ReadTime = System.DateTime.Now;

                Context.SaveChanges();
            }

            //附件
            userMail.Attachments = Context.SysMailFiles.Where(o => o.MailId == userMail.MailId).ToList();
            userMail.ReplyAttachments = Context.SysMailFiles.Where(o => o.MailUserId == userMail.Id).ToList();

            result.Data = userMail;
            result.Successful = true;

            return result;
        }

        public Result<v_SysUserMail> GetUserMailReply(long Id, long pUserId = 0)
        {
            var result = new Result<v_SysUserMail>();

            v_SysUserMail userMail = Context.v_SysUserMail.FirstOrDefault(o => o.Id == Id);
            if (userMail == null) return result.Return("数据不存在");
            // Either the recipient or the sender may view the reply; a pUserId of 0 skips the
            // check entirely.
            if (userMail.ToUserId != pUserId && userMail.FromUserId != pUserId && pUserId != 0)
            {
                result.Message = "无权访问";
                return result;
            }

            //标记已读
            if (userMail.IsRead != true && userMail.ToUserId == pUserId)
            {
                var item = Context.SysMailUsers.FirstOrDefault(o => o.Id == Id);
                item.IsRead = true;
                item.ReadTime = System.DateTime.Now;

                Context.SaveChanges();
            }

            //附件
            userMail.ReplyAttachments = Context.SysMailFiles.Where(o => o.MailUserId == userMail.Id).ToList();

            result.Data = userMail;
            result.Successful = true;

            return result;
        }

        public Result<SysMail> GetSentMailDetail(long Id, long pUserId = 0)
        {
            var result = new Result<SysMail>();

            var mail = Context.SysMails.FirstOrDefault(o => o.Id == Id);
            if (mail == null) return result.Return("数据不存在");
            // As elsewhere, a pUserId of 0 bypasses the owner check.
            if (mail.UserId != pUserId && pUserId != 0)
            {
                result.Message = "无权访问";
                return result;
            }

            // Fills the mail's UserList and AttachmentList so the caller receives all recipients'
            // status rows and the original attachments in one result.
            mail.UserList = Context.v_SysUserMail.Where(o => o.MailId == mail.Id).ToList();
            mail.AttachmentList = Context.SysMailFiles.Where(o => o.MailId == mail.Id).ToList();

            result.Data = mail;
            result.Successful = true;

            return result;
        }

        /// <summary>
        /// Returns the Get result itself, so a not-found draft carries Get's message; on success it
        /// is owner-checked and its attachments are loaded.
        /// </summary>
        public Result<SysMail> GetDraft(long Id, long pUserId)
        {
            var result = Get(Id);
            if (result.Successful == false) return result;

            if (result.Data.UserId != pUserId)
            {
                result.Successful = false;
                result.Message = "无权查看";
                return result;
            }

            // Attachments are filtered by the mail's own Id here (the MailId foreign key).
            result.Data.AttachmentList = Context.SysMailFiles.Where(o => o.MailId == Id).ToList();

            result.Successful = true;
            return result;
        }

        /// <summary>
        /// Removes a mail together with its attachments and recipient rows, then saves once. A
        /// pUserId of 0 skips both the owner check and the check that no recipient has acted yet.
        /// </summary>
        public Result Delete(long pId, long pUserId)
        {
            Result result = new Result();
            Result<SysMail> ret = Get(pId);
            if (!ret.Successful)
            {
                result.Message = ret.Message;
                return result;
            }

            SysMail entity = ret.Data;
            //验证是否是自己的数据
            if (entity.UserId != pUserId && pUserId != 0)
            {
                result.Message = "无权访问该公文";
                return result;
            }

            // For an ordinary user, a mail can only be deleted while it is still 未执行, meaning no
            // recipient has finished it.
            if (entity.FinishStatus != (byte)MailFinishStatus.未执行 && pUserId != 0)
            {
                result.Message = "不能删除已经有人执行的邮件";
                return result;
            }

            var bllSysMailFile = new SysMailFileBLL();
            // Sharing this context means the file deletions are pending in the same unit of work
            // as the deletions below.
            bllSysMailFile.SetParentContext(this);
            // The Ids are copied to a list first because deleting entities while enumerating the
            // navigation collection would change it mid-loop. The recipient list below is copied
            // for the same reason.
            var lstId = ret.Data.SysMailFiles.Select(o => o.Id).ToList();
            foreach(var id in lstId)
            {
                bllSysMailFile.Delete(id);
            }

            var lst = ret.Data.SysMailUsers.ToList();
            foreach(var item in lst)
            {
                Context.DeleteObject(item);
            }
            
            Context.SysMails.DeleteObject(ret.Data);
            
            this.SaveContext();
            result.Successful = true;

            return result;
        }


        /// <summary>
        /// Updates an existing draft, adds recipients if it is now flagged as sent, uploads
        /// attachments, then saves everything in one SaveContext. The entity must already exist; an
        /// Id of zero fails with the not-found message.
        /// </summary>
        public ValidatorResult SaveDraft(SysMail pEntity, System.DateTime currentTime, long CurrentUserId, long[] pSendUserIds, System.Web.HttpFileCollectionBase files)
        {
            var result = Validate(pEntity);
            if (!result.Successful) 
            {
                return result;
            }

            //修改主表内容
            var retOld = Get(pEntity.Id);
            if (!retOld.Successful)
            {
                result.Successful = false;
                result.Message = retOld.Message;
                return result;
            }

            SysMail old = retOld.Data;
            old.UserId = pEntity.UserId;
            old.UserIds = pEntity.UserIds;
            old.UserNames = pEntity.UserNames;
            old.DeptIds = pEntity.DeptIds;
            old.DeptNames = pEntity.DeptNames;
            old.Title = pEntity.Title;
            old.Description = pEntity.Description;
            old.ImportantLevel = pEntity.ImportantLevel;
            old.IsSent = pEntity.IsSent;
            old.FinishStatus = pEntity.FinishStatus;
            old.SaveTime = pEntity.SaveTime;
            old.SentTime = pEntity.SentTime;
            old.Visible = pEntity.Visible;

            //标记为接收者
            var ret = SendMailToUser(pSendUserIds, old);
            if (!ret.Successful)
            {
                result.Message = ret.Message;
                return result;
            }

            //上传文件
            var uploadResult = UploadAndSaveFile(currentTime, CurrentUserId, old, files);
            // Every posted file name is recorded, including empty ones, so that new attachment
            // rows from this upload can be matched on a failed upload.
            var fileNameList = new List<string>();
            for (int i = 0; i < files.Count; i++)
            {
                fileNameList.Add(files[i].FileName);
            }

            //上传文件
            if (!uploadResult.Successful)
            {
                result.Successful = false;
                result.Message = uploadResult.Message;
                //通过文件名是否匹配 
                foreach (var item in old.SysMailFiles.Where(o => o.Id == 0 && fileNameList.Contains(o.FileName)))
                {
                    DeleteMailFileFromDisk(item);
                    //删除文件
                }
                return result;
            }

            this.SaveContext();

            result.Successful = true;
            return result;
        }

        /// <summary>
        /// Marks one recipient's copy as finished with a deal status, remark and optional reply
        /// files, then recomputes the parent mail's FinishStatus. All changes are saved together.
        /// </summary>
        public ValidatorResult FinishUserMail(long Id, long CurrentUserId, byte DealStatus, 
            string Remark, System.Web.HttpFileCollectionBase files)
        {
            var outResult = new ValidatorResult();
            // One timestamp is used for FinishTime and for the reply files' folder and
            // CreatedTime, so DeleteMailFileFromDisk can later rebuild the same path.
            var time = DateTime.Now;

            var entity = Context.SysMailUsers.FirstOrDefault(o => o.Id == Id);
            if (entity == null)
            {
                outResult.Message ="数据不存在";
                return outResult;
            }

            if (entity.UserId != CurrentUserId)
            {
                outResult.Message = "无权访问";
                return outResult;
            }

            entity.DealStatus = DealStatus;
            entity.IsFinish = true;
            entity.FinishTime = time;
            entity.Remark = Remark;

            // On an upload failure nothing is saved and the upload's message is returned.
            var ret = UploadAndSaveFileForUserReply(time, CurrentUserId, entity, files);
            if (!ret.Successful)
            {
                outResult.Message = ret.Message;
                return outResult;
            }
            
            //变更发送表状态
            var sysMail = Context.SysMails.FirstOrDefault(o => o.Id == entity.MailId);
            // The current recipient was marked finished above on the tracked entity, so it is not
            // counted. Any remaining unfinished recipient gives 部分执行; none gives 完全执行. For
            // example, with three recipients of which two are finished including this one, the
            // status becomes 部分执行.
            if (sysMail.SysMailUsers.Count(o => o.IsFinish == false) > 0) 
                sysMail.FinishStatus = (byte)MailFinishStatus.部分执行;
            else sysMail.FinishStatus = (byte)MailFinishStatus.完全执行;

            this.SaveContext();
            outResult.Successful = true;
            return outResult;
        }

        /// <summary>
        /// Same steps and 2048000-byte limit as UploadAndSaveFile, but the files are attached to a
        /// recipient row, which is how ReplyAttachments are later found by MailUserId.
        /// </summary>
        public Result UploadAndSaveFileForUserReply(System.DateTime currentTime, long currentUserId, SysMailUser entity, System.Web.HttpFileCollectionBase files)
        {
            Result result = new Result();
            try
            {
                string filePath = HttpContext.Current.Server.MapPath("/Uploads/MailFiles");
                filePath = Path.Combine(filePath, String.Format("{0}/{1}/{2}",
                    currentTime.Year,
                    currentTime.Month,
                    currentTime.Day));

                if (!Directory.Exists(filePath)) Directory.CreateDirectory(filePath);

                for (int i = 0; i < files.Count; i++)
                {
                    HttpPostedFileBase file = files[i];
                    if (file.ContentLength > 0)
                    {
                        if (file.ContentLength > 2048000)
                        {
                            result.Message = "附件不能大于2M";
                            return result;
                        }

                        SysMailFile mf = new SysMailFile();
                        mf.ContentLength = file.ContentLength;
                        mf.FileGuid = System.Guid.NewGuid();
                        mf.ContentType = file.ContentType == null ? "application" : file.ContentType;
                        mf.FileName = Path.GetFileName(file.FileName);
                        mf.UserId = currentUserId;
                        mf.CreatedTime = currentTime;
                        entity.SysMailFiles.Add(mf);
                        string savePath = Path.Combine(filePath, mf.FileGuid.ToString());
                        file.SaveAs(savePath);
                    }
                }
                // AttachmentCount on the recipient row counts only that recipient's reply files.
                entity.AttachmentCount = entity.SysMailFiles.Count;

                result.Successful = true;
            }
            catch (System.Exception ex)
            {
                result.Message = ex.Message;
            }
            return result;
        }
        #endregion
    }
}
