/*
 * Provides two ICacheContainer implementations for memcached. One uses the BeIT client registered
 * under the name MyConfigFileCache. The other uses an Enyim client for an OCS service, and all its
 * instances share a single client that OCSMemCached builds lazily from app settings. Both
 * containers treat a null value as a delete and flush the whole server on Clear.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using BeIT.MemCached;
using CYDAREL.Basic.Extensions;
using CYDAREL.OA.Library.Helpers;

namespace CYDAREL.OA.Library
{
    public class MemcachedContainer : ICacheContainer
    {
        /// <summary>
        /// Stores the value without expiry; a null value deletes the key.
        /// </summary>
        public void Set(string key, object value)
        {
            Stopwatch sw = new Stopwatch();
            sw.Start();
            if (value == null)
                cache.Delete(key);
            else
                cache.Set(key, value);
            sw.Stop();

        }

        public void Set(string key, object value, TimeSpan expiry)
        {
            if (value == null)
                cache.Delete(key);
            else
                cache.Set(key, value, expiry);
        }

        public object Get(string key)
        {
            Stopwatch sw = new Stopwatch();
            sw.Start();
            var rValue = cache.Get(key);
            sw.Stop();
            return rValue;
        }

        private void WriteLog(string msg)
        {
            try
            {
                SettingHelper.WriteLog(string.Format("{0}\t{1}\r\n", DateTime.Now, msg));
            }
            catch
            {

            }
        }

        private MemcachedClient cache = MemcachedClient.GetInstance("MyConfigFileCache");

        public void Clear()
        {
            // FlushAll clears every key on the memcached servers, including keys written by any
            // other application that shares them.
            cache.FlushAll();
        }
    }
    //OCS缓存
    public class OCSMemcachedContainer : ICacheContainer
    {
        public void Set(string key, object value)
        {
            if (value == null)
                cache.Remove(key);
            else
                cache.Store(Enyim.Caching.Memcached.StoreMode.Set, key, value);
        }

        /// <summary>
        /// The same null-means-delete rule applies, with the expiry passed straight through to
        /// Enyim's Store.
        /// </summary>
        public void Set(string key, object value, TimeSpan expiry)
        {
            if (value == null)
                cache.Remove(key);
            else
                cache.Store(Enyim.Caching.Memcached.StoreMode.Set, key, value, expiry);
        }

        public object Get(string key)
        {
            return cache.Get(key);
        }

        private void WriteLog(string msg)
        {
            File.AppendAllText(@"d:\cache.log", string.Format("{0}\t{1}\r\n", DateTime.Now, msg));
        }

        /// <summary>
        /// Every OCSMemcachedContainer uses the one process-wide client held by OCSMemCached.
        /// </summary>
        private Enyim.Caching.MemcachedClient cache = OCSMemCached.getInstance();

        public void Clear()
        {
            cache.FlushAll();
        }
    }


    public class OCSMemCached
    {
        private static Enyim.Caching.MemcachedClient MemClient;
        private static readonly object padlock = new object();//锁对象 

        /// <summary>
        /// Double-checked locking: the outer null test avoids taking the lock once the client
        /// exists, and the inner test stops two threads that both saw null from building two
        /// clients.
        /// </summary>
        public static Enyim.Caching.MemcachedClient getInstance()
        {
            if (MemClient == null)
            {
                lock (padlock)
                {
                    if (MemClient == null)
                    {
                        MemClientInit();
                    }
                }
            }
            return MemClient;
        }

        private static void MemClientInit()
        {
            var config = new Enyim.Caching.Configuration.MemcachedClientConfiguration();

            // The host name in OCS.Address is resolved through DNS and its first address is used,
            // on the standard memcached port 11211. A DNS answer with no addresses throws here.
            IPAddress ip = IPAddress.Parse(Dns.GetHostAddresses(System.Configuration.ConfigurationManager.AppSettings["OCS.Address"])[0].ToString());
            IPEndPoint ipEnd = new IPEndPoint(ip, 11211);

            config.Servers.Add(ipEnd); // 连接ocs
            config.Protocol = Enyim.Caching.Memcached.MemcachedProtocol.Binary; // 使用binary协议
            // Authentication uses the PLAIN authenticator with the user name and password read
            // from the OCS.UserName and OCS.Password app settings.
            config.Authentication.Type = typeof(Enyim.Caching.Memcached.PlainTextAuthenticator);
            config.Authentication.Parameters["zone"] = "";
            config.Authentication.Parameters["userName"] = System.Configuration.ConfigurationManager.AppSettings["OCS.UserName"];
            config.Authentication.Parameters["password"] = System.Configuration.ConfigurationManager.AppSettings["OCS.Password"];
            config.SocketPool.MinPoolSize = 5; // 连接池最小连接数
            // The maximum pool size comes from OCS.MaxPoolSize when ToNullInt yields a value; a
            // null result falls back to 25.
            config.SocketPool.MaxPoolSize = System.Configuration.ConfigurationManager.AppSettings["OCS.MaxPoolSize"].ToNullInt() ?? 25; // 连接池最大连接数

            MemClient = new Enyim.Caching.MemcachedClient(config);
        }
    }
}
