/*
 * Stores all SysMenu rows as a list in HttpRuntime.Cache. The list is filled on the first
 * CacheData read or whenever Reload is called.
 */
using System.Collections.Generic;
using System.Linq;
using CYDAREL.OA.Models;
using System.Web;
using CYDAREL.OA.BLL;

namespace CYDAREL.OA.Library.Helpers.Cache
{
    public class SysMenuListCache : ICache<List<CYDAREL.OA.Models.SysMenu>>
    {
        public const string CACHENAME = "SysMenuList";

        public void Reload()
        {
            HttpRuntime.Cache[CACHENAME] = BLLFactory.BF.SysMenuBLL.GetAll().ToList();
        }

        public void Clear()
        {
            // An empty list passes the null check in CacheData, unlike removal. Reads therefore
            // return no menus until Reload is called.
            HttpRuntime.Cache[CACHENAME] = new List<CYDAREL.OA.Models.SysMenu>();
        }

        public List<CYDAREL.OA.Models.SysMenu> CacheData
        {
            get
            {
                if (HttpRuntime.Cache[CACHENAME] as List<CYDAREL.OA.Models.SysMenu> == null)
                {
                    Reload();
                }
                return HttpRuntime.Cache[CACHENAME] as List<CYDAREL.OA.Models.SysMenu>;
            }
        }
    }
}
