/*
 * Serves the administration pages as MVC actions, grouped by the kind of record they manage:
 * menus, users, roles, validation rules, code tables, table metadata, logs, news, messages,
 * departments, internal mail, settings, backups, version updates, approval flows, translations,
 * mail history and spaces. Most record kinds follow one flow. A list action hands a table name,
 * SQL filter text and ordering to Pager.GetPager, an Add or Edit action renders a form, and a
 * matching action or Save loads the record, overlays posted fields and persists it. The earlier
 * sections go through BF's per-entity BLL objects, whose results carry Successful, Message and
 * Data and are turned into responses by ShowResult or ShowMessage. The later sections work on the
 * DB.GetDB() context directly with FirstOrDefault, TryUpdateModel and SaveChanges, and treat Id 0
 * as a new record. After a change, cached lists are cleared either through ClearCacheFilter
 * attributes or by explicit CacheHelper and LanguageHelper calls.
 */
using System;
using System.Collections.Generic;
using System.Data.Objects;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using CYDAREL.Basic.Extensions;
using CYDAREL.Basic.Helpers;
using CYDAREL.OA.BLL;
using CYDAREL.OA.Library.Filter;
using CYDAREL.OA.Library.Helpers;
using CYDAREL.OA.Library.Helpers.Cache;
using CYDAREL.OA.Models;

namespace CYDAREL.OA.Library.Controllers
{
    /// <summary>
    /// 系统功能控制器
    /// </summary>
    public class SysController : AdminControllerBase
    {

        /// <summary>
        /// 首页
        /// </summary>
        /// <returns></returns>
        public ActionResult Console()
        {
            return View();
        }

        #region 菜单

        /// <summary>
        /// 菜单列表
        /// </summary>
        /// <param name="Page">当前页数</param>
        /// <returns></returns>
        [PageLogFilter]
        public ActionResult SysMenuList(long? Page)
        {
            // Pager receives the SysMenu table, an empty filter, MenuId as the ordering and the
            // value 200.
            return View("SysMenu/SysMenuList", Pager.GetPager("SysMenu", string.Empty, "MenuId", 200));
        }

        /// <summary>
        /// 菜单添加
        /// </summary>
        /// <returns></returns>
        public ActionResult SysMenuAdd()
        {
            return View("SysMenu/SysMenuAdd");
        }

        /// <summary>
        /// 菜单添加
        /// </summary>
        /// <returns></returns>       
        [ValidatorEntityFilter(EntityName = "SysMenu")]
        [ClearCacheFilter(CacheNameList = new string[] { "SysMenuList", "SysUserInMenuList" })]
        public ActionResult SysMenuAddAction()
        {
            // The fresh entity is filled only from keys actually present in the posted form, so
            // any property without a form field keeps its default value when Add sees it.
            SysMenu Entity = new SysMenu();
            UpdateModel(Entity, Request.Form.AllKeys);
            // The result object from Add is handed unchanged to ShowResult along with the
            // ADD_SUCCESS text; this action checks no status itself.
            var Result = BF.SysMenuBLL.Add(Entity);
            return ShowResult(Result, MessageConstants.ADD_SUCCESS);
        }

        /// <summary>
        /// 菜单编辑
        /// </summary>
        /// <param name="Id"></param>
        /// <returns></returns>
        public ActionResult SysMenuEdit(long Id)
        {
            // Get wraps the lookup in a result; when Successful is false its Message is shown and
            // the edit view is not rendered, so the view only runs with a loaded menu as model.
            var Result = BF.SysMenuBLL.Get(Id);
            if (!Result.Successful)
                return ShowMessage(Result.Message);
            return View("SysMenu/SysMenuEdit", Result.Data);
        }

        /// <summary>
        /// 菜单编辑
        /// </summary>
        /// <param name="Id"></param>
        /// <returns></returns>       
        [ValidatorEntityFilter(EntityName = "SysMenu")]
        [ClearCacheFilter(CacheNameList = new string[] { "SysMenuList", "SysUserInMenuList" })]
        public ActionResult SysMenuEditAction(long Id)
        {
            // Edit actions load the stored record first and only then bind the form onto it;
            // because UpdateModel is limited to posted keys, fields the form omits keep their
            // database values instead of being reset.
            var Result = BF.SysMenuBLL.Get(Id);
            if (!Result.Successful)
                return ShowResult(Result);
            var Entity = Result.Data;
            UpdateModel(Entity, Request.Form.AllKeys);
            var SaveResult = BF.SysMenuBLL.Save(Entity);
            return ShowResult(SaveResult, MessageConstants.EDIT_SUCCESS);
        }

        /// <summary>
        /// Delete needs only the id; the attribute names the same two caches as add and edit, the
        /// menu list and the per-user menu list.
        /// </summary>
        [ClearCacheFilter(CacheNameList = new string[] { "SysMenuList", "SysUserInMenuList" })]
        public ActionResult SysMenuDelete(long Id)
        {
            var Result = BF.SysMenuBLL.Delete(Id);
            return ShowResult(Result, MessageConstants.DELETE_SUCCESS);
        }

        [ClearCacheFilter(CacheNameList = new string[] { "SysMenuList", "SysUserInMenuList" })]
        public ActionResult SysMenuDeleteAll(string ids)
        {
            // ToLongArray turns the comma-separated ids into numbers before they are joined back,
            // so the IN list holds only digits and commas; for ids "3,7" the statement becomes
            // delete from sysmenu where id in (3,7). The rows are removed by raw SQL through
            // DBHelper, outside the BLL.
            DBHelper.ExecuteSql(string.Format("delete from sysmenu where id in ({0})", string.Join(",", ids.ToLongArray())));
            // Unlike the single delete, this redirects back with the message instead of going
            // through ShowResult.
            return RedirectBack(MessageConstants.DELETE_SUCCESS);
        }
        #endregion

        #region 用户

        /// <summary>
        /// 用户列表
        /// </summary>
        /// <param name="Page">当前页数</param>
        /// <returns></returns>
        [PageLogFilter]
        public ActionResult SysUserList(long? Page)
        {
            // The last argument is a URL with a {0} placeholder for the page number; Page supplies
            // the current page.
            return View("SysUser/SysUserList", Pager.GetPager("SysUser", Page, "/Sys/SysUserList?Page={0}"));
        }

        public ActionResult SysUserListAjax(long? DepartmentId)
        {
            // All users are loaded into memory first; the department filter below runs in LINQ to
            // Objects, not in the database.
            var list = BF.SysUserBLL.GetAll().ToList();
            if (DepartmentId.HasValue)
            {
                // GetDepartmentIds turns the chosen department into a collection of ids; a user is
                // kept when its department id is in that collection.
                var idList = DepartmentHelper.GetDepartmentIds(DepartmentId.Value);
                // Users without a department are compared as 0, so they appear only if 0 is among
                // the ids; with ids {5, 9}, a user in department 9 is kept and one with a null
                // department is dropped.
                list = list.Where(p => idList.Contains(p.DepartmentId ?? 0)).ToList();
            }
            return View("SysUser/SysUserListAjax", list);
        }

        /// <summary>
        /// 用户添加
        /// </summary>
        /// <returns></returns>
        public ActionResult SysUserAdd()
        {
            return View("SysUser/SysUserAdd");
        }

        /// <summary>
        /// 用户添加
        /// </summary>
        /// <returns></returns>    
        [ValidatorEntityFilter(EntityName = "SysUser")]
        [ClearCacheFilter(CacheName = "SysUserList")]
        public ActionResult SysUserAddAction()
        {
            SysUser Entity = new SysUser();
            UpdateModel(Entity, Request.Form.AllKeys);
            // RegTime is set after binding, so a posted RegTime value never survives; the server
            // clock decides it.
            Entity.RegTime = DateTime.Now;
            // The password is likewise overwritten after binding: each new user starts with the
            // ToSHAString form of the Sys_DefaultPassword setting, whatever the form sent.
            Entity.Password = SettingHelper.Settings["Sys_DefaultPassword"].ToSHAString();
            var Result = BF.SysUserBLL.Add(Entity);
            return ShowResult(Result, MessageConstants.ADD_SUCCESS);
        }

        /// <summary>
        /// 用户编辑
        /// </summary>
        /// <param name="Id"></param>
        /// <returns></returns>
        public ActionResult SysUserEdit(long Id)
        {
            var Result = BF.SysUserBLL.Get(Id);
            if (!Result.Successful)
            {
                return ShowMessage(Result.Message);
            }
            var Entity = Result.Data;
            // The roles the user holds reach the edit view through ViewData, from a second call
            // with the same Id.
            ViewData["Roles"] = BF.SysUserBLL.GetUserRoles(Id);
            return View("SysUser/SysUserEdit", Entity);
        }

        /// <summary>
        /// 用户编辑
        /// </summary>
        /// <param name="Id"></param>
        /// <returns></returns>       
        [ValidatorEntityFilter(EntityName = "SysUser")]
        [ClearCacheFilter(CacheNameList = new string[] { "SysUserList", "SysUserInMenuList" })]
        public ActionResult SysUserEditAction(long Id)
        {
            var Result = BF.SysUserBLL.Get(Id);
            if (!Result.Successful)
            {
                return ShowMessage(Result.Message);
            }
            SysUser Entity = Result.Data;
            // Binding happens on the loaded user before roles are read, so Save receives the user
            // with the form changes applied plus the role list as a separate argument.
            UpdateModel(Entity, Request.Form.AllKeys);

            // SelectRoleId holds the chosen role ids as one request value; when no such field is
            // posted it becomes an empty string rather than null, so Save always gets a string.
            var roles = Request["SelectRoleId"] ?? "";
            var SaveResult = BF.SysUserBLL.Save(Entity, roles);
            return ShowResult(SaveResult, MessageConstants.EDIT_SUCCESS);
        }

        /// <summary>
        /// Deleting a user names the same two caches as editing one, the user list and the
        /// user-in-menu list.
        /// </summary>
        [ClearCacheFilter(CacheNameList = new string[] { "SysUserList", "SysUserInMenuList" })]
        public ActionResult SysUserDelete(long Id)
        {
            var Result = BF.SysUserBLL.Delete(Id);
            return ShowResult(Result, MessageConstants.DELETE_SUCCESS);
        }

        /// <summary>
        /// 选择收件人
        /// </summary>
        /// <returns></returns>
        public ActionResult SelectReceiver()
        {
            return View("SysMail/SelectReceiver");
        }

        /// <summary>
        /// 获取当前登录用户未读邮件数
        /// </summary>
        /// <returns></returns>
        public ActionResult UserUnReadCount()
        {
            // The count is returned as JSON; AllowGet is needed because ASP.NET MVC refuses to
            // answer a GET with a JsonResult unless told to.
            var result = new JsonResult();
            result.JsonRequestBehavior = JsonRequestBehavior.AllowGet;
            // CurrentUserId selects whose unread count is returned; no user id is taken from the
            // request.
            result.Data = BF.SysUserBLL.GetUnReadCount(CurrentUserId);
            return result;
        }
        #endregion

        #region 后台管理员重置用户密码

        public ActionResult SysUserResetPassword(long? Id)
        {
            // The default password is read once and used twice: it is handed to ResetPassword and
            // put into the success message, so the administrator sees the plain value that was
            // applied.
            var DefaultPassword = SettingHelper.GetSetting("Sys_DefaultPassword");
            //重置密码
            var Result = BF.SysUserBLL.ResetPassword(Id, DefaultPassword);
            // RESET_PASSWORD_SUCCESS is used as a format string, with DefaultPassword as its
            // argument.
            return ShowResult(Result, string.Format(MessageConstants.RESET_PASSWORD_SUCCESS, DefaultPassword));
        }
        #endregion

        #region 角色

        /// <summary>
        /// 角色列表
        /// </summary>
        /// <param name="Page">当前页数</param>
        /// <returns></returns>
        [PageLogFilter]
        public ActionResult SysRoleList(long? Page)
        {
            // Roles are paged like users, with the same {0} page slot in the URL.
            return View("SysRole/SysRoleList", Pager.GetPager("SysRole", Page, "/Sys/SysRoleList?Page={0}"));
        }

        /// <summary>
        /// 角色添加
        /// </summary>
        /// <returns></returns>
        public ActionResult SysRoleAdd()
        {
            return View("SysRole/SysRoleAdd");
        }

