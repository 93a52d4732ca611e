/*
 * Keeps the full user list in HttpRuntime.Cache under SysUserList, loading it from the BLL on
 * first read or after Clear removes it. CacheData reloads whenever the entry is missing or is not
 * a list.
 */
using System.Collections.Generic;
using System.Linq;
using System.Web;
using CYDAREL.OA.Models;
using CYDAREL.OA.BLL;
using CYDAREL.OA.Library.Helpers;

namespace CYDAREL.OA.Library.Helpers.Cache
{
    public class SysUserListCache : ICache<List<SysUser>>
    {
        public const string CACHENAME = "SysUserList";
        public void Reload()
        {
            HttpRuntime.Cache[CACHENAME] = BLLFactory.BF.SysUserBLL.GetAll().ToList();
        }

        public void Clear()
        { 
            HttpRuntime.Cache.Remove(CACHENAME);
        }

        public List<SysUser> CacheData
        {
            get
            {
                if (HttpRuntime.Cache[CACHENAME]as List<SysUser> ==null)
                {
                    Reload();
                }
                return HttpRuntime.Cache[CACHENAME] as List<SysUser>;
            }
        }

    }
}
