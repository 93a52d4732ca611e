/*
 * Holds every SiteMenu row as a list in GWCache under the SiteMenuList key. CacheData loads it on
 * first access, and Reload replaces it with a fresh query.
 */
using System.Collections.Generic;
using System.Linq;
using CYDAREL.OA.Models;
using CYDAREL.OA.BLL;

namespace CYDAREL.OA.Library.Helpers.Cache
{
    public class SiteMenuListCache : ICache<List<CYDAREL.OA.Models.SiteMenu>>
    {
        public const string CACHENAME = "SiteMenuList";

        public void Reload()
        {
            GWCache.Items[CACHENAME] = BLLFactory.BF.SiteMenuBLL.GetAll().ToList();
        }

        public void Clear()
        {
            // An empty list counts as loaded, so after Clear the menus stay empty until Reload
            // runs.
            GWCache.Items[CACHENAME] = new List<CYDAREL.OA.Models.SiteMenu>();
        }

        public List<CYDAREL.OA.Models.SiteMenu> CacheData
        {
            get
            {
                if (GWCache.Items[CACHENAME] as List<CYDAREL.OA.Models.SiteMenu> == null)
                {
                    Reload();
                }
                return GWCache.Items[CACHENAME] as List<CYDAREL.OA.Models.SiteMenu>;
            }
        }
    }
}