        /// <summary>
        /// 角色添加
        /// </summary>
        /// <returns></returns>       
        [ValidatorEntityFilter(EntityName = "SysRole")]
        public ActionResult SysRoleAddAction()
        {
            // Adding a role names no cache; only role edit and delete clear SysUserInMenuList.
            SysRole Entity = new SysRole();
            UpdateModel(Entity, Request.Form.AllKeys);
            var Result = BF.SysRoleBLL.Add(Entity);
            return ShowResult(Result, MessageConstants.ADD_SUCCESS);
        }

        /// <summary>
        /// 角色编辑
        /// </summary>
        /// <param name="Id"></param>
        /// <returns></returns>
        public ActionResult SysRoleEdit(long Id)
        {
            var Result = BF.SysRoleBLL.Get(Id);
            if (!Result.Successful)
                return ShowMessage(Result.Message);
            // The role's menus come from a separate GetMenus call and travel in ViewData next to
            // the role.
            ViewData["Menus"] = BF.SysRoleBLL.GetMenus(Id);
            return View("SysRole/SysRoleEdit", Result.Data);
        }

        /// <summary>
        /// 角色编辑
        /// </summary>
        /// <param name="Id"></param>
        /// <returns></returns>       
        [ValidatorEntityFilter(EntityName = "SysRole")]
        [ClearCacheFilter(CacheName = "SysUserInMenuList")]
        public ActionResult SysRoleEditAction(long Id)
        {
            var Result = BF.SysRoleBLL.Get(Id);
            if (!Result.Successful)
            {
                return ShowResult(Result);
            }
            var Entity = Result.Data;
            UpdateModel(Entity, Request.Form.AllKeys);

            // SelectedMenuId carries the chosen menus as one request value; a missing field
            // becomes an empty string, so Save always receives text.
            var menus = Request["SelectedMenuId"] ?? "";
            // Save gets both the bound role and the menu string in one call.
            var SaveResult = BF.SysRoleBLL.Save(Entity, menus);
            return ShowResult(SaveResult, MessageConstants.EDIT_SUCCESS);
        }

        [ClearCacheFilter(CacheName = "SysUserInMenuList")]
        public ActionResult SysRoleDelete(long Id)
        {
            var Result = BF.SysRoleBLL.Delete(Id);
            return ShowResult(Result, MessageConstants.DELETE_SUCCESS);
        }
        #endregion

        #region 验证器配置

        [PageLogFilter]
        public ActionResult SysValidatorConfig(long? Page)
        {
            // Besides the paged configuration rows, the page gets every validator entity through
            // ViewData.
            ViewData["SysValidatorEntityList"] = BF.SysValidatorEntityBLL.GetAll().ToList();
            return View("SysValidatorConfig/SysValidatorConfig", Pager.GetPager("SysValidatorConfig", Page, "/Sys/SysValidatorConfigList?Page={0}"));
        }

        public ActionResult SysValidatorConfigList(string EntityName)
        {
            // The rows for one entity name come from GetListByEntityName, without paging.
            return View("SysValidatorConfig/SysValidatorConfigList", BF.SysValidatorConfigBLL.GetListByEntityName(EntityName));
        }

        public ActionResult SysValidatorConfigAdd()
        {
            // The add form gets the full validator entity list through ViewData.
            ViewData["EntityList"] = BF.SysValidatorEntityBLL.GetAll().ToList();
            return View("SysValidatorConfig/SysValidatorConfigAdd");
        }

        [ValidatorEntityFilter(EntityName = "SysValidatorConfig")]
        [ClearCacheFilter(CacheName = "ValidatorEntityList")]
        public ActionResult SysValidatorConfigAddAction()
        {
            // Every validator config change names ValidatorEntityList on its attribute.
            SysValidatorConfig Entity = new SysValidatorConfig();
            UpdateModel(Entity, Request.Form.AllKeys);
            return ShowResult(BF.SysValidatorConfigBLL.Add(Entity), MessageConstants.ADD_SUCCESS);
        }

        public ActionResult SysValidatorConfigEdit(long Id)
        {
            var Result = BF.SysValidatorConfigBLL.Get(Id);
            if (!Result.Successful)
                return ShowMessage(Result.Message);
            return View("SysValidatorConfig/SysValidatorConfigEdit", Result.Data);
        }

        [ValidatorEntityFilter(EntityName = "SysValidatorConfig")]
        [ClearCacheFilter(CacheName = "ValidatorEntityList")]
        public ActionResult SysValidatorConfigEditAction(long Id)
        {
            var Result = BF.SysValidatorConfigBLL.Get(Id);
            if (!Result.Successful)
                return ShowResult(Result);
            var Entity = Result.Data;
            UpdateModel(Entity, Request.Form.AllKeys);
            var SaveResult = BF.SysValidatorConfigBLL.Save(Entity);
            // Only a successful save reloads ValidatorEntityListCache at once, on top of the cache
            // named on the attribute; a failed save leaves the cache alone here.
            if (SaveResult.Successful)
                new ValidatorEntityListCache().Reload();
            return ShowResult(SaveResult, MessageConstants.EDIT_SUCCESS);
        }

        [ClearCacheFilter(CacheName = "ValidatorEntityList")]
        public ActionResult SysValidatorConfigDelete(long Id)
        {
            return ShowResult(BF.SysValidatorConfigBLL.Delete(Id), MessageConstants.DELETE_SUCCESS);
        }

        public ActionResult SysValidatorEntityList()
        {
            // The view receives the entities twice: a list read straight from the context in
            // ViewData, and the BLL GetAll list as the model.
            ViewData["SysValidatorEntityList"] = BF.Context.SysValidatorEntities.ToList();
            return View("SysValidatorConfig/SysValidatorEntityList", BF.SysValidatorEntityBLL.GetAll().ToList());
        }

        public ActionResult SysValidatorEntityAdd()
        {
            return View("SysValidatorConfig/SysValidatorEntityAdd");
        }

        [ValidatorEntityFilter(EntityName = "SysValidatorEntity")]
        [ClearCacheFilter(CacheName = "ValidatorEntityList")]
        public ActionResult SysValidatorEntityAddAction()
        {
            // Entity definitions share the ValidatorEntityList cache with the config rows.
            SysValidatorEntity Entity = new SysValidatorEntity();
            UpdateModel(Entity, Request.Form.AllKeys);
            return ShowResult(BF.SysValidatorEntityBLL.Add(Entity), MessageConstants.ADD_SUCCESS);
        }

        public ActionResult SysValidatorEntityEdit(long Id)
        {
            var Result = BF.SysValidatorEntityBLL.Get(Id);
            if (!Result.Successful)
                return ShowMessage(Result.Message);
            return View("SysValidatorConfig/SysValidatorEntityEdit", Result.Data);
        }

        [ValidatorEntityFilter(EntityName = "SysValidatorEntity")]
        [ClearCacheFilter(CacheName = "ValidatorEntityList")]
        public ActionResult SysValidatorEntityEditAction(long Id)
        {
            var Result = BF.SysValidatorEntityBLL.Get(Id);
            if (!Result.Successful)
                return ShowResult(Result);
            var Entity = Result.Data;
            UpdateModel(Entity, Request.Form.AllKeys);
            return ShowResult(BF.SysValidatorEntityBLL.Save(Entity), MessageConstants.EDIT_SUCCESS);
        }

        [ClearCacheFilter(CacheName = "ValidatorEntityList")]
        public ActionResult SysValidatorEntityDelete(long Id)
        {
            return ShowResult(BF.SysValidatorEntityBLL.Delete(Id), MessageConstants.DELETE_SUCCESS);
        }

        #endregion

        #region 代码分类

        [PageLogFilter]
        public ActionResult SysMainCodeList(long? Page)
        {
            // This GetPager overload takes table, filter, ordering, page and URL; empty strings
            // are passed for filter and ordering.
            return View("SysMainCode/SysMainCodeList", Pager.GetPager("SysMainCode", string.Empty, string.Empty, Page, "/Sys/SysMainCodeList?Page={0}"));
        }

        public ActionResult SysMainCodeAdd()
        {
            return View("SysMainCode/SysMainCodeAdd");
        }

        [ValidatorEntityFilter(EntityName = "SysMainCode")]
        public ActionResult SysMainCodeAddAction()
        {
            SysMainCode Entity = new SysMainCode();
            UpdateModel(Entity, Request.Form.AllKeys);
            var result = BF.SysMainCodeBLL.Add(Entity);
            return ShowResult(result, MessageConstants.ADD_SUCCESS);
        }

        public ActionResult SysMainCodeEdit(long Id)
        {
            var Result = BF.SysMainCodeBLL.Get(Id);
            if (!Result.Successful)
                return ShowMessage(Result.Message);
            return View("SysMainCode/SysMainCodeEdit", Result.Data);
        }

        [ValidatorEntityFilter(EntityName = "SysMainCode")]
        public ActionResult SysMainCodeEditAction(long Id)
        {
            var Result = BF.SysMainCodeBLL.Get(Id);
            if (!Result.Successful)
                return ShowResult(Result);
            var Entity = Result.Data;
            UpdateModel(Entity, Request.Form.AllKeys);

            var SaveResult = BF.SysMainCodeBLL.Save(Entity);
            return ShowResult(SaveResult, MessageConstants.EDIT_SUCCESS);
        }

        public ActionResult SysMainCodeDelete(long Id)
        {
            var Result = BF.SysMainCodeBLL.Delete(Id);
            return ShowResult(Result, MessageConstants.DELETE_SUCCESS);
        }
        #endregion

        #region classcode
        [PageLogFilter]
        public ActionResult SysClassCodeList(long? Page, string MainCode)
        {
            // MainCode is placed in a quoted SQL literal with each single quote doubled and null
            // read as empty, so for a'b the filter reads MainCode='a''b'. The raw value is
            // appended to the page URL so that paging keeps the same code. Rows are sorted by
            // sortno, then classcode.
            return View("SysClassCode/SysClassCodeList", Pager.GetPager("v_SysClassCode", string.Format("MainCode='{0}'", (MainCode ?? "").Replace("'", "''")), "sortno,classcode", Page, "/Sys/SysClassCodeList?Page={0}&MainCode=" + MainCode));
        }

        public ActionResult SysClassCodeAdd(string MainCode)
        {
            // The add form gets all main codes through ViewData.
            ViewData["SysMainCodeList"] = BF.SysMainCodeBLL.GetAll().ToList();
            return View("SysClassCode/SysClassCodeAdd");
        }

        [ValidatorEntityFilter(EntityName = "SysClassCode")]
        [ClearCacheFilter(CacheName = "SysClassCodeList")]
        public ActionResult SysClassCodeAddAction()
        {
            SysClassCode Entity = new SysClassCode();
            UpdateModel(Entity, Request.Form.AllKeys);
            var result = BF.SysClassCodeBLL.Add(Entity);
            return ShowResult(result, MessageConstants.ADD_SUCCESS);
        }

        public ActionResult SysClassCodeEdit(long Id)
        {
            var Result = BF.SysClassCodeBLL.Get(Id);
            if (!Result.Successful)
                return ShowMessage(Result.Message);
            // The main code list is loaded only after the record is found, so a failed lookup
            // costs no second query.
            ViewData["SysMainCodeList"] = BF.SysMainCodeBLL.GetAll().ToList();
            return View("SysClassCode/SysClassCodeEdit", Result.Data);
        }

        [ValidatorEntityFilter(EntityName = "SysClassCode")]
        [ClearCacheFilter(CacheName = "SysClassCodeList")]
        public ActionResult SysClassCodeEditAction(long Id)
        {
            var Result = BF.SysClassCodeBLL.Get(Id);
            if (!Result.Successful)
                return ShowResult(Result);
            var Entity = Result.Data;
            UpdateModel(Entity, Request.Form.AllKeys);
            var SaveResult = BF.SysClassCodeBLL.Save(Entity);
            return ShowResult(SaveResult, MessageConstants.EDIT_SUCCESS);
        }

        /// <summary>
        /// Class code add, edit and delete all clear SysClassCodeList; main code changes name no
        /// cache.
        /// </summary>
        [ClearCacheFilter(CacheName = "SysClassCodeList")]
        public ActionResult SysClassCodeDelete(long Id)
        {
            var Result = BF.SysClassCodeBLL.Delete(Id);
            return ShowResult(Result, MessageConstants.DELETE_SUCCESS);
        }
        #endregion

        #region 数据库表

