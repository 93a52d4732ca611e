/*
 * Holds the rows of the v_SysTableColumn set as a list in HttpRuntime.Cache, read through the BLL
 * context. CacheData loads them when the entry is missing or is not such a list.
 */
using System.Collections.Generic;
using System.Linq;
using System.Web;
using CYDAREL.OA.Models;
using CYDAREL.OA.BLL;

namespace CYDAREL.OA.Library.Helpers.Cache
{
    public class SysTableColumnListCache : ICache<List<CYDAREL.OA.Models.v_SysTableColumn>>
    {
        public const string CACHENAME = "SysTableColumnList";

        public void Reload()
        {
            HttpRuntime.Cache[CACHENAME] = BLLFactory.BF.Context.v_SysTableColumn.ToList();
        }

        public void Clear()
        {
            // Clear leaves an empty list in place, and CacheData returns it as is rather than
            // reloading.
            HttpRuntime.Cache[CACHENAME] = new List<v_SysTableColumn>();
        }

        public List<CYDAREL.OA.Models.v_SysTableColumn> CacheData
        {
            get
            {
                if (HttpRuntime.Cache[CACHENAME] as List<CYDAREL.OA.Models.v_SysTableColumn> == null)
                {
                    Reload();
                }

                return HttpRuntime.Cache[CACHENAME] as List<CYDAREL.OA.Models.v_SysTableColumn>;
            }
        }
    }
}
