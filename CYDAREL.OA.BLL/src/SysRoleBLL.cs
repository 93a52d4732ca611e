/*
 * Maintains roles and the links between roles and menus. Role rows go through Context in the same
 * Validate, Get, SaveContext order as the other entity classes, with RoleName required and unique.
 * The Save overload that takes menu ids first saves the role, then replaces all of its menu links
 * with raw SQL run through DBHelper. GetMenus reads those links back as a table that lists every
 * menu with a marker showing whether the role holds it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYDAREL.Basic;
using CYDAREL.OA.Models;
using CYDAREL.Basic.Helpers;
using System.Data;

namespace CYDAREL.OA.BLL
{
    public class SysRoleBLL : SqlBLLBase, IEntityBLL<SysRole>
    {
        public IQueryable<SysRole> GetAll()
        {
            return Context.SysRoles.Select(p => p);
        }

        public Result<SysRole> Get(long pId)
        {
            Result<SysRole> result = new Result<SysRole>();
            SysRole entity = Context.SysRoles.FirstOrDefault(o => o.Id == pId);

            if (entity == null)
            {
                result.Message = "数据不存在";
                return result;
            }

            result.Data = entity;
            result.Successful = true;
            return result;
        }

        public ValidatorResult Validate(SysRole pEntity)
        {
            ValidatorResult result = new ValidatorResult();

            if (pEntity.Id > 0 && Context.SysRoles.Count(o => o.Id == pEntity.Id) == 0)
            {
                result.Message = "数据不存在";
                return result;
            }

            if (string.IsNullOrEmpty(pEntity.RoleName))
            {
                result.InsertItem("RoleName", "角色名不能为空");
                return result;
            }

            // Names are compared excluding the role's own Id, so saving a role under its current
            // name passes.
            if (Context.SysRoles.Count(o => o.RoleName == pEntity.RoleName && o.Id != pEntity.Id) > 0)
            {
                result.InsertItem("RoleName", "角色名已经存在，请选择其他");
                return result;
            }

            result.Successful = true;
            return result;
        }

        public ValidatorResult Add(SysRole pEntity)
        {
            ValidatorResult result = Validate(pEntity);

            if (!result.Successful)
                return result;

            Context.AddToSysRoles(pEntity);
            SaveContext();

            result.Successful = true;
            return result;
        }

        public ValidatorResult Save(SysRole pEntity)
        {
            ValidatorResult result = Validate(pEntity);

            if (!result.Successful)
                return result;

            Result<SysRole> resultGet = Get(pEntity.Id);

            if (!resultGet.Successful)
            {
                result.Successful = false;
                result.Message = resultGet.Message;
                return result;
            }

            SysRole entity = resultGet.Data;
            entity.RoleName = pEntity.RoleName;
            entity.Memo = pEntity.Memo;
            entity.CreateTime = pEntity.CreateTime;
            SaveContext();

            result.Successful = true;
            return result;
        }

        public Result Delete(long pId)
        {
            Result result = new Result();

            Result<SysRole> resultGet = Get(pId);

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

        /// <summary>
        /// pSelectedMenuId is a comma-separated list. The role's links are always deleted, then
        /// re-added only for items that parse. Example: " 3,x,7" yields ids 3 and 7, while an empty
        /// or null list, or one with no numeric items, leaves the role with no menus.
        /// </summary>
        public ValidatorResult Save(SysRole pEntity, string pSelectedMenuId)
        {
            // Role fields are saved before the link SQL runs, and a failed role save returns
            // before any link is touched.
            ValidatorResult result = Save(pEntity);

            if (!result.Successful)
                return result;

            string sql = string.Format("delete from sysmenuinrole where roleid={0};", pEntity.Id);
            if (!string.IsNullOrEmpty(pSelectedMenuId))
            {
                List<long> menuIds = new List<long>();
                foreach (string item in pSelectedMenuId.Split(','))
                {
                    long menuId;
                    if (long.TryParse(item.Trim(), out menuId))
                        menuIds.Add(menuId);
                }
                if (menuIds.Count > 0)
                    sql += string.Format("insert into sysmenuinrole select id,{0} from sysmenu where id in ({1});", pEntity.Id, string.Join(",", menuIds));
            }

            // The delete and the optional insert go to the database as one batch string.
            DBHelper.ExecuteSql(sql);
            result.Successful = true;
            return result;
        }

        public DataTable GetMenus(long pId)
        {
            // The role filter sits in the join condition rather than a WHERE clause, so every menu
            // appears. limit holds the link row id when the role has that menu and 0 when it does
            // not.
            return DBHelper.Query(string.Format(@"select sysmenu.id,sysmenu.menuid,sysmenu.menuname,isnull(sysmenuinrole.id,0) as limit 
                                from sysmenu left join sysmenuinrole on sysmenu.id=sysmenuinrole.menuid 
                                and sysmenuinrole.roleid={0} order by sysmenu.menuid", pId)).Tables[0];
            
        }
    }
}