        [PageLogFilter]
        public ActionResult SysTableList(long? Page)
        {
            // Table metadata is listed with no filter and no explicit ordering.
            return View("SysTable/SysTableList", Pager.GetPager("SysTable", string.Empty, string.Empty, Page, "/Sys/SysTableList?Page={0}"));
        }

        public ActionResult SysTableAdd()
        {
            return View("SysTable/SysTableAdd");
        }

        [ValidatorEntityFilter(EntityName = "SysTable")]
        public ActionResult SysTableAddAction()
        {
            SysTable Entity = new SysTable();
            UpdateModel(Entity, Request.Form.AllKeys);
            var result = BF.SysTableBLL.Add(Entity);
            return ShowResult(result, MessageConstants.ADD_SUCCESS);
        }

        public ActionResult SysTableEdit(long Id)
        {
            var Result = BF.SysTableBLL.Get(Id);
            if (!Result.Successful)
                return ShowMessage(Result.Message);
            return View("SysTable/SysTableEdit", Result.Data);
        }

        [ValidatorEntityFilter(EntityName = "SysTable")]
        public ActionResult SysTableEditAction(long Id)
        {
            var Result = BF.SysTableBLL.Get(Id);
            if (!Result.Successful)
                return ShowResult(Result);
            var Entity = Result.Data;
            UpdateModel(Entity, Request.Form.AllKeys);

            var SaveResult = BF.SysTableBLL.Save(Entity);
            return ShowResult(SaveResult, MessageConstants.EDIT_SUCCESS);
        }

        public ActionResult SysTableDelete(long Id)
        {
            var Result = BF.SysTableBLL.Delete(Id);
            return ShowResult(Result, MessageConstants.DELETE_SUCCESS);
        }
        #endregion

        #region 数据库列

        [PageLogFilter]
        public ActionResult SysTableColumnList(long? Id, long? Page)
        {
            // Id is the parent table: it goes into ViewData for the view and into the TableId
            // filter, where being a long? it formats only as digits.
            ViewData["TableId"] = Id;
            return View("SysTableColumn/SysTableColumnList", Pager.GetPager("SysTableColumn", string.Format("TableId={0}", Id), string.Empty, Page, "/Sys/SysTableColumnList?Page={0}"));
        }

        public ActionResult SysTableColumnAdd(long? Id)
        {
            // The add form gets the parent table id through ViewData, not through the model.
            ViewData["TableId"] = Id;
            return View("SysTableColumn/SysTableColumnAdd");
        }

        /// <summary>
        /// Column add, edit and delete clear SysTableColumnList.
        /// </summary>
        [ValidatorEntityFilter(EntityName = "SysTableColumn")]
        [ClearCacheFilter(CacheName = "SysTableColumnList")]
        public ActionResult SysTableColumnAddAction()
        {
            SysTableColumn Entity = new SysTableColumn();
            UpdateModel(Entity, Request.Form.AllKeys);
            var result = BF.SysTableColumnBLL.Add(Entity);
            return ShowResult(result, MessageConstants.ADD_SUCCESS);
        }

        public ActionResult SysTableColumnEdit(long Id)
        {
            var Result = BF.SysTableColumnBLL.Get(Id);
            if (!Result.Successful)
                return ShowMessage(Result.Message);
            return View("SysTableColumn/SysTableColumnEdit", Result.Data);
        }

        [ValidatorEntityFilter(EntityName = "SysTableColumn")]
        [ClearCacheFilter(CacheName = "SysTableColumnList")]
        public ActionResult SysTableColumnEditAction(long Id)
        {
            var Result = BF.SysTableColumnBLL.Get(Id);
            if (!Result.Successful)
                return ShowResult(Result);
            var Entity = Result.Data;
            UpdateModel(Entity, Request.Form.AllKeys);
            var SaveResult = BF.SysTableColumnBLL.Save(Entity);
            return ShowResult(SaveResult, MessageConstants.EDIT_SUCCESS);
        }

        [ClearCacheFilter(CacheName = "SysTableColumnList")]
        public ActionResult SysTableColumnDelete(long Id)
        {
            var Result = BF.SysTableColumnBLL.Delete(Id);
            return ShowResult(Result, MessageConstants.DELETE_SUCCESS);
        }
        #endregion

        #region 在线用户

        public ActionResult SysUserOnlineList()
        {
            // Online users come from GetUserOnlineList as a plain list, not from the pager.
            return View("SysUserOnline/SysUserOnlineList", BF.SysUserBLL.GetUserOnlineList());
        }

        #endregion

        #region 用户访问日志

        [PageLogFilter]
        public ActionResult SysUserLogList(long? Page)
        {
            // Access log rows come from v_SysUserLog, newest LoginTime first, without a filter.
            return View("SysUserLog/SysUserLogList", Pager.GetPager("v_SysUserLog", "", "LoginTime desc", Page, "/Sys/SysUserLogList?Page={0}"));
        }
        #endregion

        #region 系统错误日志

        [PageLogFilter]
        public ActionResult SysErrorLogList(long? Page)
        {
            // Error log rows come from v_SysErrorLog, newest CreatedOn first.
            return View("SysErrorLog/SysErrorLogList", Pager.GetPager("v_SysErrorLog", "", "CreatedOn desc", Page, "/Sys/SysErrorLogList?Page={0}"));
        }

        public ActionResult SysErrorLogView(long Id)
        {
            var Result = BF.SysErrorLogBLL.Get(Id);
            if (!Result.Successful)
                return ShowMessage(Result.Message);
            return View("SysErrorLog/SysErrorLogView", Result.Data);
        }

        public ActionResult SysErrorLogDelete(long Id)
        {
            var Result = BF.SysErrorLogBLL.Delete(Id);
            return ShowResult(Result, MessageConstants.DELETE_SUCCESS);
        }

        public ActionResult SysErrorLogClear()
        {
            // ClearErrorLog empties the log in one call, and its result drives the CLEAR_SUCCESS
            // response.
            var Result = BF.SysErrorLogBLL.ClearErrorLog();
            return ShowResult(Result, MessageConstants.CLEAR_SUCCESS);
        }
        #endregion

        #region 新闻公告

        [PageLogFilter]
        public ActionResult SysNewsList(long? Page)
        {
            return View("SysNews/SysNewsList", Pager.GetPager("SysNews", string.Empty, string.Empty, Page, "/Sys/SysNewsList?Page={0}"));
        }

        public ActionResult SysNewsAdd()
        {
            return View("SysNews/SysNewsAdd");
        }

        [ValidatorEntityFilter(EntityName = "SysNew")]
        [ValidateInput(false)]
        public ActionResult SysNewsAddAction(string Description)
        {
            // ValidateInput(false) lets the rich-text Description past request validation. It
            // arrives as its own parameter and is set after UpdateModel, so the ToFckString result
            // replaces whatever binding put there.
            SysNew Entity = new SysNew();
            UpdateModel(Entity, Request.Form.AllKeys);
            Entity.Description = Description.ToFckString();
            var result = BF.SysNewsBLL.Add(Entity);
            return ShowResult(result, MessageConstants.ADD_SUCCESS);
        }

        public ActionResult SysNewsEdit(long Id)
        {
            var Result = BF.SysNewsBLL.Get(Id);
            if (!Result.Successful)
                return ShowMessage(Result.Message);
            return View("SysNews/SysNewsEdit", Result.Data);
        }

        public ActionResult SysNewsView(long Id)
        {
            var Result = BF.SysNewsBLL.Get(Id);
            if (!Result.Successful)
                return ShowMessage(Result.Message);
            return View("SysNews/SysNewsView", Result.Data);
        }

        [ValidateInput(false)]
        [ValidatorEntityFilter(EntityName = "SysNew")]
        public ActionResult SysNewsEditAction(long Id, string Description)
        {
            var Result = BF.SysNewsBLL.Get(Id);
            if (!Result.Successful)
                return ShowResult(Result);
            var Entity = Result.Data;
            UpdateModel(Entity, Request.Form.AllKeys);
            // On edit the description is normalised inline: null becomes empty, CR and LF are
            // removed and single quotes turn into double quotes, so a'b, a line break and c are
            // stored as a"bc.
            Entity.Description = (Description ?? "").Replace("\r", "").Replace("\n", "").Replace("'", "\"");

            var SaveResult = BF.SysNewsBLL.Save(Entity);
            return ShowResult(SaveResult, MessageConstants.EDIT_SUCCESS);
        }

        public ActionResult SysNewsDelete(long Id)
        {
            var Result = BF.SysNewsBLL.Delete(Id);
            return ShowResult(Result, MessageConstants.DELETE_SUCCESS);
        }
        #endregion

        #region 内部即时消息

        [PageLogFilter]
        public ActionResult SysMessageList(long? Page)
        {
            // Only messages addressed to CurrentUserId are listed, newest SendTime first; the id
            // is a number, so it enters the filter as digits.
            return View("SysMessage/SysMessageList", Pager.GetPager("v_SysMessage", string.Format("ToUserId={0}", CurrentUserId), "SendTime desc", Page, "/Sys/SysMessageList?Page={0}"));
        }

        public ActionResult SysMessageAdd()
        {
            return View("SysMessage/SysMessageAdd");
        }

        [ValidatorEntityFilter(EntityName = "SysMessage")]
        public ActionResult SysMessageAddAction(string DeptIds, string UserIds, string Title, string Memo)
        {
            DateTime SendTime = DateTime.Now;
            // Both id lists are parsed from comma-separated text, and a message needs at least one
            // department or user.
            long[] DeptIdList = DeptIds.ToLongArray();
            long[] UserIdList = UserIds.ToLongArray();
            if (DeptIdList.Length + UserIdList.Length == 0)
            {
                return ShowMessage("请选择接收者");
            }
            // Departments are expanded to their users and merged with the direct user ids. The
            // result can still be empty when the chosen departments hold no users, which is
            // reported by its own message.
            long[] IdList = UserHelper.GetUserIdsFromDeptIdsAndUserIds(DeptIdList, UserIdList);
            if (IdList.Length == 0)
            {
                return ShowMessage("您选择的部门下没有任何用户");
            }
            // SendMessage gets the resolved ids, CurrentUserId as the sender, and Title and Memo
            // straight from the parameters.
            var Result = BF.SysMessageBLL.SendMessage(IdList, CurrentUserId, Title, Memo);
            return ShowResult(Result, MessageConstants.ADD_SUCCESS);
        }

        public ActionResult SysMessageView(long Id)
        {
            // The detail is fetched with CurrentUserId, so the lookup is tied to the viewer; on
            // failure its message replaces the view.
            var Result = BF.SysMessageBLL.GetMessageDetail(Id, CurrentUserId);
            if (!Result.Successful)
                return ShowMessage(Result.Message);
            return View("SysMessage/SysMessageView", Result.Data);
        }

        public ActionResult SysMessageDelete(long Id)
        {
            // Before deleting, the same detail lookup runs with CurrentUserId; Delete runs only
            // when it succeeds, and Delete itself takes just the id.
            var Detail = BF.SysMessageBLL.GetMessageDetail(Id, CurrentUserId);
            if (!Detail.Successful)
                return ShowMessage(Detail.Message);
            var Result = BF.SysMessageBLL.Delete(Id);
            return ShowResult(Result, MessageConstants.DELETE_SUCCESS);
        }
        #endregion

        #region 部门

        [PageLogFilter]
        public ActionResult SysDepartmentList()
        {
            // This view gets no model; SysDepartmentListAjax below supplies the departments as a
            // separate view.
            return View("SysDepartment/SysDepartmentList");
        }

        public ActionResult SysDepartmentListAjax()
        {
            return View("SysDepartment/SysDepartmentListAjax", BF.SysDepartmentBLL.GetAllDepartment());
        }

        [ClearCacheFilter(CacheName = "SysDepartmentList")]
        public ActionResult SysDepartmentMove(long SourceId, long ParentId, int SortNo)
        {
            // MoveDepartment receives the department to move, its new parent and its sort
            // position; ShowResult gets no success text here.
            var Result = BF.SysDepartmentBLL.MoveDepartment(SourceId, ParentId, SortNo);
            return ShowResult(Result);
        }

        public ActionResult SysDepartmentAdd()
        {
            return View("SysDepartment/SysDepartmentAdd");
        }

