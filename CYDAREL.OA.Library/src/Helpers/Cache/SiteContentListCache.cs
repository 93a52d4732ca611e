/*
 * Keeps all SiteContent rows as a list in GWCache under the SiteContentList key. CacheData loads
 * the list on first read, and Reload replaces it with a fresh query through SiteContentBLL.
 */
using System.Collections.Generic;
using System.Linq;
using CYDAREL.OA.Models;
using CYDAREL.OA.BLL;

namespace CYDAREL.OA.Library.Helpers.Cache
{
    public class SiteContentListCache : ICache<List<CYDAREL.OA.Models.SiteContent>>
    {
        public const string CACHENAME = "SiteContentList";

        public void Reload()
        {
            GWCache.Items[CACHENAME] = BLLFactory.BF.SiteContentBLL.GetAll().ToList();
        }

        public void Clear()
        {
            // An empty list is stored rather than the entry being removed. CacheData sees a
            // non-null list and will not reload, so reads return no content until Reload is
            // called.
            GWCache.Items[CACHENAME] = new List<CYDAREL.OA.Models.SiteContent>();
        }

        public List<CYDAREL.OA.Models.SiteContent> CacheData
        {
            get
            {
                if (GWCache.Items[CACHENAME] as List<CYDAREL.OA.Models.SiteContent> == null)
                {
                    Reload();
                }
                return GWCache.Items[CACHENAME] as List<CYDAREL.OA.Models.SiteContent>;
            }
        }
    }
}
