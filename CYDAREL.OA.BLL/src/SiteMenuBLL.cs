/*
 * Maintains site menu entries through the Context from SqlBLLBase. Validate guards MenuKey before
 * Add or Save write anything. Entries point at each other through ParentId, and Delete refuses to
 * remove an entry that others still point at. Missing rows, empty or duplicate keys and remaining
 * child entries are all reported in the result's Message.
 */
using System;
using System.Linq;
using CYDAREL.OA.Models;
using CYDAREL.Basic;

namespace CYDAREL.OA.BLL
{
    public class SiteMenuBLL : SqlBLLBase, IEntityBLL<SiteMenu>
    {
        #region 继承接口成员
        public IQueryable<SiteMenu> GetAll()
        {
            IQueryable<SiteMenu> q = from p in Context.SiteMenus
                                      select p;
            return q;
        }
        public Result<SiteMenu> Get(long pId)
        {
            Result<SiteMenu> r = new Result<SiteMenu>();
            SiteMenu entity = Context.SiteMenus.FirstOrDefault(o => o.Id == pId);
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
        public ValidatorResult Validate(SiteMenu pEntity)
        {
            // Unlike SiteContentBLL, every rule here writes to Message rather than to a field
            // item. The key checks come before the Id check. MenuKey must be non-empty and unused
            // by any other row in the same SpaceId, and then an Id above zero must exist.
            ValidatorResult vr = new ValidatorResult();
            //菜单Key不能为空
            if (string.IsNullOrEmpty(pEntity.MenuKey))
            {
                vr.Message = "菜单Key不能空，请输入";
                return vr;
            }
            //菜单Key不能重复检查
            if (Context.SiteMenus.Any(o => o.Id != pEntity.Id && pEntity.MenuKey == o.MenuKey && o.SpaceId == pEntity.SpaceId) == true)
            {
                vr.Message = "菜单Key不能重复，请换一个";
                return vr;
            }
            //ID存在检查
            if (pEntity.Id > 0 && Context.SiteMenus.Count(o => o.Id == pEntity.Id) == 0)
            {
                vr.Message = BLLMessageConstants.NO_DATA;
                return vr;
            }
            vr.Successful = true;
            return vr;
        }
        public ValidatorResult Add(SiteMenu pEntity)
        {
            ValidatorResult vr = Validate(pEntity);
            if (vr.Successful == false)
                return vr;
            Context.AddToSiteMenus(pEntity);
            SaveContext();
            vr.Successful = true;
            return vr;
        }
        public ValidatorResult Save(SiteMenu pEntity)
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
            // SpaceId is not copied, so the row keeps its stored space even if the caller sends
            // another one. The key uniqueness check in Validate used the caller's SpaceId.
            entity.ParentId = pEntity.ParentId;
            entity.Title = pEntity.Title;
            entity.Description = pEntity.Description;
            entity.Url = pEntity.Url;
            entity.Target = pEntity.Target;
            entity.SortNo = pEntity.SortNo;
            entity.MenuKey = pEntity.MenuKey;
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
            // Any row whose ParentId equals this Id blocks deletion, so a branch must be removed
            // starting from its deepest entries.
            if (Context.SiteMenus.Count(o => o.ParentId == pId) > 0)
            {
                r.Message = "请先删除其子菜单。";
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