        [ValidatorEntityFilter(EntityName = "SysDepartment")]
        [ClearCacheFilter(CacheName = "SysDepartmentList")]
        public ActionResult SysDepartmentAddAction()
        {
            SysDepartment Entity = new SysDepartment();
            // Add binds from Request.QueryString keys, where the other add actions use form keys,
            // so only fields present in the query string are copied onto the new department.
            UpdateModel(Entity, Request.QueryString.AllKeys);
            var result = BF.SysDepartmentBLL.Add(Entity);
            return ShowResult(result, MessageConstants.ADD_SUCCESS);
        }

        public ActionResult SysDepartmentEdit(long Id)
        {
            var Result = BF.SysDepartmentBLL.Get(Id);
            if (!Result.Successful)
                return ShowMessage(Result.Message);
            return View("SysDepartment/SysDepartmentEdit", Result.Data);
        }

        public ActionResult SysDepartmentView(long Id)
        {
            var Result = BF.SysDepartmentBLL.Get(Id);
            if (!Result.Successful)
                return ShowMessage(Result.Message);
            return View("SysDepartment/SysDepartmentView", Result.Data);
        }

        [ValidatorEntityFilter(EntityName = "SysDepartment")]
        [ClearCacheFilter(CacheName = "SysDepartmentList")]
        public ActionResult SysDepartmentEditAction(long Id)
        {
            var Result = BF.SysDepartmentBLL.Get(Id);
            if (!Result.Successful)
                return ShowResult(Result);
            var Entity = Result.Data;
            // Edit binds from form keys, so add and edit read the department fields from different
            // parts of the request.
            UpdateModel(Entity, Request.Form.AllKeys);

            var SaveResult = BF.SysDepartmentBLL.Save(Entity);
            return ShowResult(SaveResult, MessageConstants.EDIT_SUCCESS);
        }

        [ClearCacheFilter(CacheName = "SysDepartmentList")]
        public ActionResult SysDepartmentDelete(long Id)
        {
            var Result = BF.SysDepartmentBLL.Delete(Id);
            return ShowResult(Result, MessageConstants.DELETE_SUCCESS);
        }
        #endregion

        #region 内部邮件

        [PageLogFilter]
        public ActionResult SysMailList(long? Page, string DealStatus)
        {
            // The inbox shows mail addressed to the current user that is still visible, newest
            // SentTime first.
            string where = string.Format("ToUserId={0} and visible=1", UserHelper.GetCurrentUserId());
            string url = "/Sys/SysMailList?Page={0}";
            // Any non-empty DealStatus adds DealStatus=0 to both the filter and the URL, whatever
            // its text, so page links keep the same filter.
            if (!string.IsNullOrEmpty(DealStatus))
            {
                where += " and DealStatus=0";
                url += "&DealStatus=0";
            }
            return View("SysMail/SysMailList", Pager.GetPager("v_SysUserMail", where, "SentTime desc", Page, url));
        }

        [PageLogFilter]
        public ActionResult SysMailDraft(long? Page)
        {
            // Drafts are the user's own rows with IsSent=0, ordered by SaveTime; the sent list
            // below uses IsSent=1 and SentTime.
            return View("SysMail/SysMailDraft", Pager.GetPager("SysMail", string.Format("UserId={0} and IsSent=0", UserHelper.GetCurrentUserId()), "SaveTime desc", Page, "/Sys/SysMailDraft?Page={0}"));
        }

        [PageLogFilter]
        public ActionResult SysMailSent(long? Page)
        {
            return View("SysMail/SysMailSent", Pager.GetPager("SysMail", string.Format("UserId={0} and IsSent=1", UserHelper.GetCurrentUserId()), "SentTime desc", Page, "/Sys/SysMailSent?Page={0}"));
        }

        public ActionResult SysMailSentView(long Id)
        {
            // When UserHelper.HasPermission accepts the checked permission code, 0 is passed
            // instead of CurrentUserId; otherwise the lookup uses the caller's id.
            var Result = BF.SysMailBLL.GetSentMailDetail(Id, UserHelper.HasPermission("900640") ? 0 : CurrentUserId);
            if (!Result.Successful)
                return ShowMessage(Result.Message);
            return View("SysMail/SysMailSentView", Result.Data);
        }

        /// <summary>
        /// 管理员的全部发件箱
        /// </summary>
        /// <returns></returns>
        [PageLogFilter]
        public ActionResult SysMailSentAll()
        {
            // The filter string has no placeholder, so it selects sent mail of every sender; this
            // GetPager call passes no page or URL.
            return View("SysMail/SysMailSentAll", Pager.GetPager("SysMail", string.Format("IsSent=1", UserHelper.GetCurrentUserId()), "SentTime desc"));
        }

        /// <summary>
        /// 管理员查看已发邮件
        /// </summary>
        /// <param name="Id"></param>
        /// <returns></returns>
        [PageLogFilter]
        public ActionResult SysMailSentViewAll(long Id)
        {
            // This view always passes 0 as the user argument, the value the permission branch in
            // SysMailSentView uses.
            var Result = BF.SysMailBLL.GetSentMailDetail(Id, 0);
            if (!Result.Successful)
                return ShowMessage(Result.Message);
            return View("SysMail/SysMailSentView", Result.Data);
        }

        public ActionResult SysMailAdd()
        {
            return View("SysMail/SysMailAdd");
        }

        [ValidatorEntityFilter(EntityName = "SysMail")]
        [ValidateInput(false)]
        public ActionResult SysMailAddAction(string send, string DeptIds, string UserIds)
        {
            // One timestamp is taken up front; it becomes SaveTime or SentTime and is also handed
            // to the upload.
            DateTime now = DateTime.Now;
            long[] DeptIdList = DeptIds.ToLongArray();
            long[] UserIdList = UserIds.ToLongArray();

            // At least one recipient id is required even when the mail is only saved as a draft.
            if (DeptIdList.Length + UserIdList.Length == 0)
            {
                return ShowMessage("请选择收件人");
            }
            // User ids are resolved before binding; an empty result only matters when the mail is
            // sent.
            long[] IdList = UserHelper.GetUserIdsFromDeptIdsAndUserIds(DeptIdList, UserIdList);

            SysMail entity = new SysMail();
            UpdateModel(entity, Request.Form.AllKeys);
            // UserId, FinishStatus and Visible are set after UpdateModel, so posted values for
            // them are overwritten: the sender is the current user, and a new mail starts as
            // unexecuted and visible.
            entity.UserId = CurrentUserId;
            entity.FinishStatus = (byte)MailFinishStatus.未执行;
            entity.Visible = true;
            // IsSent comes from the form and picks the path. False keeps a draft stamped with
            // SaveTime; otherwise the mail is stamped with SentTime once recipients are confirmed.
            if (entity.IsSent == false)
            {
                entity.SaveTime = now;
            }
            else
            {
                if (IdList.Length == 0)
                {
                    return ShowMessage("您选择的部门下没有任何用户");
                }
                entity.SentTime = now;
            }
            // Attachments in Request.Files are uploaded before the mail row is added; the upload
            // gets the timestamp, the sender and the entity, and the files it leaves in
            // SysMailFiles are what the cleanup below removes.
            var uploadResult = BF.SysMailBLL.UploadAndSaveFile(now, CurrentUserId, entity, Request.Files);

            if (!uploadResult.Successful)
            {
                return ShowMessage(uploadResult.Message);

            }
            // For a sent mail, delivery to the resolved users happens before the mail is added; a
            // failed send returns here, so Add is not reached.
            if (entity.IsSent == true)
            {
                //发送
                var sendResult = BF.SysMailBLL.SendMailToUser(UserHelper.GetUserIdsFromDeptIdsAndUserIds(DeptIdList, UserIdList), entity);
                if (!sendResult.Successful)
                {
                    return ShowMessage(sendResult.Message);
                }
            }
            // Add runs for drafts and sent mail alike.
            var saveResult = BF.SysMailBLL.Add(entity);
            if (!saveResult.Successful)
            {
                // When Add fails, each attachment in SysMailFiles is deleted from disk, so a
                // failed save leaves no uploaded files behind; the failed result still goes to
                // ShowResult below.
                foreach (var file in entity.SysMailFiles)
                {
                    BF.SysMailBLL.DeleteMailFileFromDisk(file);
                }
            }
            // The success redirect differs: sent mail leads to the inbox list, drafts to the draft
            // list.
            if (entity.IsSent == true)
                return ShowResult(saveResult, "发送公文成功", "/Sys/SysMailList");
            else
                return ShowResult(saveResult, "成功保存到草稿箱", "/Sys/SysMailDraft");
        }

        /// <summary>
        /// 收件箱处理邮件
        /// </summary>
        /// <param name="Id"></param>
        /// <param name="DealStatus"></param>
        /// <param name="Remark"></param>
        /// <returns></returns>
        [ValidatorEntityFilter(EntityName = "SysMailUser")]
        [ValidateInput(false)]
        public ActionResult SysMailUserEditAction(long Id, byte DealStatus, string Remark)
        {
            // FinishUserMail gets the mail-user id, the current user, the chosen DealStatus, the
            // remark and any uploaded files in one call; the user then returns to the inbox
            // filtered to DealStatus=0.
            var Result = BF.SysMailBLL.FinishUserMail(Id, CurrentUserId, DealStatus, Remark, Request.Files);
            return ShowResult(Result, "邮件处理成功", "/Sys/SysMailList?DealStatus=0");
        }

        public ActionResult SysMailEdit(long Id)
        {
            // GetDraft takes CurrentUserId as well as the id, so the edit form opens only through
            // that lookup.
            var Result = BF.SysMailBLL.GetDraft(Id, CurrentUserId);
            if (!Result.Successful)
                return ShowMessage(Result.Message);
            return View("SysMail/SysMailEdit", Result.Data);
        }

        [ValidateInput(false)]
        [ValidatorEntityFilter(EntityName = "SysMail")]
        public ActionResult SysMailEditAction(long Id, string DeptIds, string UserIds)
        {
            DateTime now = DateTime.Now;
            long[] DeptIdList = DeptIds.ToLongArray();
            long[] UserIdList = UserIds.ToLongArray();
            // As in the add action, recipients are required before anything else.
            if (DeptIdList.Length + UserIdList.Length == 0)
            {
                return ShowMessage("请选择收件人");
            }
            long[] IdList = UserHelper.GetUserIdsFromDeptIdsAndUserIds(DeptIdList, UserIdList);

            //判断草稿是否存在            
            var findResult = BF.SysMailBLL.GetDraft(Id, CurrentUserId);
            // The draft must still be found for the current user before the form overwrites its
            // fields.
            if (!findResult.Successful)
                return ShowResult(findResult);
            var entity = findResult.Data;
            UpdateModel(entity, Request.Form.AllKeys);
            // The same IsSent switch as on add picks the timestamp. Here SentTime is set before
            // the recipient check, and an empty recipient list returns without calling SaveDraft.
            if (entity.IsSent == false)
            {
                entity.SaveTime = now;
            }
            else
            {
                entity.SentTime = now;
                if (IdList.Length == 0)
                {
                    return ShowMessage("您选择的部门下没有任何用户");
                }
            }
            // SaveDraft receives the bound entity, the timestamp, the sender, the resolved
            // recipients and the new files, so this action writes everything for the edit through
            // that one call.
            var result = BF.SysMailBLL.SaveDraft(entity, now, CurrentUserId, IdList, Request.Files);
            if (!result.Successful)
            {
                return ShowMessage(result.Message);
            }
            else
            {

                // The redirects match the add action: inbox after sending, draft list after
                // saving.
                if (entity.IsSent == true)
                    return ShowResult(result, "发送公文成功", "/Sys/SysMailList");
                else
                    return ShowResult(result, "成功保存到草稿箱", "/Sys/SysMailDraft");
            }
        }

        public ActionResult SysMailView(long Id)
        {
            // GetUserMail with CurrentUserId returns the received mail for the viewer; on failure
            // its message is shown.
            var Result = BF.SysMailBLL.GetUserMail(Id, CurrentUserId);
            if (!Result.Successful)
                return ShowMessage(Result.Message);
            return View("SysMail/SysMailView", Result.Data);
        }

        public ActionResult SysMailFileDelete(long Id)
        {
            var Result = BF.SysMailFileBLL.Delete(Id);
            return ShowResult(Result, MessageConstants.DELETE_SUCCESS);
        }

