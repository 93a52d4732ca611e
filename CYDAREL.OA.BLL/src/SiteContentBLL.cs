/*
 * Provides create, read, update and delete for SiteContent rows through the Context inherited from
 * SqlBLLBase. Add and Save both run Validate first and stop at its first failure. Save then
 * reloads the stored row with Get, copies selected fields onto it and persists the change through
 * SaveContext. A missing row or a broken rule is reported through the result's flag and message,
 * not an exception.
 */
using System;
using System.Linq;
using CYDAREL.OA.Models;
using CYDAREL.Basic;

namespace CYDAREL.OA.BLL
{
    public class SiteContentBLL : SqlBLLBase, IEntityBLL<SiteContent>
    {
        #region 继承接口成员
        public IQueryable<SiteContent> GetAll()
        {
            // Returns an unexecuted query, so filters or paging added by the caller run in the
            // database.
            IQueryable<SiteContent> q = from p in Context.SiteContents
                                        select p;
            return q;
        }
        public Result<SiteContent> Get(long pId)
        {
            Result<SiteContent> r = new Result<SiteContent>();
            SiteContent entity = Context.SiteContents.FirstOrDefault(o => o.Id == pId);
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
        /// Checks run in order and return at the first failure. An Id above zero must match a
        /// stored row, and Keyword must be non-empty. Keyword must also be unused by any other row
        /// with the same SpaceId. An Id of zero or less passes the existence check, so for new rows
        /// only the keyword rules apply.
        /// </summary>
        public ValidatorResult Validate(SiteContent pEntity)
        {
            ValidatorResult vr = new ValidatorResult();
            //ID存在检查
            if (pEntity.Id > 0 && Context.SiteContents.Count(o => o.Id == pEntity.Id) == 0)
            {
                vr.Message = BLLMessageConstants.NO_DATA;
                return vr;
            }
            //关键字检查
            if (string.IsNullOrEmpty(pEntity.Keyword))
            {
                vr.InsertItem("Keyword", "关键标识不能为空");
                return vr;
            }
            if (Context.SiteContents.Count(o => o.Keyword == pEntity.Keyword && o.Id != pEntity.Id && o.SpaceId == pEntity.SpaceId) > 0)
            {
                vr.InsertItem("Keyword", "关键标识已经存在，请选择其他");
                return vr;
            }
            vr.Successful = true;
            return vr;
        }
        public ValidatorResult Add(SiteContent pEntity)
        {
            ValidatorResult vr = Validate(pEntity);
            if (vr.Successful == false)
                return vr;
            Context.AddToSiteContents(pEntity);
            SaveContext();
            vr.Successful = true;
            return vr;
        }
        public ValidatorResult Save(SiteContent pEntity)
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
            // SpaceId and Id are not copied, so the stored row keeps its space and only these five
            // fields change.
            entity.Keyword = pEntity.Keyword;
            entity.LeftContentId = pEntity.LeftContentId;
            entity.Title = pEntity.Title;
            entity.Content = pEntity.Content;
            entity.IsPartial = pEntity.IsPartial;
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
            // A Keyword beginning with site_ makes this method leave the row in place and return
            // the refusal message.
            if (rDEntity.Data.Keyword.StartsWith("site_"))
            {
                r.Message = "不能删除系统定义的内容";
                return r;
            }
            Context.DeleteObject(rDEntity.Data);
            SaveContext();
            r.Successful = true;
            return r;
        }
        #endregion
    }
}
