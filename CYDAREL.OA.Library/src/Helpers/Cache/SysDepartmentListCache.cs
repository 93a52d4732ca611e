/*
 * Caches the department list returned by GetAllDepartment in HttpRuntime.Cache and loads it lazily
 * through CacheData.
 */
using System.Collections.Generic;
using CYDAREL.OA.Models;
using System.Web;
using CYDAREL.OA.BLL;

namespace CYDAREL.OA.Library.Helpers.Cache
{
    public class SysDepartmentListCache : ICache<List<CYDAREL.OA.Models.SysDepartment>>
    {
        public const string CACHENAME = "SysDepartmentList";

        public void Reload()
        {
            var data = BLLFactory.BF.SysDepartmentBLL.GetAllDepartment();
            HttpRuntime.Cache[CACHENAME] = data;
        }

        public void Clear()
        {
            // Removing the entry makes the next CacheData read reload the departments.
            HttpRuntime.Cache.Remove(CACHENAME);
        }

        public List<CYDAREL.OA.Models.SysDepartment> CacheData
        {
            get
            {
                // HttpRuntime.Cache can also evict the entry by itself. A missing entry and a
                // value of another type both lead to a reload.
                if (HttpRuntime.Cache[CACHENAME] as List<CYDAREL.OA.Models.SysDepartment> == null)
                {
                    Reload();
                }

                return HttpRuntime.Cache[CACHENAME] as List<CYDAREL.OA.Models.SysDepartment>;
            }
        }
    }
}
