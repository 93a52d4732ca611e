/*
 * Handles table-definition records in SysTables: read, validate, add, update and delete. Here
 * Validate also requires a table name and a description and keeps TableName unique, and both Add
 * and Save depend on it. Save and Delete reload the stored row through Get before changing it.
 */
using CYDAREL.Basic;
using CYDAREL.OA.Models;
using System;
using System.Linq;
using System.Linq.Expressions;

namespace CYDAREL.OA.BLL
{
    public class SysTableBLL : SqlBLLBase, IEntityBLL<SysTable>
    {

        /// <summary>
        ///   获取所有    
        /// </summary>
        public IQueryable<SysTable> GetAll()
        {
            // The identity projection returns a deferred query, so any filters the caller appends
            // are composed before it runs.
            return Context.SysTables.Select(p => p);
        }


        /// <summary>
        ///   按Id获取
        /// </summary>
        public Result<SysTable> Get(long pId)
        {
            var result = new Result<SysTable>();
            var data = Context.SysTables.FirstOrDefault(o => o.Id == pId);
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
        public ValidatorResult Validate(SysTable pEntity)
        {
            var result = new ValidatorResult();
            // Ids of zero or less are treated as new and pass. A positive Id with no matching row
            // fails at once, before any field checks.
            if (pEntity.Id > 0 && Context.SysTables.Count(o => o.Id == pEntity.Id) == 0)
            {
                result.Message = "数据不存在";
                return result;
            }
            // The checks run in order and stop at the first failure. Each failure records its
            // message against the field name through InsertItem, and Successful stays false.
            if ( string.IsNullOrEmpty(pEntity.TableName))
            {
                result.InsertItem("TableName", "表名不能为空");
                return result;
            }
            if (string.IsNullOrEmpty(pEntity.TableDescription))
            {
                result.InsertItem("TableDescription", "表描述不能为空");
                return result;
            }
            // The row's own Id is excluded so that an unchanged name can be saved again. For
            // example, with "Orders" stored as Id 3, saving Id 3 as "Orders" passes, but adding Id
            // 0 as "Orders" fails.
            if ( Context.SysTables.Count(o => o.TableName == pEntity.TableName&&o.Id!=pEntity.Id) > 0)
            {
                result.InsertItem("TableName", "表名已经存在");
                return result;
            }
            result.Successful = true;
            return result;
        }

        /// <summary>
        /// 添加实体
        /// </summary>
        public ValidatorResult Add(SysTable pEntity)
        {
            ValidatorResult result = Validate(pEntity);
            if (!result.Successful)
            {
                return result;
            }
            Context.AddToSysTables(pEntity);
            SaveContext();
            result.Successful = true;
            return result;
        }


        /// <summary>
        /// 保存实体
        /// </summary>
        public ValidatorResult Save(SysTable pEntity)
        {
            ValidatorResult result = Validate(pEntity);
            if (!result.Successful)
            {
                return result;
            }
            // Validate passes Id 0 as new, so this lookup is what stops Save from inserting a row.
            Result<SysTable> r = Get(pEntity.Id);
            if (!r.Successful)
            {
                result.Message = r.Message;
                return result;
            }
            SysTable old = r.Data;
            // Only the name, the description and Remark are copied onto the tracked row.
            old.TableName = pEntity.TableName;
            old.TableDescription = pEntity.TableDescription;
            old.Remark = pEntity.Remark;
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
            Result<SysTable> r = Get(pId);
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

    }
}
