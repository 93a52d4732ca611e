/*
 * Maintains the registry of entity names that validation settings are grouped under, through the
 * shared Context. Validate requires EntityName and keeps it unique. Add inserts after validation,
 * Save reloads the stored row by Id and copies EntityName and Remark onto it, and Delete removes
 * the row found by Get. Every write ends with SaveContext, and failures come back as results with
 * Message set and Successful not true.
 */
using System;
using System.Linq;
using CYDAREL.Basic;
using CYDAREL.OA.Models;

namespace CYDAREL.OA.BLL
{
    public class SysValidatorEntityBLL : SqlBLLBase, IEntityBLL<SysValidatorEntity>
    {
        public IQueryable<SysValidatorEntity> GetAll()
        {
            return Context.SysValidatorEntities.Select(p => p);
        }

        public Result<SysValidatorEntity> Get(long pId)
        {
            Result<SysValidatorEntity> result = new Result<SysValidatorEntity>();
            SysValidatorEntity entity = Context.SysValidatorEntities.FirstOrDefault(o => o.Id == pId);

            if (entity == null)
            {
                result.Message = "数据不存在";
                return result;
            }

            result.Data = entity;
            result.Successful = true;
            return result;
        }

        public ValidatorResult Validate(SysValidatorEntity pEntity)
        {
            ValidatorResult result = new ValidatorResult();

            // An Id of zero or less counts as new and skips the existence check.
            if (pEntity.Id > 0 && Context.SysValidatorEntities.Count(o => o.Id == pEntity.Id) == 0)
            {
                result.Message = "数据不存在";
                return result;
            }

            if (string.IsNullOrEmpty(pEntity.EntityName))
            {
                result.InsertItem(new ValidatorResultItem() { FieldName = "EntityName",Message = "实体标识不能为空" });
                return result;
            }

            // The record's own Id is excluded, so saving an entity under its current name finds no
            // match and passes, while a second record with that name fails.
            if (Context.SysValidatorEntities.Count(o => o.EntityName == pEntity.EntityName && o.Id != pEntity.Id) > 0)
            {
                result.InsertItem(new ValidatorResultItem() { FieldName = "EntityName", Message = "实体标识已经存在，请选择其他" });
                return result;
            }

            result.Successful = true;
            return result;
        }

        public ValidatorResult Add(SysValidatorEntity pEntity)
        {
            ValidatorResult result = Validate(pEntity);

            if (!result.Successful)
                return result;

            Context.AddToSysValidatorEntities(pEntity);
            SaveContext();

            result.Successful = true;
            return result;
        }

        public ValidatorResult Save(SysValidatorEntity pEntity)
        {
            ValidatorResult result = Validate(pEntity);

            if (!result.Successful)
                return result;

            Result<SysValidatorEntity> resultGet = Get(pEntity.Id);

            if (!resultGet.Successful)
            {
                // Reset because Validate set Successful to true; without it, the not-found message
                // would be reported as a success.
                result.Successful = false;
                result.Message = resultGet.Message;
                return result;
            }

            SysValidatorEntity entity = resultGet.Data;
            entity.EntityName = pEntity.EntityName;
            entity.Remark = pEntity.Remark;
            SaveContext();

            result.Successful = true;
            return result;
        }

        public Result Delete(long pId)
        {
            Result result = new Result();

            // A missing Id returns Get's message, and no delete is attempted.
            Result<SysValidatorEntity> resultGet = Get(pId);

            if (!resultGet.Successful)
            {
                result.Message = resultGet.Message;
                return result;
            }

            Context.DeleteObject(resultGet.Data);
            SaveContext();

            result.Successful = true;
            return result;
        }
    }
}
