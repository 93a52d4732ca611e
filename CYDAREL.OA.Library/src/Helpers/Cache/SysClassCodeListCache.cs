/*
 * Keeps all SysClassCode rows in the application-wide HttpRuntime.Cache. The rows are read
 * straight from the BLL context, and CacheData loads them on first read.
 */
using System.Collections.Generic;
using System.Linq;
using CYDAREL.OA.Models;
using CYDAREL.OA.BLL;
using System.Web;

namespace CYDAREL.OA.Library.Helpers.Cache
{
    public class SysClassCodeListCache : ICache<List<CYDAREL.OA.Models.SysClassCode>>
    {
        public const string CACHENAME = "SysClassCodeList";

        public void Reload()
        {
            HttpRuntime.Cache[CACHENAME] = BLLFactory.BF.Context.SysClassCodes.ToList();
        }

        public void Clear()
        {
            // A string is stored, not a list, so the as-cast in CacheData yields null and the next
            // read queries the database again.
            HttpRuntime.Cache[CACHENAME] = "";
        }

        public List<CYDAREL.OA.Models.SysClassCode> CacheData
        {
            get
            {
                if (HttpRuntime.Cache[CACHENAME] as List<CYDAREL.OA.Models.SysClassCode> == null)
                {
                    Reload();
                }
                return HttpRuntime.Cache[CACHENAME] as List<CYDAREL.OA.Models.SysClassCode>;
            }
        }
    }
}
