/*
 * Handles news items in the SysNews set, typed on the SysNew entity: read, validate, add, update
 * and delete. Add and Save run Validate, which only checks that a positive Id exists. Save and
 * Delete reload the stored row through Get before changing it.
 */
using CYDAREL.Basic;
using CYDAREL.OA.Models;
using System;
using System.Linq;
using System.Linq.Expressions;

namespace CYDAREL.OA.BLL
{
    public class SysNewsBLL : SqlBLLBase, IEntityBLL<SysNew>
    {

        /// <summary>
        ///   获取所有    
        /// </summary>
        public IQueryable<SysNew> GetAll()
        {
            // The identity projection returns a deferred query, so any filters the caller appends
            // are composed before it runs.
            return Context.SysNews.Select(p => p);
        }


        /// <summary>
        ///   按Id获取
        /// </summary>
        public Result<SysNew> Get(long pId)
        {
            var result = new Result<SysNew>();
            var data = Context.SysNews.FirstOrDefault(o => o.Id == pId);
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
        public ValidatorResult Validate(SysNew pEntity)
        {
            var result = new ValidatorResult();
            // No content checks are made here. Only a positive Id with no row fails, while Id 0
            // passes as new.
            if (pEntity.Id > 0 && Context.SysNews.Count(o => o.Id == pEntity.Id) == 0)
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
        public ValidatorResult Add(SysNew pEntity)
        {
            ValidatorResult result = Validate(pEntity);
            if (!result.Successful)
            {
                return result;
            }
            Context.AddToSysNews(pEntity);
            SaveContext();
            result.Successful = true;
            return result;
        }


        /// <summary>
        /// 保存实体
        /// </summary>
        public ValidatorResult Save(SysNew pEntity)
        {
            ValidatorResult result = Validate(pEntity);
            if (!result.Successful)
            {
                return result;
            }
            // Validate passes Id 0 as new, so with Id 0 this lookup fails and nothing is written.
            Result<SysNew> r = Get(pEntity.Id);
            if (!r.Successful)
            {
                result.Message = r.Message;
                return result;
            }
            SysNew old = r.Data;
            // Seven fields, including OnTop and PubDate, are copied onto the tracked row, and the
            // Id is left as stored.
            old.UserId = pEntity.UserId;
            old.CategoryCode = pEntity.CategoryCode;
            old.Title = pEntity.Title;
            old.Description = pEntity.Description;
            old.PubDate = pEntity.PubDate;
            old.Author = pEntity.Author;
            old.OnTop = pEntity.OnTop;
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
            Result<SysNew> r = Get(pId);
            if (!r.Successful)
            {
                result.Message = r.Message;
                return result;
            }
            // The row is deleted and committed. A missing Id returns the 数据不存在 message from Get
            // instead.
            Context.SysNews.DeleteObject(r.Data);
            SaveContext();
            result.Successful = true;
            return result;
        }

    }
}
