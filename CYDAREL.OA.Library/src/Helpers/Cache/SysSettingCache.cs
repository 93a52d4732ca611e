/*
 * Turns every SysSetting row into a key-to-value dictionary held in HttpRuntime.Cache. CacheData
 * builds the dictionary on first read and again after Clear or eviction.
 */
using System.Collections.Generic;
using System.Linq;
using CYDAREL.OA.Models;
using System.Web;
using CYDAREL.OA.BLL;

namespace CYDAREL.OA.Library.Helpers.Cache
{
    public class SysSettingCache : ICache<Dictionary<string, string>>
    {
        public const string CACHENAME = "SysSetting";

        public void Reload()
        {
            var settings = BLLFactory.BF.SysSettingBLL.GetAll().ToList();
            Dictionary<string, string> Dic = new Dictionary<string, string>();
            foreach (SysSetting item in settings)
            {
                // Dictionary.Add throws on a duplicate or null key. One repeated setting key
                // therefore makes Reload, and the CacheData read that triggered it, throw with
                // nothing cached.
                Dic.Add(item.Key, item.Value);
            }
            HttpRuntime.Cache[CACHENAME] = Dic;
        }

        public void Clear()
        {
            HttpRuntime.Cache.Remove(CACHENAME);
        }

        public Dictionary<string, string> CacheData
        {
            get
            {
                if (HttpRuntime.Cache[CACHENAME] as Dictionary<string, string> == null)
                {
                    Reload();
                }
                return HttpRuntime.Cache[CACHENAME] as Dictionary<string, string>;
            }
        }
    }
}
