// Stand-in for Enyim.Caching's configuration types: what 004 MemcachedContainer.cs (OCSMemCached) sets.
// MinPoolSize is kept as given; connections are opened on demand, at most MaxPoolSize per server.
using System;
using System.Collections.Generic;
using System.Net;
using Enyim.Caching.Memcached;

namespace Enyim.Caching.Configuration
{
    public class MemcachedClientConfiguration
    {
        public MemcachedClientConfiguration()
        {
            Servers = new List<IPEndPoint>();
            Protocol = MemcachedProtocol.Binary;
            Authentication = new AuthenticationConfiguration();
            SocketPool = new SocketPoolConfiguration();
        }

        public IList<IPEndPoint> Servers { get; private set; }
        public MemcachedProtocol Protocol { get; set; }
        public AuthenticationConfiguration Authentication { get; private set; }
        public SocketPoolConfiguration SocketPool { get; private set; }
    }

    public class AuthenticationConfiguration
    {
        public AuthenticationConfiguration()
        {
            Parameters = new Dictionary<string, object>();
        }

        /// <summary>The SASL authenticator (PlainTextAuthenticator); null = no authentication.</summary>
        public Type Type { get; set; }
        public Dictionary<string, object> Parameters { get; private set; }
    }

    public class SocketPoolConfiguration
    {
        public SocketPoolConfiguration()
        {
            MinPoolSize = 10;
            MaxPoolSize = 20;
        }

        public int MinPoolSize { get; set; }
        public int MaxPoolSize { get; set; }
    }
}
