/*
 * Maintains main category codes through Context and keeps each MainCode non-empty and unique. Add
 * and Save both run Validate first. Save then reloads the stored row through Get and copies only
 * MainName onto it, so Save does not change a stored MainCode. Delete removes the SysClassCode
 * rows that share the main code together with the main code itself, using one SaveContext for
 * both.
 */
using System;
using System.Linq;
using CYDAREL.Basic;
using CYDAREL.OA.Models;

namespace CYDAREL.OA.BLL
{
    public class SysMainCodeBLL : SqlBLLBase, IEntityBLL<SysMainCode>
    {
        public IQueryable<SysMainCode> GetAll()
        {
            return Context.SysMainCodes.Select(p => p);
        }

        public Result<SysMainCode> Get(long pId)
        {
            Result<SysMainCode> result = new Result<SysMainCode>();
            SysMainCode entity = Context.SysMainCodes.FirstOrDefault(o => o.Id == pId);

            if (entity == null)
            {
                result.Message = "数据不存在";
                return result;
            }

            result.Data = entity;
            result.Successful = true;
            return result;
        }

        public ValidatorResult Validate(SysMainCode pEntity)
        {
            ValidatorResult result = new ValidatorResult();

            if (pEntity.Id > 0 && Context.SysMainCodes.Count(o => o.Id == pEntity.Id) == 0)
            {
                result.Message = "数据不存在";
                return result;
            }

            if (string.IsNullOrEmpty(pEntity.MainCode))
            {
                result.InsertItem("MainCode", "类别代码不能为空");
                return result;
            }

            // Uniqueness ignores the record's own Id. Re-saving Id 5 with its unchanged code "A"
            // counts 0 matches and passes, while a new record (Id 0) with "A" counts 1 and fails.
            if (Context.SysMainCodes.Count(o => o.MainCode == pEntity.MainCode && o.Id != pEntity.Id) > 0)
            {
                result.InsertItem("MainCode", "类别代码已经存在，请选择其他");
                return result;
            }

            result.Successful = true;
            return result;
        }

        public ValidatorResult Add(SysMainCode pEntity)
        {
            ValidatorResult result = Validate(pEntity);

            if (!result.Successful)
                return result;

            Context.AddToSysMainCodes(pEntity);
            SaveContext();

            result.Successful = true;
            return result;
        }

        public ValidatorResult Save(SysMainCode pEntity)
        {
            ValidatorResult result = Validate(pEntity);

            if (!result.Successful)
                return result;

            Result<SysMainCode> resultGet = Get(pEntity.Id);

            if (!resultGet.Successful)
            {
                result.Successful = false;
                result.Message = resultGet.Message;
                return result;
            }

            SysMainCode entity = resultGet.Data;
            // Only MainName is copied: the MainCode in pEntity has been validated, but the stored
            // code is kept.
            entity.MainName = pEntity.MainName;
            SaveContext();

            result.Successful = true;
            return result;
        }

        public Result Delete(long pId)
        {
            Result result = new Result();

            Result<SysMainCode> resultGet = Get(pId);

            if (!resultGet.Successful)
            {
                result.Message = resultGet.Message;
                return result;
            }

            // Child codes are matched by the code string, not by Id. They are marked for deletion
            // before the parent, so a single SaveContext removes both.
            var query = Context.SysClassCodes.Where(o => o.MainCode == resultGet.Data.MainCode);
            foreach (SysClassCode sysClassCode in query)
            {
                Context.SysClassCodes.DeleteObject(sysClassCode);
            }
            Context.SysMainCodes.DeleteObject(resultGet.Data);
            SaveContext();

            result.Successful = true;
            return result;
        }
    }
}
