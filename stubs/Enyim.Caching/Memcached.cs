// Stand-in for Enyim.Caching.Memcached's StoreMode, MemcachedProtocol and PlainTextAuthenticator (SASL PLAIN):
// what 004 MemcachedContainer.cs names. This client speaks the binary protocol only.
using System.Collections.Generic;
using System.Text;

namespace Enyim.Caching.Memcached
{
    public enum StoreMode
    {
        Set
    }

    public enum MemcachedProtocol
    {
        Binary
    }

    public class PlainTextAuthenticator
    {
        private byte[] _authData;

        public string Type
        {
            get { return "PLAIN"; }
        }

        /// <summary>Parameters "zone" (authorisation id), "userName" and "password".</summary>
        public void Initialize(Dictionary<string, object> parameters)
        {
            _authData = Encoding.UTF8.GetBytes(Get(parameters, "zone") + "\0" + Get(parameters, "userName") + "\0" + Get(parameters, "password"));
        }

        public byte[] Authenticate()
        {
            return _authData;
        }

        private static string Get(Dictionary<string, object> parameters, string name)
        {
            object value;
            return parameters.TryGetValue(name, out value) && value != null ? value.ToString() : "";
        }
    }
}
