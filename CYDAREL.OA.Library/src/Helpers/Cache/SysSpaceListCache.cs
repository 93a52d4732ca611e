/*
 * Caches every SysSpace row in HttpRuntime.Cache, reading them from the context returned by
 * DB.GetDB. The rows are loaded lazily on the first CacheData read.
 */
using System.Collections.Generic;
using System.Linq;
using CYDAREL.OA.Models;
using System.Web;

namespace CYDAREL.OA.Library.Helpers.Cache
{
    public class SysSpaceListCache : ICache<List<CYDAREL.OA.Models.SysSpace>>
    {
        public const string CACHENAME = "SysSpaceListCache";

        public void Reload()
        {
            GWOAEntities db = DB.GetDB();
            HttpRuntime.Cache[CACHENAME] = db.SysSpaces.ToList();
        }

        public void Clear()
        {
            // An empty list satisfies the check in CacheData, so spaces stay empty until Reload is
            // called.
            HttpRuntime.Cache[CACHENAME] = new List<SysSpace>();
        }

        public List<CYDAREL.OA.Models.SysSpace> CacheData
        {
            get
            {
                if (HttpRuntime.Cache[CACHENAME] as List<CYDAREL.OA.Models.SysSpace> == null)
                {
                    Reload();
                }

                return HttpRuntime.Cache[CACHENAME] as List<CYDAREL.OA.Models.SysSpace>;
            }
        }
    }
}
