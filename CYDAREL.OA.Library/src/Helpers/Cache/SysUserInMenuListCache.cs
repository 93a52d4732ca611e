/*
 * Caches all rows of the v_SysUserInMenu set from the BLL context as a list in HttpRuntime.Cache.
 * The list is loaded on the first CacheData read.
 */
using System.Collections.Generic;
using System.Linq;
using CYDAREL.OA.Models;
using System.Web;
using CYDAREL.OA.BLL;

namespace CYDAREL.OA.Library.Helpers.Cache
{
    public class SysUserInMenuListCache : ICache<List<CYDAREL.OA.Models.v_SysUserInMenu>>
    {
        public const string CACHENAME = "SysUserInMenuList";

        public void Reload()
        {
            HttpRuntime.Cache[CACHENAME] = BLLFactory.BF.Context.v_SysUserInMenu.ToList();
        }

        public void Clear()
        {
            // After removal, the next CacheData read queries the set again, so changed menu
            // assignments become visible.
            HttpRuntime.Cache.Remove(CACHENAME);
        }

        public List<CYDAREL.OA.Models.v_SysUserInMenu> CacheData
        {
            get
            {
                if (HttpRuntime.Cache[CACHENAME] as List<CYDAREL.OA.Models.v_SysUserInMenu> == null)
                {
                    Reload();
                }

                return HttpRuntime.Cache[CACHENAME] as List<CYDAREL.OA.Models.v_SysUserInMenu>;
            }
        }
    }
}