        public ActionResult SysMailDelete(long Id)
        {
            // Deletion uses the same permission switch: holders of the checked permission pass 0
            // in place of the user id, everyone else passes CurrentUserId.
            var Result = BF.SysMailBLL.Delete(Id, UserHelper.HasPermission("900640") ? 0 : CurrentUserId);
            return ShowResult(Result, MessageConstants.DELETE_SUCCESS);
        }
        public ActionResult SysMailUserView(long Id)
        {
            // The reply view follows the same permission switch.
            var Result = BF.SysMailBLL.GetUserMailReply(Id, UserHelper.HasPermission("900640") ? 0 : CurrentUserId);
            if (!Result.Successful)
                return ShowMessage(Result.Message);
            return View("SysMail/SysMailUserView", Result.Data);
        }
        #endregion

        #region 邮件附件

        public ActionResult SysMailFileView(long Id)
        {
            // Attachments are fetched with CurrentUserId; a failed lookup stops the download.
            var Result = BF.SysMailFileBLL.Get(Id, CurrentUserId);
            if (!Result.Successful)
                return ShowMessage(Result.Message);
            // A null ContentType falls back to the generic "application".
            var ContentType = Result.Data.ContentType ?? "application";
            var filePath = new FilePathResult(Result.Data.RealFilePath, ContentType);
            // The file name is encoded with Server.UrlEncode before it becomes the download name,
            // so non-ASCII characters are sent percent-encoded and spaces as plus signs.
            filePath.FileDownloadName = Server.UrlEncode(Result.Data.FileName);
            return filePath;
        }

        [PageLogFilter]
        public ActionResult SysMailFileList(long? Page)
        {
            return View("SysMailFile/SysMailFileList", Pager.GetPager("SysMailFile", string.Empty, string.Empty, Page, "/Sys/SysMailFileList?Page={0}"));
        }

        public ActionResult SysMailFileAdd()
        {
            return View("SysMailFile/SysMailFileAdd");
        }

        [ValidatorEntityFilter(EntityName = "SysMailFile")]
        public ActionResult SysMailFileAddAction()
        {
            SysMailFile Entity = new SysMailFile();
            // Attachment records added here are bound from the form only; no upload takes place.
            UpdateModel(Entity, Request.Form.AllKeys);
            var result = BF.SysMailFileBLL.Add(Entity);
            return ShowResult(result, MessageConstants.ADD_SUCCESS);
        }

        public ActionResult SysMailFileEdit(long Id)
        {
            var Result = BF.SysMailFileBLL.Get(Id);
            if (!Result.Successful)
                return ShowMessage(Result.Message);
            return View("SysMailFile/SysMailFileEdit", Result.Data);
        }

        [ValidatorEntityFilter(EntityName = "SysMailFile")]
        public ActionResult SysMailFileEditAction(long Id)
        {
            var Result = BF.SysMailFileBLL.Get(Id);
            if (!Result.Successful)
                return ShowResult(Result);
            var Entity = Result.Data;
            UpdateModel(Entity, Request.Form.AllKeys);
            var SaveResult = BF.SysMailFileBLL.Save(Entity);
            return ShowResult(SaveResult, MessageConstants.EDIT_SUCCESS);
        }
        #endregion

        #region 收件人

        [PageLogFilter]
        public ActionResult SysMailUserList(long? Page)
        {
            // Mail recipient rows are listed with no filter.
            return View("SysMailUser/SysMailUserList", Pager.GetPager("SysMailUser", string.Empty, string.Empty, Page, "/Sys/SysMailUserList?Page={0}"));
        }

        public ActionResult SysMailUserAdd()
        {
            return View("SysMailUser/SysMailUserAdd");
        }

        [ValidatorEntityFilter(EntityName = "SysMailUser")]
        public ActionResult SysMailUserAddAction()
        {
            SysMailUser Entity = new SysMailUser();
            UpdateModel(Entity, Request.Form.AllKeys);
            var result = BF.SysMailUserBLL.Add(Entity);
            return ShowResult(result, MessageConstants.ADD_SUCCESS);
        }

        public ActionResult SysMailUserEdit(long Id)
        {
            var Result = BF.SysMailUserBLL.Get(Id);
            if (!Result.Successful)
                return ShowMessage(Result.Message);
            return View("SysMailUser/SysMailUserEdit", Result.Data);
        }

        public ActionResult SysMailUserDelete(long Id)
        {
            var Result = BF.SysMailUserBLL.Delete(Id);
            return ShowResult(Result, MessageConstants.DELETE_SUCCESS);
        }
        #endregion

        #region 系统设置

        [PageLogFilter]
        public ActionResult SysSetting()
        {
            // All settings are loaded together into one edit page, without paging.
            var list = BF.SysSettingBLL.GetAll().ToList();
            return View("SysSetting/SysSettingEdit", list);
        }

        [ClearCacheFilter(CacheName = "SysSetting")]
        public ActionResult SysSettingUpdate()
        {
            try
            {
                // Each field arrives as one comma-separated string, and the arrays are matched by
                // position: Id[i] pairs with title[i], key[i] and value[i], so no field may
                // contain a comma for the pairing to hold.
                var IdList = Request.GetString("Id").Split(',');
                var TitleList = Request.GetString("title").Split(',');
                var KeyList = Request.GetString("key").Split(',');
                var ValueList = Request.GetString("value").Split(',');
                // The settings are edited through the shared BLLFactory context instead of the
                // SysSettingBLL object.
                var dbcontext = CYDAREL.OA.BLL.BLLFactory.BF.Context;
                // All settings are loaded once and matched in memory; ids with no stored row are
                // skipped.
                var list = dbcontext.SysSettings.ToList();
                // If the title, key or value array is shorter than the Id array, indexing throws;
                // the catch turns that into the error message, and SaveChanges is not reached, so
                // none of the edits are saved.
                for (int i = 0; i < IdList.Length; i++)
                {
                    long id = IdList[i].ToLong();
                    var title = TitleList[i];
                    var key = KeyList[i];
                    var value = ValueList[i];
                    var dbitem = list.FirstOrDefault(o => o.Id == id);
                    if (dbitem != null)
                    {
                        dbitem.Key = key;
                        dbitem.Title = title;
                        dbitem.Value = value;
                    }
                }
                // A single SaveChanges writes every changed row together.
                dbcontext.SaveChanges();
            }
            catch
            {
                // Any exception, whether from splitting, indexing or saving, ends in this same
                // message.
                return ShowMessage("保存出错，请检查输入。");
            }
            return RedirectUrl(MessageConstants.EDIT_SUCCESS, "/Sys/SysSetting");
        }

        [ClearCacheFilter(CacheName = "SysSetting")]
        [ValidatorEntityFilter(EntityName = "SysSetting")]
        public ActionResult SysSettingAddAction()
        {
            // Settings added here clear the SysSetting cache like the bulk update does.
            SysSetting Entity = new SysSetting();
            UpdateModel(Entity, Request.Form.AllKeys);
            var result = BF.SysSettingBLL.Add(Entity);
            return ShowResult(result, MessageConstants.ADD_SUCCESS);
        }

        [ClearCacheFilter(CacheName = "SysSetting")]
        public ActionResult SysSettingDelete(long id)
        {
            BF.SysSettingBLL.Delete(id);
            return RedirectUrl(MessageConstants.DELETE_SUCCESS, "/Sys/SysSetting");
        }
        #endregion

        #region 清理全部缓存

        public ActionResult ClearAllCache()
        {
            // CacheHelper clears every cache; no data is read or changed.
            CacheHelper.ClearAllCache();
            return ShowMessage("清理所有缓存成功");
        }
        #endregion

        #region 备份还原

        private string DatabasePath
        {
            // Maps the site-relative /Backup folder to its physical path; every backup action
            // builds its file paths from it.
            get { return Server.MapPath("/Backup"); }
        }

        /// <summary>
        /// 备份文件清单
        /// </summary>
        /// <returns></returns>
        public ActionResult Database()
        {
            // Only *.bak files are listed, reduced to bare file names so the view receives no
            // physical paths.
            var files = Directory.GetFiles(DatabasePath, "*.bak");
            for (int i = 0; i < files.Length; i++)
            {
                files[i] = Path.GetFileName(files[i]);
            }
            // Names are sorted in descending order, so b.bak comes before a.bak.
            files = files.OrderByDescending(o => o).ToArray();
            return View("database/database", files);
        }

        /// <summary>
        /// 备份数据库
        /// </summary>
        /// <returns></returns>
        public ActionResult DatabaseBackupNew()
        {
            // BackupDatabase reports success as a bool; false shows a retry message.
            var result = DBHelper.BackupDatabase(DatabasePath);
            if (!result) return ShowMessage("备份出错，请重试");
            return RedirectUrl("备份成功", "/sys/database");
        }

        /// <summary>
        /// 删除备份文件
        /// </summary>
        /// <returns></returns>
        public ActionResult DatabaseDeleteDBFile(string id)
        {
            // Path.GetFileName keeps only the last segment of id, so the file is looked up
            // directly in DatabasePath; for ..\x.bak only x.bak is joined.
            FileHelper.DeleteFile(Path.Combine(DatabasePath, Path.GetFileName(id)));
            return RedirectUrl("删除备份成功", "/sys/database");
        }

        /// <summary>
        /// 下载备份
        /// </summary>
        /// <returns></returns>
        public ActionResult DatabaseDownloadDBFile(string id)
        {
            // Downloads strip the name the same way; the content type is the generic
            // "application".
            return base.File(Path.Combine(DatabasePath, Path.GetFileName(id)), "application");
        }

        /// <summary>
        /// 恢复备份
        /// </summary>
        /// <returns></returns>
        public ActionResult DatabaseRestoreDBFile(string id)
        {
            // Restore uses the stripped name too; after a successful restore every cache is
            // cleared, since cached data was read from the database before it was replaced.
            var result = DBHelper.RestoreDatabase(Path.Combine(DatabasePath, Path.GetFileName(id)));
            if (!result) return ShowMessage("还原出错，请重试");
            CacheHelper.ClearAllCache();
            return RedirectUrl("还原成功", "/sys/database");
        }
        #endregion

        #region 版本和升级

        public ActionResult Version()
        {
            // version.txt holds the current version text, which is read whole and handed to the
            // view through ViewBag.
            var filepath = Server.MapPath("/update/version.txt");
            var version = System.IO.File.ReadAllText(filepath);
            ViewBag.Version = version;
            return View("Version/Version");
        }

        [HttpPost]
        public ActionResult Version(string id)
        {
            var filepath = Server.MapPath("/update/version.txt");
            var version = System.IO.File.ReadAllText(filepath);
            // The stored version is parsed in yyyyMMddHHmmss form; because of .Value, a
            // version.txt that does not parse throws before any upload is handled.
            var time = version.ToDateTime("yyyyMMddHHmmss").Value;

            // Any sql.txt left from earlier is deleted first, so the script check further down
            // only finds one extracted from this package.
            FileHelper.DeleteFile(Server.MapPath("/update/sql.txt"));
            // Request.Files[0] is read directly, so the request must contain a file part; an empty
            // one is reported.
            if (Request.Files[0].ContentLength == 0)
            {
                return ShowMessage("请选择更新包");
            }
            else if (!FileHelper.ValidateFile("File", "zip"))
            {
                return ShowMessage("更新包类型不对");
            }
            //取出新版时间
            var fileName = Path.GetFileNameWithoutExtension(Request.Files[0].FileName);
            // The package name without its extension must itself be a fourteen-digit
            // yyyyMMddHHmmss stamp; a name that does not parse is rejected.
            var fileTime = fileName.ToDateTime("yyyyMMddHHmmss");
            if (fileTime == null)
                return ShowMessage("更新包有问题");
            // A package is accepted only when its stamp is strictly newer than the installed
            // version; an equal or older stamp is reported as already applied.
            if (fileTime <= time)
                return ShowMessage("已经更新过该更新包");
            //存储更新包
            var SaveToFile = string.Format("/update/history/{0}.zip", fileName);
            // The package is stored under /update/history by its stamp name and then extracted
            // into the site root, so its files overwrite site files with the same path.
            FileHelper.FileUpLoad2("File", SaveToFile);
            var SaveToFilePath = Server.MapPath(SaveToFile);
            var unzipResult = FileHelper.UnZipFile(SaveToFilePath, Server.MapPath("/"));
            if (!unzipResult.Successful)
            {
                return ShowMessage(unzipResult.Message);
            }
            //执行升级sql   
            var sqlpath = Server.MapPath("/update/sql.txt");
            // If extraction produced /update/sql.txt, its whole text runs through ExecuteSqlTran;
            // an exception returns its message before version.txt is rewritten.
            if (System.IO.File.Exists(sqlpath))
            {
                try
                {
                    DBHelper.ExecuteSqlTran(System.IO.File.ReadAllText(sqlpath));
                }
                catch (Exception ex)
                {
                    return ShowMessage("升级sql执行出错：" + ex.Message);
                }
            }
            //覆盖文件并更新版本号
            System.IO.File.WriteAllText(filepath, string.Format("{0:yyyyMMddHHmmss}", fileTime));
            // By this point version.txt holds the package stamp, so the next upload must carry a
            // newer one.
            return RedirectUrl("版本更新成功", "/sys/version");
        }

