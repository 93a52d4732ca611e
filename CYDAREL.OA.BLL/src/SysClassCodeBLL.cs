/*
 * Manages classification codes through the Context from SqlBLLBase; each row is keyed by a
 * MainCode plus a ClassCode. Validate requires both codes and keeps the pair unique, and Add and
 * Save run it before writing. Save copies the caller's values onto the row loaded by Get.
 * GetClassCodeList reads the separate v_SysClassCode set instead of SysClassCodes.
 */
using System;
using System.Linq;
using CYDAREL.OA.Models;
using CYDAREL.Basic;

namespace CYDAREL.OA.BLL
{
    public class SysClassCodeBLL : SqlBLLBase, IEntityBLL<SysClassCode>
    {
        #region 继承接口成员
        public IQueryable<SysClassCode> GetAll()
        {
            IQueryable<SysClassCode> q = from p in Context.SysClassCodes
                                      select p;
            return q;
        }
        public Result<SysClassCode> Get(long pId)
        {
            Result<SysClassCode> r = new Result<SysClassCode>();
            SysClassCode entity = Context.SysClassCodes.FirstOrDefault(o => o.Id == pId);
            if (entity == null)
            {
                r.Message = BLLMessageConstants.NO_DATA;
                return r;
            }
            r.Data = entity;
            r.Successful = true;
            return r;
        }
        /// <summary>
        /// 验证数据是否符合
        /// </summary>
        /// <param name="pEntity"></param>
        /// <returns></returns>
        public ValidatorResult Validate(SysClassCode pEntity)
        {
            // Checks stop at the first failure in this order: an Id above zero must exist,
            // MainCode must be non-empty, ClassCode must be non-empty, and no other row may share
            // the same MainCode and ClassCode. Field errors go through InsertItem keyed by
            // property name, while a missing row sets Message. For example, ClassCode A01 may
            // appear under two different MainCode values but not twice under one.
            ValidatorResult vr = new ValidatorResult();
            //ID存在检查
            if (pEntity.Id > 0 && Context.SysClassCodes.Count(o => o.Id == pEntity.Id) == 0)
            {
                vr.Message = BLLMessageConstants.NO_DATA;
                return vr;
            }
            if (string.IsNullOrEmpty(pEntity.MainCode))
            {
                vr.InsertItem("MainCode", "必须选择主分类");
                return vr;
            }
            if (string.IsNullOrEmpty(pEntity.ClassCode))
            {
                vr.InsertItem("ClassCode", "分类代码不能为空");
                return vr;
            }
            if (Context.SysClassCodes.Count(o => o.MainCode == pEntity.MainCode && o.ClassCode == pEntity.ClassCode && o.Id != pEntity.Id) > 0)
            {
                vr.InsertItem("ClassCode", "同一个主分类下分类代码不能重复，请检查");
                return vr;
            }
            vr.Successful = true;
            return vr;
        }
        public ValidatorResult Add(SysClassCode pEntity)
        {
            ValidatorResult vr = Validate(pEntity);
            if (vr.Successful == false)
                return vr;
            Context.AddToSysClassCodes(pEntity);
            SaveContext();
            vr.Successful = true;
            return vr;
        }
        public ValidatorResult Save(SysClassCode pEntity)
        {
            ValidatorResult vr = Validate(pEntity);
            if (vr.Successful == false)
                return vr;
            var rDEntity = Get(pEntity.Id);
            if (!rDEntity.Successful)
            {
                vr.Successful = false;
                vr.Message = rDEntity.Message;
                return vr;
            }
            var entity = rDEntity.Data;
            // All editable fields are overwritten with the caller's values, including both codes
            // and the generic CharOne to TimeTwo fields. A field the caller leaves null therefore
            // clears the stored value.
            entity.SortNo = pEntity.SortNo;
            entity.MainCode = pEntity.MainCode;
            entity.ClassCode = pEntity.ClassCode;
            entity.ClassName = pEntity.ClassName;
            entity.CharOne = pEntity.CharOne;
            entity.CharTwo = pEntity.CharTwo;
            entity.IntOne = pEntity.IntOne;
            entity.IntTwo = pEntity.IntTwo;
            entity.FloatOne = pEntity.FloatOne;
            entity.FloatTwo = pEntity.FloatTwo;
            entity.TimeOne = pEntity.TimeOne;
            entity.TimeTwo = pEntity.TimeTwo;
            SaveContext();
            vr.Successful = true;
            return vr;
        }
        public Result Delete(long pId)
        {
            Result r = new Result();
            var rDEntity = Get(pId);
            if (!rDEntity.Successful)
            {
                r.Message = rDEntity.Message;
                return r;
            }
            // Unlike SiteContentBLL and SiteMenuBLL, this delete has no guard beyond the row
            // existing.
            Context.DeleteObject(rDEntity.Data);
            SaveContext();
            r.Successful = true;
            return r;
        }
        #endregion

        /// <summary>
        /// 获取所有分类代码
        /// </summary>
        /// <returns></returns>
        public IQueryable<v_SysClassCode> GetClassCodeList()
        {
            // Returns an unexecuted query over v_SysClassCode, so filters added by the caller run
            // in the database.
            IQueryable<v_SysClassCode> q = from p in Context.v_SysClassCode 
                                      select p;
            return q;
        }
    }
}
