/*
 * Maintains per-field validation settings grouped by entity name. Each record names an entity and
 * a field and carries a type, a required flag, length and value limits and a regular expression.
 * Validate keeps FieldName non-empty and unique within one EntityName. Add and Save follow the
 * shared Validate, Get, SaveContext order, with Save copying every setting onto the stored row,
 * and GetListByEntityName returns all settings for one entity as a list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYDAREL.Basic;
using CYDAREL.OA.Models;

namespace CYDAREL.OA.BLL
{
    public class SysValidatorConfigBLL : SqlBLLBase, IEntityBLL<SysValidatorConfig>
    {
        public IQueryable<SysValidatorConfig> GetAll()
        {
            return Context.SysValidatorConfigs.Select(p => p);
        }

        public Result<SysValidatorConfig> Get(long pId)
        {
            Result<SysValidatorConfig> result = new Result<SysValidatorConfig>();
            SysValidatorConfig entity = Context.SysValidatorConfigs.FirstOrDefault(o => o.Id == pId);

            if (entity == null)
            {
                result.Message = "数据不存在";
                return result;
            }

            result.Data = entity;
            result.Successful = true;
            return result;
        }

        public ValidatorResult Validate(SysValidatorConfig pEntity)
        {
            ValidatorResult result = new ValidatorResult();

            if (pEntity.Id > 0 && Context.SysValidatorConfigs.Count(o => o.Id == pEntity.Id) == 0)
            {
                result.Message = "数据不存在";
                return result;
            }

            // Errors are added as ValidatorResultItem objects naming the field, and the first
            // failure returns at once.
            if (string.IsNullOrEmpty(pEntity.FieldName))
            {
                result.InsertItem(new ValidatorResultItem() { FieldName = "FieldName", Message = "列名不能为空" });
                return result;
            }

            // The same FieldName may appear under different entities, because only the pair must
            // be unique, and the record's own Id is excluded. Example: "Email" under both "User"
            // and "Customer" passes, but a second "Email" under "User" fails.
            if (Context.SysValidatorConfigs.Count(o => o.FieldName == pEntity.FieldName && o.EntityName == pEntity.EntityName && o.Id != pEntity.Id) > 0)
            {
                result.InsertItem(new ValidatorResultItem() { FieldName = "FieldName", Message = "列名已经存在，请选择其他" });
                return result;
            }

            result.Successful = true;
            return result;
        }

        public ValidatorResult Add(SysValidatorConfig pEntity)
        {
            ValidatorResult result = Validate(pEntity);

            if (!result.Successful)
                return result;

            Context.AddToSysValidatorConfigs(pEntity);
            SaveContext();

            result.Successful = true;
            return result;
        }

        public ValidatorResult Save(SysValidatorConfig pEntity)
        {
            ValidatorResult result = Validate(pEntity);

            if (!result.Successful)
                return result;

            Result<SysValidatorConfig> resultGet = Get(pEntity.Id);

            if (!resultGet.Successful)
            {
                // Successful is cleared here because Validate had set it to true.
                result.Successful = false;
                result.Message = resultGet.Message;
                return result;
            }

            SysValidatorConfig entity = resultGet.Data;
            // EntityName and FieldName may both change here, and Validate has already checked the
            // new pair.
            entity.EntityName = pEntity.EntityName;
            entity.FieldName = pEntity.FieldName;
            entity.Description = pEntity.Description;
            entity.FieldType = pEntity.FieldType;
            entity.Required = pEntity.Required;
            entity.MinLength = pEntity.MinLength;
            entity.MaxLength = pEntity.MaxLength;
            entity.MinValue = pEntity.MinValue;
            entity.MaxValue = pEntity.MaxValue;
            entity.RegularExpression = pEntity.RegularExpression;
            SaveContext();

            result.Successful = true;
            return result;
        }

        public Result Delete(long pId)
        {
            Result result = new Result();

            Result<SysValidatorConfig> resultGet = Get(pId);

            if (!resultGet.Successful)
            {
                result.Message = resultGet.Message;
                return result;
            }

            Context.SysValidatorConfigs.DeleteObject(resultGet.Data);
            SaveContext();

            result.Successful = true;
            return result;
        }

        /// <summary>
        /// The filter runs through GetAll and ToList, so the query executes immediately, and an
        /// unknown name gives an empty list rather than null.
        /// </summary>
        public List<SysValidatorConfig> GetListByEntityName(string pEntityName)
        {
            return GetAll().Where(o => o.EntityName == pEntityName).ToList();
        }
    }
}
