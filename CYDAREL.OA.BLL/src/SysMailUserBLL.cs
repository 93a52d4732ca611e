/*
 * Handles mail recipient rows in the SysMailUsers set: read, validate, add, update by copying
 * fields onto the stored row, and delete. Add and Save run Validate first. Save and Delete reload
 * the row through Get and stop with Get's message when the row is missing.
 */
using CYDAREL.Basic;
using CYDAREL.OA.Models;
using System;
using System.Linq;
using System.Linq.Expressions;

namespace CYDAREL.OA.BLL
{
    public class SysMailUserBLL : SqlBLLBase, IEntityBLL<SysMailUser>
    {

        /// <summary>
        ///   获取所有    
        /// </summary>
        public IQueryable<SysMailUser> GetAll()
        {
            // The identity projection returns a deferred query, so any filters the caller appends
            // are composed before it runs.
            return Context.SysMailUsers.Select(p => p);
        }


        /// <summary>
        ///   按Id获取
        /// </summary>
        public Result<SysMailUser> Get(long pId)
        {
            var result = new Result<SysMailUser>();
            var data = Context.SysMailUsers.FirstOrDefault(o => o.Id == pId);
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
        public ValidatorResult Validate(SysMailUser pEntity)
        {
            var result = new ValidatorResult();
            // Ids of zero or less are treated as new and pass. A positive Id with no matching row
            // fails.
            if (pEntity.Id > 0 && Context.SysMailUsers.Count(o => o.Id == pEntity.Id) == 0)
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
        public ValidatorResult Add(SysMailUser pEntity)
        {
            ValidatorResult result = Validate(pEntity);
            if (!result.Successful)
            {
                return result;
            }
            Context.AddToSysMailUsers(pEntity);
            SaveContext();
            result.Successful = true;
            return result;
        }


        /// <summary>
        /// 保存实体
        /// </summary>
        public ValidatorResult Save(SysMailUser pEntity)
        {
            ValidatorResult result = Validate(pEntity);
            if (!result.Successful)
            {
                return result;
            }
            // Validate passes Id 0 as new, so with Id 0 this lookup fails and nothing is written.
            Result<SysMailUser> r = Get(pEntity.Id);
            if (!r.Successful)
            {
                result.Message = r.Message;
                return result;
            }
            SysMailUser old = r.Data;
            // Each editable field, including IsRead, DealStatus and AttachmentCount, is copied
            // onto the tracked row. Its Id is left unchanged, and SaveContext then persists the
            // changes.
            old.UserId = pEntity.UserId;
            old.MailId = pEntity.MailId;
            old.IsRead = pEntity.IsRead;
            old.IsFinish = pEntity.IsFinish;
            old.Visible = pEntity.Visible;
            old.DealStatus = pEntity.DealStatus;
            old.Remark = pEntity.Remark;
            old.ReadTime = pEntity.ReadTime;
            old.FinishTime = pEntity.FinishTime;
            old.AttachmentCount = pEntity.AttachmentCount;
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
            Result<SysMailUser> r = Get(pId);
            if (!r.Successful)
            {
                result.Message = r.Message;
                return result;
            }
            // Only this recipient row is removed from the set before committing.
            Context.SysMailUsers.DeleteObject(r.Data);
            SaveContext();
            result.Successful = true;
            return result;
        }

    }
}