        public ActionResult BackupConfig()
        {
            // Sends the site's web.config as a download named web.config.
            return File(Server.MapPath("/web.config"), "application", "web.config");
        }
        #endregion

        #region "审批组管理"
        [PageLogFilter]
        public ActionResult FlowGroupList()
        {
            // This GetPager call passes only the table name.
            return View("FlowGroup/FlowGroupList", Pager.GetPager("FlowGroup"));
        }

        public ActionResult FlowGroupView(long? Id)
        {
            // A missing or zero Id is rejected before any query, because 0 stands for a new record
            // in the Save action.
            if (Id == null || Id == 0)
            {
                return ShowErrorMessage();
            }

            // DB.GetDB supplies the context, and the record is read directly instead of through a
            // BLL object.
            var db = DB.GetDB();
            var data = db.FlowGroups.FirstOrDefault(o => o.Id == Id);
            if (data == null)
                return ShowErrorMessage();


            return View("FlowGroup/FlowGroupView", data);
        }

        public ActionResult FlowGroupAdd()
        {
            // Add renders the same form as Edit, with a blank entity; Save treats Id 0 as a new
            // record.
            var Entity = new Models.FlowGroup();
            return View("FlowGroup/FlowGroup", Entity);
        }

        public ActionResult FlowGroupEdit(long? Id)
        {
            if (Id == null || Id == 0)
            {
                return ShowErrorMessage();
            }
            var db = DB.GetDB();
            var data = db.FlowGroups.FirstOrDefault(o => o.Id == Id);
            if (data == null)
                return ShowErrorMessage();

            return View("FlowGroup/FlowGroup", data);
        }

        public ActionResult FlowGroupSave(long? Id)
        {

            // Id must be posted: 0 means insert, and any other value means update.
            if (!Id.HasValue)
            {
                return ShowErrorMessage();
            }
            var db = DB.GetDB();
            var data = new Models.FlowGroup();
            // A new entity is attached to the context before binding, so the single SaveChanges
            // below inserts it; for an existing Id the loaded row replaces the blank one.
            if (Id == 0)
                db.AddToFlowGroups(data);
            else
            {
                data = db.FlowGroups.FirstOrDefault(o => o.Id == Id);
                if (data == null) return ShowErrorMessage();
            }

            // TryUpdateModel copies the matching request values onto the entity, whether new or
            // loaded.
            TryUpdateModel(data);


            db.SaveChanges();
            // The flow group cache is cleared after the write.
            CacheHelper.ClearFlowGroupListCache();
            return RedirectBack("保存成功");
        }

        public ActionResult FlowGroupDelete(long? Id)
        {

            if (!Id.HasValue)
            {
                return ShowErrorMessage();
            }
            var db = DB.GetDB();
            var data = db.FlowGroups.FirstOrDefault(o => o.Id == Id);
            if (data == null)
            {
                return ShowErrorMessage();
            }
            // DeleteObject only marks the row; SaveChanges performs the delete, and the group
            // cache is cleared afterwards.
            db.DeleteObject(data);
            db.SaveChanges();
            CacheHelper.ClearFlowGroupListCache();
            return RedirectBack("删除成功");
        }
        #endregion

        #region 审批环节
        [PageLogFilter]
        public ActionResult FlowNodeDefineList(long? GroupId, string name)
        {
            // A name filter is always present: null becomes empty, giving name like '%%', and
            // single quotes are doubled. A non-zero GroupId narrows it further, and rows sort by
            // group, then sortNo.
            string where = string.Format(" name like '%{0}%'", (name ?? "").Replace("'", "''"));
            if (GroupId != null && GroupId != 0)
                where += string.Format(" and groupid={0}", GroupId);
            return View("FlowNodeDefine/FlowNodeDefineList", Pager.GetPager("FlowNodeDefine", where, "groupid,sortNo"));
        }

        public ActionResult FlowNodeDefineView(long? Id)
        {
            if (Id == null || Id == 0)
            {
                return ShowErrorMessage();
            }

            var db = DB.GetDB();
            // FlowNodeDefineUsers is included so the view gets the node and its users from one
            // query.
            var data = db.FlowNodeDefines.Include("FlowNodeDefineUsers").FirstOrDefault(o => o.Id == Id);
            if (data == null)
                return ShowErrorMessage();

            return View("FlowNodeDefine/FlowNodeDefineView", data);
        }

        public ActionResult FlowNodeDefineAdd()
        {
            var Entity = new Models.FlowNodeDefine();
            return View("FlowNodeDefine/FlowNodeDefine", Entity);
        }

        public ActionResult FlowNodeDefineEdit(long? Id)
        {
            if (Id == null || Id == 0)
            {
                return ShowErrorMessage();
            }
            var db = DB.GetDB();
            var data = db.FlowNodeDefines.Include("FlowNodeDefineUsers").FirstOrDefault(o => o.Id == Id);
            if (data == null)
                return ShowErrorMessage();

            return View("FlowNodeDefine/FlowNodeDefine", data);
        }

        public ActionResult FlowNodeDefineSave(long? Id)
        {

            if (!Id.HasValue)
            {
                return ShowErrorMessage();
            }
            var db = DB.GetDB();
            var data = new Models.FlowNodeDefine();
            if (Id == 0)
                db.AddToFlowNodeDefines(data);
            else
            {
                // The existing node is loaded with its user links so they can be replaced below.
                data = db.FlowNodeDefines.Include("FlowNodeDefineUsers").FirstOrDefault(o => o.Id == Id);
                if (data == null) return ShowErrorMessage();
            }

            TryUpdateModel(data);
            // The user links are copied with ToList before deleting, because DeleteObject also
            // removes each object from the navigation collection, and enumerating that collection
            // directly would fail.
            var userlist = data.FlowNodeDefineUsers.ToList();
            foreach (var item in userlist)
            {
                db.DeleteObject(item);
            }
            // The posted SelectUserId list replaces the old links entirely. Ids that
            // UserHelper.GetUserById does not find are skipped, so for "3,999" with no user 999,
            // only user 3 is linked.
            var userids = Request.GetString("SelectUserId").Split(',');
            foreach (var item in userids)
            {
                var userid = item.ToLong();
                var user = UserHelper.GetUserById(userid);
                if (user != null)
                    data.FlowNodeDefineUsers.Add(new Models.FlowNodeDefineUser() { UserId = userid });
            }

            // Department links follow the same replace-all rule and are copied before deletion.
            var deplist = data.FlowNodeDefineDepartments.ToList();
            foreach (var item in deplist)
            {
                db.DeleteObject(item);
            }
            var deptids = Request.GetString("SelectDeptId").Split(',');
            foreach (var item in deptids)
            {
                var deptId = item.ToLong();
                // Each posted department id is checked against DepartmentHelper.All, and ids not
                // found there are dropped.
                var dept = DepartmentHelper.All.FirstOrDefault(o => o.Id == deptId);
                if (dept != null)
                    data.FlowNodeDefineDepartments.Add(new Models.FlowNodeDefineDepartment() { DepartmentId = deptId });
            }

            // The removal of old links and the insertion of new ones are written in one
            // SaveChanges, then the node cache is cleared.
            db.SaveChanges();
            CacheHelper.ClearFlowNodeDefineListCache();
            return RedirectBack("保存成功");
        }

        public ActionResult FlowNodeDefineDelete(long? Id)
        {

            if (!Id.HasValue)
            {
                return ShowErrorMessage();
            }
            var db = DB.GetDB();
            var data = db.FlowNodeDefines.FirstOrDefault(o => o.Id == Id);
            if (data == null)
            {
                return ShowErrorMessage();
            }
            db.DeleteObject(data);
            db.SaveChanges();
            CacheHelper.ClearFlowNodeDefineListCache();
            return RedirectBack("删除成功");
        }
        #endregion

        #region 审批流程
        [PageLogFilter]
        public ActionResult FlowDefineList()
        {
            // Flows are listed from the FlowDefine table with no filter.
            return View("FlowDefine/FlowDefineList", Pager.GetPager("FlowDefine"));
        }

        public ActionResult FlowDefineView(long? Id)
        {
            if (Id == null || Id == 0)
            {
                return ShowErrorMessage();
            }

            var db = DB.GetDB();
            var data = db.FlowDefines.FirstOrDefault(o => o.Id == Id);
            if (data == null)
                return ShowErrorMessage();


            return View("FlowDefine/FlowDefineView", data);
        }

        public ActionResult FlowDefineAdd()
        {
            var Entity = new Models.FlowDefine();
            return View("FlowDefine/FlowDefine", Entity);
        }

        public ActionResult FlowDefineEdit(long? Id)
        {
            if (Id == null || Id == 0)
            {
                return ShowErrorMessage();
            }
            var db = DB.GetDB();
            var data = db.FlowDefines.FirstOrDefault(o => o.Id == Id);
            if (data == null)
                return ShowErrorMessage();

            return View("FlowDefine/FlowDefine", data);
        }

        public ActionResult FlowDefineSave(long? Id)
        {

            if (!Id.HasValue)
            {
                return ShowErrorMessage();
            }
            var db = DB.GetDB();
            var data = new Models.FlowDefine();
            if (Id == 0)
                db.AddToFlowDefines(data);
            else
            {
                data = db.FlowDefines.FirstOrDefault(o => o.Id == Id);
                if (data == null) return ShowErrorMessage();
            }

            // Same save pattern as approval groups; the flow define cache is cleared afterwards.
            TryUpdateModel(data);


            db.SaveChanges();
            CacheHelper.ClearFlowDefineListCache();
            return RedirectBack("保存成功");
        }

        public ActionResult FlowDefineDelete(long? Id)
        {

            if (!Id.HasValue)
            {
                return ShowErrorMessage();
            }
            var db = DB.GetDB();
            var data = db.FlowDefines.FirstOrDefault(o => o.Id == Id);
            if (data == null)
            {
                return ShowErrorMessage();
            }
            // Deleting a flow clears the same flow define cache.
            db.DeleteObject(data);
            db.SaveChanges();
            CacheHelper.ClearFlowDefineListCache();
            return RedirectBack("删除成功");
        }
        #endregion

        #region 下一级审批环节
        [PageLogFilter]
        public ActionResult FlowNextNodeDefineList(long? id)
        {
            //主表
            var db = DB.GetDB();
            // The flow is loaded with its next-node rows included, and the view receives the flow
            // itself as the model.
            var flow = db.FlowDefines.Include("FlowNextNodeDefines").FirstOrDefault(o => o.Id == id);
            if (flow == null)
                return ShowErrorMessage();
            return View("FlowNextNodeDefine/FlowNextNodeDefineList", flow);
        }

        public ActionResult FlowNextNodeDefineView(long? Id)
        {
            if (Id == null || Id == 0)
            {
                return ShowErrorMessage();
            }

            var db = DB.GetDB();
            var data = db.FlowNextNodeDefines.FirstOrDefault(o => o.Id == Id);
            if (data == null)
                return ShowErrorMessage();


            return View("FlowNextNodeDefine/FlowNextNodeDefineView", data);
        }

        public ActionResult FlowNextNodeDefineAdd(long? Id)
        {
            var db = DB.GetDB();
            // The parent flow must exist. The new next-node is only linked to it in memory and is
            // not added to the context, so nothing is written until Save.
            var flow = db.FlowDefines.FirstOrDefault(o => o.Id == Id);
            if (flow == null) return ShowErrorMessage();
            var childNode = new Models.FlowNextNodeDefine()
            {
                FlowDefine = flow
            };
            return View("FlowNextNodeDefine/FlowNextNodeDefine", childNode);
        }

