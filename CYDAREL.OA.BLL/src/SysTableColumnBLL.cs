/*
 * Maintains column definitions attached to tables through Context. Validate requires a column name
 * and a description and keeps names unique within one TableId. Add inserts after validation, while
 * Save reloads the stored row by Id and overwrites all of its editable fields, TableId included.
 * Delete loads the row through Get first, so a missing Id yields a message instead of an error.
 */
using System;
using System.Linq;
using CYDAREL.Basic;
using CYDAREL.OA.Models;

namespace CYDAREL.OA.BLL
{
    public class SysTableColumnBLL : SqlBLLBase, IEntityBLL<SysTableColumn>
    {
        public IQueryable<SysTableColumn> GetAll()
        {
            return Context.SysTableColumns.Select(p => p);
        }

        public Result<SysTableColumn> Get(long pId)
        {
            Result<SysTableColumn> result = new Result<SysTableColumn>();
            SysTableColumn entity = Context.SysTableColumns.FirstOrDefault(o => o.Id == pId);

            if (entity == null)
            {
                result.Message = "数据不存在";
                return result;
            }

            result.Data = entity;
            result.Successful = true;
            return result;
        }

        public ValidatorResult Validate(SysTableColumn pEntity)
        {
            ValidatorResult result = new ValidatorResult();

            // A positive Id must already exist, while zero or less is treated as a new column.
            if (pEntity.Id > 0 && Context.SysTableColumns.Count(o => o.Id == pEntity.Id) == 0)
            {
                result.Message = "数据不存在";
                return result;
            }

            if (string.IsNullOrEmpty(pEntity.ColumnName))
            {
                result.InsertItem("ColumnName", "列名不能为空");
                return result;
            }

            // The checks stop at the first failure, so at most one item is inserted per call.
            if (string.IsNullOrEmpty(pEntity.ColumnDescription))
            {
                result.InsertItem("ColumnDescription", "列描述不能为空");
                return result;
            }

            // Uniqueness is per table: column "Name" may exist in TableId 1 and in TableId 2, but
            // a second "Name" in TableId 1 fails. The record's own Id is excluded, so an unchanged
            // save passes.
            if (Context.SysTableColumns.Count(o => o.TableId == pEntity.TableId && o.ColumnName == pEntity.ColumnName && o.Id != pEntity.Id) > 0)
            {
                result.InsertItem("ColumnName", "该表已经存在此列名");
                return result;
            }

            result.Successful = true;
            return result;
        }

        public ValidatorResult Add(SysTableColumn pEntity)
        {
            ValidatorResult result = Validate(pEntity);

            if (!result.Successful)
                return result;

            Context.AddToSysTableColumns(pEntity);
            SaveContext();

            result.Successful = true;
            return result;
        }

        public ValidatorResult Save(SysTableColumn pEntity)
        {
            ValidatorResult result = Validate(pEntity);

            if (!result.Successful)
                return result;

            Result<SysTableColumn> resultGet = Get(pEntity.Id);

            if (!resultGet.Successful)
            {
                // Validate set Successful to true, so it is cleared before the not-found message
                // is returned.
                result.Successful = false;
                result.Message = resultGet.Message;
                return result;
            }

            SysTableColumn entity = resultGet.Data;
            // TableId is copied too, and Validate has already checked the name against the target
            // table, so moving a column to another table is checked for name clashes there.
            entity.TableId = pEntity.TableId;
            entity.ColumnName = pEntity.ColumnName;
            entity.ColumnDescription = pEntity.ColumnDescription;
            entity.ColumnType = pEntity.ColumnType;
            entity.MainCode = pEntity.MainCode;
            entity.SqlString = pEntity.SqlString;
            entity.DisplayField = pEntity.DisplayField;
            entity.ValueField = pEntity.ValueField;
            SaveContext();

            result.Successful = true;
            return result;
        }

        public Result Delete(long pId)
        {
            Result result = new Result();

            Result<SysTableColumn> resultGet = Get(pId);

            if (!resultGet.Successful)
            {
                result.Message = resultGet.Message;
                return result;
            }

            Context.SysTableColumns.DeleteObject(resultGet.Data);
            SaveContext();

            result.Successful = true;
            return result;
        }
    }
}
