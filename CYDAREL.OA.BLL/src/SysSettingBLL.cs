/*
 * Handles configuration rows in SysSettings: read, validate, add, update and delete, plus
 * GetDefault, which returns the first row found. Add and Save run Validate first. Save and Delete
 * reload the row through Get and return Get's message when the row is absent.
 */
using CYDAREL.Basic;
using CYDAREL.OA.Models;
using System;
using System.Linq;
using System.Linq.Expressions;

namespace CYDAREL.OA.BLL
{
    public class SysSettingBLL : SqlBLLBase, IEntityBLL<SysSetting>
    {

        /// <summary>
        ///   获取所有    
        /// </summary>
        public IQueryable<SysSetting> GetAll()
        {
            // The identity projection returns a deferred query, so any filters the caller appends
            // are composed before it runs.
            return Context.SysSettings.Select(p => p);
        }


        /// <summary>
        ///   按Id获取
        /// </summary>
        public Result<SysSetting> Get(long pId)
        {
            var result = new Result<SysSetting>();
            var data = Context.SysSettings.FirstOrDefault(o => o.Id == pId);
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
        public ValidatorResult Validate(SysSetting pEntity)
        {
            var result = new ValidatorResult();
            // Key is not checked for uniqueness or emptiness. Only a positive Id without a row
            // fails.
            if (pEntity.Id > 0 && Context.SysSettings.Count(o => o.Id == pEntity.Id) == 0)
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
        public ValidatorResult Add(SysSetting pEntity)
        {
            ValidatorResult result = Validate(pEntity);
            if (!result.Successful)
            {
                return result;
            }
            Context.AddToSysSettings(pEntity);
            SaveContext();
            result.Successful = true;
            return result;
        }


        /// <summary>
        /// 保存实体
        /// </summary>
        public ValidatorResult Save(SysSetting pEntity)
        {
            ValidatorResult result = Validate(pEntity);
            if (!result.Successful)
            {
                return result;
            }
            // Validate passes Id 0 as new, so with Id 0 this lookup fails and nothing is written.
            Result<SysSetting> r = Get(pEntity.Id);
            if (!r.Successful)
            {
                result.Message = r.Message;
                return result;
            }
            SysSetting old = r.Data;
            // Key, Title and Value are the only fields copied, and the Id stays as stored.
            old.Key = pEntity.Key;
            old.Title = pEntity.Title;
            old.Value = pEntity.Value;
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
            Result<SysSetting> r = Get(pId);
            if (!r.Successful)
            {
                result.Message = r.Message;
                return result;
            }
            // The row is marked deleted on the context and then committed by SaveContext.
            Context.DeleteObject(r.Data);
            SaveContext();
            result.Successful = true;
            return result;
        }

        #region 方法

        /// <summary>
        /// 获取默认配置项
        /// </summary>
        public Result<SysSetting> GetDefault()
        {
            var result = new Result<SysSetting>();
            // No filter or ordering is applied, so the row returned is whichever one the database
            // yields first. An empty table gives 数据不存在.
            var data = Context.SysSettings.FirstOrDefault();
            if (data == null)
            {
                result.Message = "数据不存在";
                return result;
            }
            result.Data = data;
            result.Successful = true;
            return result;
        }

        #endregion
    }
}