        public ActionResult FlowNextNodeDefineEdit(long? Id)
        {
            if (Id == null || Id == 0)
            {
                return ShowErrorMessage();
            }
            var db = DB.GetDB();
            // FlowDefine is included so the edit form has the parent flow at hand.
            var data = db.FlowNextNodeDefines.Include("FlowDefine").FirstOrDefault(o => o.Id == Id);
            if (data == null)
                return ShowErrorMessage();

            return View("FlowNextNodeDefine/FlowNextNodeDefine", data);
        }

        public ActionResult FlowNextNodeDefineSave(long? Id)
        {

            if (!Id.HasValue)
            {
                return ShowErrorMessage();
            }
            var db = DB.GetDB();
            var data = new Models.FlowNextNodeDefine();
            if (Id == 0)
                db.AddToFlowNextNodeDefines(data);
            else
            {
                data = db.FlowNextNodeDefines.FirstOrDefault(o => o.Id == Id);
                if (data == null) return ShowErrorMessage();
            }

            TryUpdateModel(data);


            db.SaveChanges();
            // Next-node changes clear the flow define cache, the same one flows use.
            CacheHelper.ClearFlowDefineListCache();
            return RedirectBack("保存成功");
        }

        public ActionResult FlowNextNodeDefineDelete(long? Id)
        {

            if (!Id.HasValue)
            {
                return ShowErrorMessage();
            }
            var db = DB.GetDB();
            var data = db.FlowNextNodeDefines.FirstOrDefault(o => o.Id == Id);
            if (data == null)
            {
                return ShowErrorMessage();
            }
            db.DeleteObject(data);
            db.SaveChanges();
            // Deletion clears the same flow define cache as saving.
            CacheHelper.ClearFlowDefineListCache();
            return RedirectBack("删除成功");
        }
        #endregion

        #region "多语言国际化管理"

        #region "多语言分类"

        [PageLogFilter]
        public ActionResult SysLanguageList()
        {
            // Languages are listed in sortno order.
            return View("SysLanguage/SysLanguageList", Pager.GetPager("SysLanguage", "", "sortno"));
        }

        public ActionResult SysLanguageView(long? Id)
        {
            if (Id == null || Id == 0)
            {
                return ShowErrorMessage();
            }

            var db = DB.GetDB();
            var data = db.SysLanguages.FirstOrDefault(o => o.Id == Id);
            if (data == null)
                return ShowErrorMessage();


            return View("SysLanguage/SysLanguageView", data);
        }

        public ActionResult SysLanguageAdd()
        {
            var Entity = new Models.SysLanguage();
            return View("SysLanguage/SysLanguage", Entity);
        }

        public ActionResult SysLanguageEdit(long? Id)
        {
            if (Id == null || Id == 0)
            {
                return ShowErrorMessage();
            }
            var db = DB.GetDB();
            var data = db.SysLanguages.FirstOrDefault(o => o.Id == Id);
            if (data == null)
                return ShowErrorMessage();

            return View("SysLanguage/SysLanguage", data);
        }

        public ActionResult SysLanguageSave(long? Id)
        {

            if (!Id.HasValue)
            {
                return ShowErrorMessage();
            }
            var db = DB.GetDB();
            var data = new Models.SysLanguage();
            if (Id == 0)
                db.AddToSysLanguages(data);
            else
            {
                data = db.SysLanguages.FirstOrDefault(o => o.Id == Id);
                if (data == null) return ShowErrorMessage();
            }

            TryUpdateModel(data);


            db.SaveChanges();
            // Language changes clear the language list cache held by LanguageHelper.
            LanguageHelper.ClearSysLanguageListCache();
            return RedirectBack("保存成功");
        }

        public ActionResult SysLanguageDelete(long? Id)
        {

            if (!Id.HasValue)
            {
                return ShowErrorMessage();
            }
            var db = DB.GetDB();
            var data = db.SysLanguages.FirstOrDefault(o => o.Id == Id);
            if (data == null)
            {
                return ShowErrorMessage();
            }
            db.DeleteObject(data);
            db.SaveChanges();
            LanguageHelper.ClearSysLanguageListCache();
            return RedirectBack("删除成功");
        }
        #endregion

        #region "汇总所有文字"
        /// <summary>
        /// 汇总所有文字
        /// </summary>
        /// <returns></returns>
        public ActionResult SysLanguageRefresh(long Id)
        {
            var db = DB.GetDB();
            // The language must exist; the refresh then compares every word against the
            // translations already stored for it.
            var lan = db.SysLanguages.FirstOrDefault(o => o.Id == Id);
            if (lan == null) return ShowErrorMessage();
            //获取该语言的翻译
            var wordItems = db.SysLanguageWordItems.Where(o => o.LanguageId == Id).ToList();
            // All words and this language's items are read into memory once, and matching is done
            // by WordId in LINQ to Objects.
            var words = db.SysLanguageWords.ToList();
            //遍历全部的关键词检查该语言的翻译是否包含，没有则新增
            foreach (var item in words)
            {
                // Each word lacking an item gets one whose Content is the word's Remark; with 10
                // words and 7 existing items, 3 rows are added. Existing translations are left
                // unchanged.
                var wordItem = (wordItems.FirstOrDefault(o => o.WordId == item.Id));
                if (wordItem == null)
                {
                    wordItem = new Models.SysLanguageWordItem() { LanguageId = Id, Content = item.Remark, WordId = item.Id };
                    db.AddToSysLanguageWordItems(wordItem);
                }
            }
            // All new items are written in one SaveChanges.
            db.SaveChanges();
            return ShowMessage("Ok");
        }
        #endregion

        #region "多语言关键词"
        [PageLogFilter]
        public ActionResult SysLanguageWordList(string name, string remark, string category, string contentType, int? status)
        {
            // Starting from 1=1 lets each filter append as " and ..." without tracking whether it
            // is the first. Text inputs are cut with Left to 20 or 10 characters and have single
            // quotes doubled.
            string where = "1=1";
            if (!string.IsNullOrEmpty(name))
                where += string.Format(" and name like '%{0}%'", name.Left(20).Replace("'", "''"));
            if (!string.IsNullOrEmpty(remark))
                where += string.Format(" and remark like '%{0}%'", remark.Left(20).Replace("'", "''"));
            if (!string.IsNullOrEmpty(category))
                where += string.Format(" and category = '{0}'", category.Left(10).Replace("'", "''"));
            if (!string.IsNullOrEmpty(contentType))
                where += string.Format(" and contentType = '{0}'", contentType.Left(10).Replace("'", "''"));
            // status is an int, so only digits are placed between the quotes; the list sorts by
            // status, count, then name.
            if (status != null)
                where += string.Format(" and status = '{0}'", status);
            return View("SysLanguageWord/SysLanguageWordList", Pager.GetPager("v_SysLanguageWord", where, "status,count,name"));
        }

        public ActionResult SysLanguageWordView(long? Id)
        {
            if (Id == null || Id == 0)
            {
                return ShowErrorMessage();
            }

            var db = DB.GetDB();
            var data = db.SysLanguageWords.FirstOrDefault(o => o.Id == Id);
            if (data == null)
                return ShowErrorMessage();


            return View("SysLanguageWord/SysLanguageWordView", data);
        }

        public ActionResult SysLanguageWordAdd()
        {
            var Entity = new Models.SysLanguageWord();
            return View("SysLanguageWord/SysLanguageWord", Entity);
        }

        public ActionResult SysLanguageWordEdit(long? Id)
        {
            if (Id == null || Id == 0)
            {
                return ShowErrorMessage();
            }
            var db = DB.GetDB();
            var data = db.SysLanguageWords.FirstOrDefault(o => o.Id == Id);
            if (data == null)
                return ShowErrorMessage();

            return View("SysLanguageWord/SysLanguageWord", data);
        }

        public ActionResult SysLanguageWordSave(long? Id, string name, string category)
        {

            if (!Id.HasValue)
            {
                return ShowErrorMessage();
            }
            var db = DB.GetDB();
            // The pair Name plus Category must be unique among other rows. o.Id != Id excludes the
            // record being edited, so saving it unchanged is no conflict.
            var count = db.SysLanguageWords.Count(o => o.Id != Id && o.Name == name && o.Category == category);
            if (count > 0)
                return ShowMessage("标识冲突，请重新选择");
            var data = new Models.SysLanguageWord();
            if (Id == 0)
                db.AddToSysLanguageWords(data);
            else
            {
                data = db.SysLanguageWords.FirstOrDefault(o => o.Id == Id);
                if (data == null) return ShowErrorMessage();
            }

            TryUpdateModel(data);
            db.SaveChanges();
            // Word changes clear the dictionary cache in LanguageHelper.
            LanguageHelper.ClearDictsCache();
            return RedirectBack("保存成功");
        }

        public ActionResult SysLanguageWordDelete(long? Id)
        {

            if (!Id.HasValue)
            {
                return ShowErrorMessage();
            }
            var db = DB.GetDB();
            var data = db.SysLanguageWords.FirstOrDefault(o => o.Id == Id);
            if (data == null)
            {
                return ShowErrorMessage();
            }

            db.DeleteObject(data);
            db.SaveChanges();
            LanguageHelper.ClearDictsCache();
            return RedirectBack("删除成功");
        }
        #endregion

        #region "多语言翻译"
        public ActionResult SysLanguageWordItemEdit(long? Id)
        {
            if (!Id.HasValue)
                return ShowErrorMessage();
            var db = DB.GetDB();
            // The word is loaded with all its translations for the edit form.
            var data = db.SysLanguageWords.Include("SysLanguageWordItems").FirstOrDefault(o => o.Id == Id);
            if (data == null)
                return ShowErrorMessage();
            return View("SysLanguageWord/SysLanguageWordItemEdit", data);
        }

        [ValidateInput(false)]
        public ActionResult SysLanguageWordItemSave(long? Id, bool? Status)
        {
            if (!Id.HasValue)
                return ShowErrorMessage();
            var db = DB.GetDB();
            var word = db.SysLanguageWords.FirstOrDefault(o => o.Id == Id);
            if (word == null) return ShowErrorMessage();

            // Status changes only when posted; an absent Status keeps the stored value.
            if (Status.HasValue)
                word.Status = Status.Value;

            var data = db.SysLanguageWords.Include("SysLanguageWordItems").FirstOrDefault(o => o.Id == Id);
            if (data == null) return ShowErrorMessage();
            // For each language in LanguageHelper.SysLanguageList, the form field Content_ plus
            // the language id is read and stored on that language's item. A missing item is
            // created, so after saving the word has one item per listed language.
            foreach (var lang in LanguageHelper.SysLanguageList)
            {
                var content = Request.GetString("Content_" + lang.Id);
                // Each item lookup is a separate query against the context, one per language.
                var item = db.SysLanguageWordItems.FirstOrDefault(o => o.LanguageId == lang.Id && o.WordId == Id);
                if (item == null)
                {
                    item = new Models.SysLanguageWordItem() { LanguageId = lang.Id, WordId = Id };
                    db.AddToSysLanguageWordItems(item);
                }
                item.Content = content;
            }
            // Status and all translations are saved together before the dictionary cache is
            // cleared.
            db.SaveChanges();
            LanguageHelper.ClearDictsCache();
            return RedirectBack("保存成功");
        }

        public ActionResult SysLanguageWordItemExport()
        {
            string path = Server.MapPath("/uploads/temp");
            // The temp folder is created on first use.
            if (!Directory.Exists(path))
                Directory.CreateDirectory(path);
            // Every export writes to the same translate.xls path, replacing the previous file.
            var savePath = Path.Combine(path, "translate.xls");
            var db = DB.GetDB();
            //取出全部词语
            var list = db.SysLanguageWords.ToList();
            var words = new List<List<string>>();
            //表头
            words.Add(new List<string>() { "标识", "说明", "翻译信息" });
            // Each row is Category-Name, Remark, then pairs of language name and content in
            // language SortNo order; a word with two translations gives cat-key, remark, L1, t1,
            // L2, t2.
            foreach (var word in list)
            {
                var wordlist = new List<string>();
                wordlist.Add(word.Category + "-" + word.Name);
                wordlist.Add(word.Remark);
                foreach (var item in word.SysLanguageWordItems.OrderBy(o => o.SysLanguage.SortNo))
                {
                    wordlist.Add(item.SysLanguage.Name);
                    wordlist.Add(item.Content);
                }
                words.Add(wordlist);
            }
            // ExcelHelper.Write puts the row lists into a sheet named translate, and the file is
            // then sent back as translate.xls.
            ExcelHelper.Write(savePath, words, "translate");
            return File(savePath, "application/xls", "translate.xls");
        }

