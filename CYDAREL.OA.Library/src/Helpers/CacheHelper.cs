/*
 * Gives static, lazily created access to shared lookup lists used across the library. Most lists
 * come from holder objects that are created on first read and exposed through their CacheData. The
 * flow lists and news categories are stored in GWCache.Items under fixed string keys instead, and
 * are reloaded from the BLLFactory.BF context whenever the stored list is missing or empty. The
 * Clear methods for those four lists work by writing an empty or null value, which the getter then
 * treats as a signal to reload. ClearAllCache empties GWCache.Items and every entry of
 * HttpRuntime.Cache in one call.
 */
namespace CYDAREL.OA.Library.Helpers
{
    using System.Linq;
    using System.Web;
    using System.Collections;
    using CYDAREL.OA.Library.Helpers.Cache;
    using CYDAREL.OA.Models;
    using System.Collections.Generic;
    using CYDAREL.OA.BLL;
    using CYDAREL.Basic;

    /// <summary>
    /// 缓存协助类
    /// </summary>
    public class CacheHelper
    {
        #region SysUserInMenu
        /// <summary>
        /// Holder built on the first read of SysUserInMenuList and kept in a static field for the
        /// life of the application domain; every holder property below follows this same
        /// create-on-first-read pattern.
        /// </summary>
        private static SysUserInMenuListCache _SysUserInMenuListCache;
        public static List<v_SysUserInMenu> SysUserInMenuList
        {
            get
            {
                if (_SysUserInMenuListCache == null)
                    _SysUserInMenuListCache = new SysUserInMenuListCache();

                // Each read returns whatever CacheData yields at that moment; nothing in this
                // class replaces a holder once it has been created.
                return _SysUserInMenuListCache.CacheData;
            }
        }
        #endregion

        #region SysMenu
        private static SysMenuListCache _SysMenuListCache;
        public static List<SysMenu> SysMenuList
        {
            get
            {
                if (_SysMenuListCache == null)
                    _SysMenuListCache = new SysMenuListCache();

                return _SysMenuListCache.CacheData;
            }
        }
        #endregion

        #region TableColumn
        private static SysTableColumnListCache _SysTableColumnListCache;

        public static List<v_SysTableColumn> SysTableColumnList
        {
            get
            {
                if (_SysTableColumnListCache == null)
                    _SysTableColumnListCache = new SysTableColumnListCache();

                return _SysTableColumnListCache.CacheData;
            }
        }
        #endregion

        #region ClassCode
        private static SysClassCodeListCache _SysClassCodeListCache;
        public static List<SysClassCode> SysClassCodeList
        {
            get
            {
                if (_SysClassCodeListCache == null)
                    _SysClassCodeListCache = new SysClassCodeListCache();

                return _SysClassCodeListCache.CacheData;
            }
        }
        #endregion

        #region ValidatorEntity
        private static ValidatorEntityListCache _ValidatorEntityListCache;
        public static List<ValidatorEntity> ValidatorEntityList
        {
            get
            {
                if (_ValidatorEntityListCache == null)
                    _ValidatorEntityListCache = new ValidatorEntityListCache();

                return _ValidatorEntityListCache.CacheData;
            }
        }
        #endregion

        #region Department
        private static SysDepartmentListCache _SysDepartmentListCache;
        public static List<SysDepartment> SysDepartmentList
        {
            get
            {
                if (_SysDepartmentListCache == null)
                    _SysDepartmentListCache = new SysDepartmentListCache();

                return _SysDepartmentListCache.CacheData;
            }
        }
        #endregion

        #region User
        private static SysUserListCache _SysUserListCache;
        public static List<SysUser> SysUserList
        {
            get
            {
                if (_SysUserListCache == null)
                    _SysUserListCache = new SysUserListCache();

                return _SysUserListCache.CacheData;
            }
        }
        #endregion

        #region SysSetting
        private static SysSettingCache _SysSettingCache;
        /// <summary>
        /// Unlike the other holder properties, this one exposes a key/value map of settings rather
        /// than a list.
        /// </summary>
        public static Dictionary<string, string> SysSettingCache
        {
            get
            {
                if (_SysSettingCache == null)
                    _SysSettingCache = new SysSettingCache();

                return _SysSettingCache.CacheData;
            }
        }
        #endregion

        #region SiteContent
        private static SiteContentListCache _SiteContentListCache;
        public static List<SiteContent> SiteContentList
        {
            get
            {
                if (_SiteContentListCache == null)
                    _SiteContentListCache = new SiteContentListCache();

                return _SiteContentListCache.CacheData;
            }
        }
        #endregion

        #region SiteMenu
        private static SiteMenuListCache _SiteMenuListCache;
        public static List<SiteMenu> SiteMenuList
        {
            get
            {
                if (_SiteMenuListCache == null)
                    _SiteMenuListCache = new SiteMenuListCache();

                return _SiteMenuListCache.CacheData;
            }
        }
        #endregion

