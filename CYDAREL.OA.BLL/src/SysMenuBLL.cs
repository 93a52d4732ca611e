/*
 * Provides menu business logic: reading menus, including the per-user menu view, and adding,
 * updating and deleting SysMenu rows through the Context and SaveContext inherited from
 * SqlBLLBase. Add and Save both run Validate first and stop at its first failure. Save and Delete
 * find the stored row through Get, so a missing Id comes back as Get's message. Results report
 * success through Successful and carry the entity, a message or a per-field validation item.
 */
using System;
using System.Linq;
using CYDAREL.OA.Models;
using CYDAREL.Basic;

namespace CYDAREL.OA.BLL
{
    /// <summary>
    /// 菜单BLL层
    /// </summary>
    public class SysMenuBLL : SqlBLLBase, IEntityBLL<SysMenu>
    {

        /// <summary>
        /// 根据用户ID查询菜单
        /// </summary>
        /// <param name="pUserId"></param>
        /// <returns></returns>
        public IQueryable<v_SysUserInMenu> GetMenus(long pUserId)
        {
            // Deferred query over the v_SysUserInMenu view, filtered to one user; it runs only
            // when the caller enumerates it.
            return Context.v_SysUserInMenu.Where(menu => menu.UserId == pUserId);
        }

        public IQueryable<Models.SysMenu> GetAll()
        {
            return Context.SysMenus.Select(menu => menu);
        }

        public Result<Models.SysMenu> Get(long pId)
        {
            Result<Models.SysMenu> result = new Result<Models.SysMenu>();
            var menu = Context.SysMenus.FirstOrDefault(o => o.Id == pId);
            if (menu == null)
            {
                result.Message = "数据不存在";
                return result;
            }

            result.Data = menu;
            result.Successful = true;
            return result;
        }

        public ValidatorResult Validate(Models.SysMenu pEntity)
        {
            ValidatorResult result = new ValidatorResult();
            // An Id above zero means an update, so that row must already exist. Id 0 skips this
            // check and is treated as a new menu.
            if (pEntity.Id > 0 && Context.SysMenus.Count(o => o.Id == pEntity.Id) == 0)
            {
                result.Message = "数据不存在";
                return result;
            }
            if (string.IsNullOrEmpty(pEntity.MenuId))
            {
                result.InsertItem("MenuId", "菜单Id不能为空");
                return result;
            }
            // MenuId must be unique among other rows. Excluding the entity's own Id lets an update
            // keep its current MenuId, while a new menu with Id 0 collides with any stored row
            // that has the same MenuId.
            if (Context.SysMenus.Count(o => o.MenuId == pEntity.MenuId && o.Id != pEntity.Id) > 0)
            {
                result.InsertItem("MenuId", "菜单Id已经存在，请选择其他");
                return result;
            }
            result.Successful = true;
            return result;
        }

        public ValidatorResult Add(Models.SysMenu pEntity)
        {
            ValidatorResult result = Validate(pEntity);
            if (!result.Successful)
                return result;
            Context.AddToSysMenus(pEntity);
            SaveContext();
            result.Successful = true;
            return result;
        }

        public ValidatorResult Save(Models.SysMenu pEntity)
        {
            ValidatorResult result = Validate(pEntity);
            if (!result.Successful)
                return result;

            // Validate lets Id 0 through, so calling Save on a new menu ends here with Get's
            // not-found message.
            var menuResult = Get(pEntity.Id);
            if (!menuResult.Successful)
            {
                result.Successful = false;
                result.Message = menuResult.Message;
                return result;
            }

            // Only these eight properties are copied onto the stored row; anything else set on
            // pEntity is ignored.
            Models.SysMenu menu = menuResult.Data;
            menu.MenuId = pEntity.MenuId;
            menu.MenuName = pEntity.MenuName;
            menu.NavigateUrl = pEntity.NavigateUrl;
            menu.SortId = pEntity.SortId;
            menu.IsShow = pEntity.IsShow;
            menu.IsValidate = pEntity.IsValidate;
            menu.Target = pEntity.Target;
            menu.IconName = pEntity.IconName;
            SaveContext();
            result.Successful = true;
            return result;
        }

        public Result Delete(long pId)
        {
            Result result = new Result();
            var menuResult = Get(pId);
            if (!menuResult.Successful)
            {
                result.Message = menuResult.Message;
                return result;
            }
            Context.SysMenus.DeleteObject(menuResult.Data);
            SaveContext();
            result.Successful = true;
            return result;
        }
    }
}