        public ActionResult SysLanguageWordItemImport()
        {
            string path = Server.MapPath("/uploads/temp");
            List<List<string>> words = new List<List<string>>();
            // Only csv and xls uploads in the csvFile field pass; the extension is lowercased, so
            // .CSV and .XLS are treated the same.
            if (!FileHelper.ValidateFile("csvFile", "csv,xls"))
            {
                return ShowMessage("只能使用csv,xls文件格式");
            }
            var filepath = Request.Files["csvFile"].FileName;
            var ext = Path.GetExtension(filepath).ToLower();
            //还可以解析XLS文件
            if (ext == ".csv")
            {
                var savePath = Path.Combine(path, "translate.csv");
                //上传文件并解析
                var upresult = FileHelper.FileUpLoad2("csvFile", "/uploads/temp/translate.csv");
                // A csv upload is saved to the fixed temp name translate.csv and then parsed by
                // CsvHelper into rows of strings.
                if (!upresult.Successful) return ShowMessage(upresult.Message);
                var csvResult = CsvHelper.Read(savePath);
                if (!csvResult.Successful)
                    return ShowMessage("错误的文件格式或者路径");
                words = csvResult.Data;
            }
            if (ext == ".xls")
            {
                var savePath = Path.Combine(path, "translate.xls");
                //上传文件并解析
                var upresult = FileHelper.FileUpLoad2("csvFile", "/uploads/temp/translate.xls");
                if (!upresult.Successful) return ShowMessage(upresult.Message);
                // An xls upload goes to translate.xls and is parsed by ExcelHelper instead.
                var excelResult = ExcelHelper.Read(savePath);
                if (!excelResult.Successful)
                    return ShowMessage(excelResult.Message);
                words = excelResult.Data;
            }
            //解析入库
            var db = DB.GetDB();
            // All words and all translation items are loaded once, and rows are matched in memory.
            var dbwords = db.SysLanguageWords.ToList();
            var dbwordItems = db.SysLanguageWordItems.ToList();

            // The first row is the header and is skipped; IndexOf finds it by reference, since
            // List<string> uses reference equality.
            foreach (var word in words)
            {
                //第一行是表头（csv和xls都有）
                if (words.IndexOf(word) == 0)
                    continue;
                // A data row needs the key, the remark and at least one language/content pair, so
                // its length must be at least 4 and even. Six cells give 2 pairs, at indexes 2–3
                // and 4–5, while 5 cells are rejected.
                if (word.Count < 4 || (word.Count - 2) % 2 != 0)
                    return ShowMessage("错误的文件格式：" + string.Join(",", word));
                // The key is matched against Category-Name, the same form the export writes.
                var dbword = dbwords.FirstOrDefault(o => o.Category + "-" + o.Name == word[0]);
                //如果没找到该词，提示错误
                if (dbword == null)
                    return ShowMessage("错误的标识：" + word[0]);
                for (int i = 0; i < (word.Count - 2) / 2; i++)
                {
                    //第一个位置是语言名称
                    var lan = word[2 + i * 2];
                    var content = word[2 + i * 2 + 1];
                    // Each language name must already have an item for this word; the import
                    // updates items and never creates them.
                    var dbwordItem = dbwordItems.FirstOrDefault(o => o.WordId == dbword.Id && o.SysLanguage.Name == lan);
                    //如果没找到该翻译，提示错误
                    if (dbwordItem == null)
                        return ShowMessage(string.Format("错误的翻译数据{0}:{1}", word[0], lan));
                    dbwordItem.Content = content;
                }
            }
            // Any format, key or language error returns before this line, so a single bad row
            // means none of the file's changes are saved.
            db.SaveChanges();
            LanguageHelper.ClearDictsCache();
            return ShowMessage("ok");
        }

        public ActionResult SysLanguageWordItemBatch()
        {
            return View("SysLanguageWord/SysLanguageWordItemBatch");
        }

        [HttpPost]
        public ActionResult SysLanguageWordItemBatch(string data)
        {
            List<string[]> list = new List<string[]>();
            // Double quotes are stripped, then the text is split on carriage returns; Trim removes
            // the following line feed and any surrounding spaces.
            data = data.Replace("\"", "");
            var rows = data.Split('\r');
            foreach (var it in rows)
            {
                var newrow = it.Trim();
                var cells = newrow.Split(',');
                // Only rows with exactly two comma-separated cells are kept; all others are
                // dropped.
                if (cells.Length == 2)
                    list.Add(cells);
            }
            var db = DB.GetDB();
            var langs = db.SysLanguages.ToList();
            foreach (var it in list)
            {
                //第1、2列分别存储在分类和关键词的位置
                var category = it[0].Split('-')[0];
                // The category is the text before the first '-', and the name is the cell with
                // every "category-" occurrence removed: a-b-a-c gives category a and name b-c, and
                // menu-save gives category menu and name save.
                var name = it[0].Replace(category + "-", "");
                // New words start with Status false and ContentType string, and the second cell
                // serves both as the remark and as the first content for every language in the
                // table.
                var newword = new SysLanguageWord() { Category = category, Name = name, ContentType = "string", Remark = it[1], Status = false };
                foreach (var lang in langs)
                {
                    newword.SysLanguageWordItems.Add(new SysLanguageWordItem()
                    {
                        LanguageId = lang.Id,
                        Content = it[1]
                    });
                }
                // Each row becomes a new word; no lookup of existing words is made.
                db.AddToSysLanguageWords(newword);
            }
            // All new words and their items are written in one SaveChanges.
            db.SaveChanges();
            return ShowMessage("ok");
        }
        #endregion

        #endregion
        #region 邮件服务

        /// <summary>
        /// EMAIL发件记录列表
        /// </summary>
        /// <returns></returns>
        [PageLogFilter]
        public ActionResult SysMailHistoryList(string mailto, string title, DateTime? startTime, DateTime? endTime, bool? ResultSuccessful)
        {
            // Filters are appended to 1=1. mailto and title are LIKE matches with single quotes
            // doubled, and ResultSuccessful becomes 1 or 0 through ToSelectString.
            string where = "1=1";
            if (!mailto.IsNullOrEmpty())
                where += string.Format(" and mailto like '%{0}%'", mailto.Replace("'", "''"));
            if (!title.IsNullOrEmpty())
                where += string.Format(" and title like '%{0}%'", title.Replace("'", "''"));
            if (ResultSuccessful != null)
                where += string.Format(" and ResultSuccessful ={0}", ResultSuccessful.ToSelectString("1", "0"));
            // The dates are formatted by the default DateTime ToString inside quotes, so the text
            // depends on the current culture.
            if (startTime != null)
                where += string.Format(" and sendtime >= '{0}'", startTime);
            if (endTime != null)
                where += string.Format(" and sendtime <= '{0}'", endTime);

            // This GetPager overload takes the table, key column, selected columns, filter and
            // ordering; the newest id comes first.
            return View("SysMailHistory/SysMailHistoryList", Pager.GetPager("SysMailHistory", "id", "id,mailto,mailfrom,title,filescount,sendtime,resultsuccessful,resultmessage", where, "id desc"));
        }

        public ActionResult SysMailHistoryView(long? Id)
        {
            if (Id == null || Id == 0)
            {
                return ShowErrorMessage();
            }

            var db = DB.GetDB();
            var data = db.SysMailHistories.FirstOrDefault(o => o.Id == Id);
            if (data == null)
                return ShowErrorMessage();


            return View("SysMailHistory/SysMailHistoryView", data);
        }

        public ActionResult SysMailHistoryAdd()
        {
            var Entity = new Models.SysMailHistory();
            return View("SysMailHistory/SysMailHistory", Entity);
        }

        public ActionResult SysMailHistoryEdit(long? Id)
        {
            if (Id == null || Id == 0)
            {
                return ShowErrorMessage();
            }
            var db = DB.GetDB();
            var data = db.SysMailHistories.FirstOrDefault(o => o.Id == Id);
            if (data == null)
                return ShowErrorMessage();

            return View("SysMailHistory/SysMailHistory", data);
        }

        public ActionResult SysMailHistorySave(long? Id)
        {

            if (!Id.HasValue)
            {
                return ShowErrorMessage();
            }
            var db = DB.GetDB();
            var data = new Models.SysMailHistory();
            if (Id == 0)
                db.AddToSysMailHistories(data);
            else
            {
                data = db.SysMailHistories.FirstOrDefault(o => o.Id == Id);
                if (data == null) return ShowErrorMessage();
            }

            // Same save pattern as the approval sections; mail history changes clear no cache.
            TryUpdateModel(data);


            db.SaveChanges();
            return RedirectBack("保存成功");
        }

        public ActionResult SysMailHistoryDelete(long? Id)
        {

            if (!Id.HasValue)
            {
                return ShowErrorMessage();
            }
            var db = DB.GetDB();
            var data = db.SysMailHistories.FirstOrDefault(o => o.Id == Id);
            if (data == null)
            {
                return ShowErrorMessage();
            }
            db.DeleteObject(data);
            db.SaveChanges();
            return RedirectBack("删除成功");
        }
        #endregion

        #region "空间信息"
        [PageLogFilter]
        public ActionResult SysSpaceList()
        {
            // This GetPager call passes only the table name.
            return View("SysSpace/SysSpaceList", Pager.GetPager("SysSpace"));
        }

        public ActionResult SysSpaceView(long? Id)
        {
            if (Id == null || Id == 0)
            {
                return ShowErrorMessage();
            }

            var db = DB.GetDB();
            var data = db.SysSpaces.FirstOrDefault(o => o.Id == Id);
            if (data == null)
                return ShowErrorMessage();


            return View("SysSpace/SysSpaceView", data);
        }

        public ActionResult SysSpaceAdd()
        {
            var Entity = new Models.SysSpace();
            return View("SysSpace/SysSpace", Entity);
        }

        public ActionResult SysSpaceEdit(long? Id)
        {
            if (Id == null || Id == 0)
            {
                return ShowErrorMessage();
            }
            var db = DB.GetDB();
            var data = db.SysSpaces.FirstOrDefault(o => o.Id == Id);
            if (data == null)
                return ShowErrorMessage();

            return View("SysSpace/SysSpace", data);
        }

        /// <summary>
        /// Request validation is off for this action, so settings text with markup characters can
        /// be posted.
        /// </summary>
        [ValidateInput(false)]
        [ClearCacheFilter(CacheName = "SysSpaceListCache")]
        public ActionResult SysSpaceSave(long? Id, string settings)
        {

            if (!Id.HasValue)
            {
                return ShowErrorMessage();
            }
            try
            {
                // settings must parse as a JSON object of string values. Invalid JSON throws
                // inside the try and ends with the not-JSON message, and a null result ends with
                // the no-settings message.
                var serializer = new System.Web.Script.Serialization.JavaScriptSerializer();
                // The parsed dictionary serves only as this check.
                var settingDict = serializer.Deserialize<Dictionary<string, string>>(settings);
                if(settingDict==null)
                    return ShowMessage("没有设置配置项");

            }
            catch (Exception)
            {

                return ShowMessage("配置项不是json");
            }

            var db = DB.GetDB();
            var data = new Models.SysSpace();
            if (Id == 0)
                db.AddToSysSpaces(data);
            else
            {
                data = db.SysSpaces.FirstOrDefault(o => o.Id == Id);
                if (data == null) return ShowErrorMessage();
            }

            // Binding and saving follow the shared pattern once the settings check has passed; the
            // attribute clears SysSpaceListCache.
            TryUpdateModel(data);


            db.SaveChanges();
            return RedirectBack("保存成功");
        }

        [ClearCacheFilter(CacheName = "SysSpaceListCache")]
        public ActionResult SysSpaceDelete(long? Id)
        {

            if (!Id.HasValue)
            {
                return ShowErrorMessage();
            }
            var db = DB.GetDB();
            var data = db.SysSpaces.FirstOrDefault(o => o.Id == Id);
            if (data == null)
            {
                return ShowErrorMessage();
            }
            // Deletion marks the row and SaveChanges removes it; the attribute clears the same
            // space cache as saving.
            db.DeleteObject(data);
            db.SaveChanges();
            return RedirectBack("删除成功");
        }
        #endregion
    }
}
