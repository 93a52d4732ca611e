/*
 * Handles mail attachment records: lookup, add, update and delete on the SysMailFiles set of the
 * shared Context, plus a per-user read check. Add and Save run Validate first, and Save and Delete
 * then reload the stored row through Get, so each write is subject to the same existence rule.
 * Delete also keeps the parent mail's AttachmentCount equal to its remaining attachments, and it
 * removes the stored file from disk after the database commit.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Web;
using CYDAREL.Basic;
using CYDAREL.OA.Models;

namespace CYDAREL.OA.BLL
{
    public class SysMailFileBLL : SqlBLLBase, IEntityBLL<SysMailFile>
    {

        /// <summary>
        ///   获取所有    
        /// </summary>
        public IQueryable<SysMailFile> GetAll()
        {
            // The identity projection returns a deferred query, so any filters the caller appends
            // are composed before it runs.
            return Context.SysMailFiles.Select(p => p);
        }


        /// <summary>
        ///   按Id获取
        /// </summary>
        public Result<SysMailFile> Get(long pId)
        {
            var result = new Result<SysMailFile>();
            var data = Context.SysMailFiles.FirstOrDefault(o => o.Id == pId);
            if (data == null)
            {
                result.Message = "数据不存在";
                return result;
            }
            result.Data = data;
            result.Successful = true;
            return result;
        } 

        /// <summary>
        ///   验证
        /// </summary>
        public ValidatorResult Validate(SysMailFile pEntity)
        {
            var result = new ValidatorResult();
            // An Id of zero or less counts as a new record and passes. A positive Id must already
            // exist, so Id 7 with no row 7 fails with 数据不存在.
            if (pEntity.Id > 0 && Context.SysMailFiles.Count(o => o.Id == pEntity.Id) == 0)
            {
                result.Message = "数据不存在";
                return result;
            }
            result.Successful = true;
            return result;
        }

        /// <summary>
        /// 添加实体
        /// </summary>
        public ValidatorResult Add(SysMailFile pEntity)
        {
            ValidatorResult result = Validate(pEntity);
            if (!result.Successful)
            {
                return result;
            }
            Context.AddToSysMailFiles(pEntity);
            SaveContext();
            result.Successful = true;
            return result;
        }


        /// <summary>
        /// 保存实体
        /// </summary>
        public ValidatorResult Save(SysMailFile pEntity)
        {
            ValidatorResult result = Validate(pEntity);
            if (!result.Successful)
            {
                return result;
            }
            // Validate lets Id 0 through, but this lookup then fails, so Save only updates rows
            // that exist. The Id itself is never copied onto the stored row.
            Result<SysMailFile> r = Get(pEntity.Id);
            if (!r.Successful)
            {
                result.Message = r.Message;
                return result;
            }
            SysMailFile old = r.Data;
            old.UserId = pEntity.UserId;
            old.MailId = pEntity.MailId;
            old.MailUserId = pEntity.MailUserId;
            old.FileGuid = pEntity.FileGuid;
            old.FileName = pEntity.FileName;
            old.ContentType = pEntity.ContentType;
            old.Title = pEntity.Title;
            old.ContentLength = pEntity.ContentLength;
            old.CreatedTime = pEntity.CreatedTime;
            SaveContext();
            result.Successful = true;
            return result;
        }


        /// <summary>
        /// 删除实体
        /// </summary>
        public Result Delete(long pId)
        {
            var result = new Result();
            Result<SysMailFile> r = Get(pId);
            if (!r.Successful)
            {
                result.Message = r.Message;
                return result;
            }
            var mailFile = r.Data;
            // The attachment is taken out of its mail's collection and the count is recomputed
            // from what remains. For example, a mail with 3 attachments ends with AttachmentCount
            // 2.
            var mail = Context.SysMails.FirstOrDefault(o => o.Id == mailFile.MailId);
            mail.SysMailFiles.Remove(mailFile);
            mail.AttachmentCount = mail.SysMailFiles.Count;
            Context.DeleteObject(mailFile);
            SaveContext();
            // This runs only after the row is committed. Any exception from removing the disk file
            // is swallowed, so the call still reports success even if the file remains.
            try
            {
                File.Delete(r.Data.RealFilePath);
            }
            catch
            {
            }
            result.Successful = true;
            return result;
        }


        /// <summary>
        ///  按照Id获取
        /// </summary>
        public Result<SysMailFile> Get(long pId, long pUserId)
        {
            var result = Get(pId);
            if (!result.Successful)
            {
                return result;
            }
            var file = result.Data;
            //判断当前用户是否有权读取该文件
            if (file.MailUserId == null && file.SysMail.UserId == pUserId)
            {
                result.Data = file;
                result.Successful = true;
                return result;
            }
            //收件人可读取文件
            if (file.MailUserId == null && file.SysMail.SysMailUsers.Select(o => o.UserId ?? 0).Contains(pUserId))
            {
                result.Data = file;
                result.Successful = true;
                return result;
            }
            //邮件人可读取附件
            if (file.MailUserId != null && (file.SysMailUser.SysMail.UserId == pUserId || file.UserId == pUserId))
            {
                result.Data = file;
                result.Successful = true;
                return result;
            }
            // No rule matched, so the result is marked unsuccessful and given an access-denied
            // message.
            result.Successful = false;
            result.Message = "无权访问的文件";
            return result;
        }

    }
}
