/*
 * Caches values at two levels. They live in a shared ICacheContainer resolved once through
 * IOCHelper. During a web request, each key read or written is also kept in HttpContext.Items, so
 * repeated reads within one request skip the container. HttpRuntimeCacheContainer is one such
 * container, backed by the ASP.NET runtime cache.
 */
using System;
using System.Web;
using CYDAREL.OA.Library.Helpers;
namespace CYDAREL.OA.Library
{
    public class GWCache
    {
        public static GWCache _Items;

        public static GWCache Items
        {
            // The instance is created on first access and reused through the static field.
            get { return _Items = _Items ?? new GWCache(); }
        }
      

        private static ICacheContainer _CacheContainer;

        public object this[string key]
        {
            get
            {
                // A null in Items counts as a miss, so a key absent from the container is fetched
                // from the container again on every read in the request.
                if (HttpContext.Current != null)
                {
                    var data = HttpContext.Current.Items[key];
                    if (data == null)
                    {
                        data = CacheContainer.Get(key);
                        HttpContext.Current.Items[key] = data;
                    }

                    return data;
                }
                else
                    return CacheContainer.Get(key);
            }

            set
            {


                //可以设置为永远，但注意，15:30的时候下一次读取可能已经是第二天16:30了，所以这个地方的时间可以设置为一天
                SetCache(key, value, TimeSpan.FromDays(1));
            }
        }

        public void SetCache(string key, object value, TimeSpan expiry)
        {
           

            // The request copy is updated too, so later reads in the same request see the new
            // value without a container call.
            CacheContainer.Set(key, value, expiry);
            if (HttpContext.Current != null) HttpContext.Current.Items[key] = value;
        }

        public void Clear()
        {
            // Only the container is emptied; values already copied into the current request's
            // Items remain for the rest of that request.
            CacheContainer.Clear();
        }

        private static ICacheContainer CacheContainer
        {
            get
            {
                if (_CacheContainer == null)
                {
                    // The container is resolved once and kept in a static field shared by every
                    // GWCache instance.
                    _CacheContainer = IOCHelper.ResolveService<ICacheContainer>();
                }
                return _CacheContainer;
            }
        }
    }

    public class HttpRuntimeCacheContainer : ICacheContainer
    {
        public void Set(string key, object value)
        {
            // A null value removes the key instead of being stored; without an expiry the entry
            // stays until removed or evicted.
            if (value == null)
                HttpRuntime.Cache.Remove(key);
            else
                HttpRuntime.Cache[key] = value;
        }

        public void Set(string key, object value, TimeSpan expiry)
        {
            // Expiry is absolute: a one-day expiry set at 09:00 ends at 09:00 the next day.
            // TimeSpan.Zero turns sliding expiry off, so reads do not extend an entry's life.
            if (value == null)
                HttpRuntime.Cache.Remove(key);
            else
                HttpRuntime.Cache.Insert(key, value, null, DateTime.Now.Add(expiry), TimeSpan.Zero);
        }

        public object Get(string key)
        {
            return HttpRuntime.Cache[key];
        }

        public void Clear()
        {
            if (HttpRuntime.Cache != null)
            {
                // Each entry is removed by its key while the runtime cache is being enumerated.
                var enumerator = HttpRuntime.Cache.GetEnumerator();

                while (enumerator.MoveNext())
                {
                    HttpRuntime.Cache.Remove(enumerator.Key.ToString());
                }
            }
        }
    }

}