        #region SysSpace
        private static SysSpaceListCache _SysSpaceListCache;
        public static List<SysSpace> SysSpaceList
        {
            get
            {
                if (_SysSpaceListCache == null)
                    _SysSpaceListCache = new SysSpaceListCache();

                return _SysSpaceListCache.CacheData;
            }
        }
        #endregion
		
        #region NewsCategory
        public static List<SiteNewsCategory> NewsCategoryList 
        {
            get 
            {    
                // An empty list counts the same as no entry, so both a cleared list and a table
                // that has no rows cause a fresh query on this read; with an empty table, every
                // read queries the database again.
                if (GWCache.Items["NewsCategoryList"] == null || (GWCache.Items["NewsCategoryList"] as List<SiteNewsCategory>).Count == 0)
                {
                    var db = BLLFactory.BF.Context;  
                    // ToList runs the query and stores a plain in-memory list, so later reads do
                    // not touch the database until the entry is cleared.
                    GWCache.Items["NewsCategoryList"] = db.SiteNewsCategories.ToList();
                }
                return GWCache.Items["NewsCategoryList"] as List<SiteNewsCategory>;
            }
            // Writing any value, including null, replaces the stored entry; the next get reloads
            // if that value is null or empty.
            set { GWCache.Items["NewsCategoryList"] = value; }
        }

        public static void ClearNewsCategoryListCache()
        {
            // Sets null rather than an empty list; the getter reloads in either case.
            CacheHelper.NewsCategoryList = null;
        }
        #endregion

        #region FlowGroup
        public static List<FlowGroup> FlowGroupList
        {
            get
            {
                if (GWCache.Items["FlowGroupList"] == null || (GWCache.Items["FlowGroupList"] as List<FlowGroup>).Count == 0)
                {
                    var db = BLLFactory.BF.Context;
                    GWCache.Items["FlowGroupList"] = db.FlowGroups.ToList();
                }
                return GWCache.Items["FlowGroupList"] as List<FlowGroup>;
            }
            set { GWCache.Items["FlowGroupList"] = value; }
        }

        public static void ClearFlowGroupListCache()
        {
            // An empty list is enough to force a reload on the next read of FlowGroupList.
            CacheHelper.FlowGroupList = new List<FlowGroup>();
        }
        #endregion

        #region FlowNodeDefine
        public static List<FlowNodeDefine> FlowNodeDefineList
        {
            get
            {
                if (GWCache.Items["FlowNodeDefineList"] == null || (GWCache.Items["FlowNodeDefineList"] as List<FlowNodeDefine>).Count == 0)
                {
                    var db = BLLFactory.BF.Context;
                    // Include loads the FlowNodeDefineDepartments and FlowNodeDefineUsers
                    // collections in the same query, so the cached node definitions carry those
                    // related rows with them.
                    GWCache.Items["FlowNodeDefineList"] = db.FlowNodeDefines.Include("FlowNodeDefineDepartments").Include("FlowNodeDefineUsers").ToList();
                }
                return GWCache.Items["FlowNodeDefineList"] as List<FlowNodeDefine>;
            }
            set { GWCache.Items["FlowNodeDefineList"] = value; }
        }

        public static void ClearFlowNodeDefineListCache()
        {
            CacheHelper.FlowNodeDefineList = new List<FlowNodeDefine>();
        }
        #endregion

        #region flowdefine
        public static List<FlowDefine> FlowDefineList
        {
            get
            {
                if (GWCache.Items["FlowDefineList"] == null || (GWCache.Items["FlowDefineList"] as List<FlowDefine>).Count == 0)
                {
                    var db = BLLFactory.BF.Context;
                    // FlowNextNodeDefines are loaded eagerly alongside each flow definition.
                    GWCache.Items["FlowDefineList"] = db.FlowDefines.Include("FlowNextNodeDefines").ToList();
                }
                return GWCache.Items["FlowDefineList"] as List<FlowDefine>;
            }
            set { GWCache.Items["FlowDefineList"] = value; }
        }

        public static void ClearFlowDefineListCache()
        {
            CacheHelper.FlowDefineList = new List<FlowDefine>();
        }
        #endregion

        /// <summary>
        /// Wipes both caching stores used by the library; the static holder fields at the top of
        /// this class are left in place.
        /// </summary>
        public static void ClearAllCache()
        {
            GWCache.Items.Clear();
            if (HttpRuntime.Cache != null)
            {
                // Each key from the enumerator is removed by its string form, which clears every
                // entry of the application-wide cache, including entries this class did not add.
                IDictionaryEnumerator enumerator = HttpRuntime.Cache.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    HttpRuntime.Cache.Remove(enumerator.Key.ToString());
                }
            }
        }
    }
}
