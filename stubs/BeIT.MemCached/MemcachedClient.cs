// Stand-in for BeIT.MemCached.MemcachedClient, a memcached client that no registry serves. It speaks memcached's
// text protocol; values are stored BinaryFormatter-serialised (flags 0). Only what 004 MemcachedContainer.cs calls.
// GetInstance(name) reads the servers of that instance name from the config section "beitmemcached":
//   <configSections><section name="beitmemcached" type="System.Configuration.NameValueSectionHandler"/></configSections>
//   <beitmemcached><add key="MyConfigFileCache" value="127.0.0.1:11311"/></beitmemcached>
// value: one or more host:port, comma separated; each key goes to the server its hash picks. As the client did, a
// failed exchange with the server gives false / null rather than an exception (the connection is then reopened).
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Configuration;
using System.IO;
using System.Net.Sockets;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;

namespace BeIT.MemCached
{
    public class MemcachedClient
    {
        private static readonly Dictionary<string, MemcachedClient> Instances = new Dictionary<string, MemcachedClient>();
        private readonly ServerConnection[] _servers;

        private MemcachedClient(string[] servers)
        {
            _servers = Array.ConvertAll(servers, s => new ServerConnection(s.Trim()));
        }

        public static MemcachedClient GetInstance(string name)
        {
            lock (Instances)
            {
                MemcachedClient client;
                if (!Instances.TryGetValue(name, out client))
                {
                    var section = ConfigurationManager.GetSection("beitmemcached") as NameValueCollection;
                    string servers = section == null ? null : section[name];
                    if (string.IsNullOrEmpty(servers))
                        throw new ConfigurationErrorsException("No memcached servers configured for instance '" + name + "' in section beitmemcached.");
                    client = new MemcachedClient(servers.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries));
                    Instances[name] = client;
                }
                return client;
            }
        }

        public bool Set(string key, object value)
        {
            return Store(key, value, 0);
        }

        public bool Set(string key, object value, TimeSpan expiry)
        {
            int seconds = (int)expiry.TotalSeconds;
            // memcached reads more than 30 days as an absolute unix time
            if (seconds > 30 * 24 * 3600)
                seconds = (int)(DateTime.UtcNow.Add(expiry) - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalSeconds;
            return Store(key, value, seconds);
        }

        public object Get(string key)
        {
            object result = null;
            ServerFor(key).Exchange(c =>
            {
                c.WriteLine("get " + key);
                string line = c.ReadLine();
                while (line.StartsWith("VALUE "))
                {
                    byte[] data = c.ReadBlock(int.Parse(line.Split(' ')[3]));
                    using (var ms = new MemoryStream(data))
                        result = new BinaryFormatter().Deserialize(ms);
                    line = c.ReadLine();
                }
                return line == "END";
            });
            return result;
        }

        public bool Delete(string key)
        {
            return ServerFor(key).Exchange(c =>
            {
                c.WriteLine("delete " + key);
                return c.ReadLine() == "DELETED";
            });
        }

        public bool FlushAll()
        {
            bool ok = true;
            foreach (ServerConnection server in _servers)
                ok &= server.Exchange(c =>
                {
                    c.WriteLine("flush_all");
                    return c.ReadLine() == "OK";
                });
            return ok;
        }

        private bool Store(string key, object value, int exptime)
        {
            byte[] data;
            using (var ms = new MemoryStream())
            {
                new BinaryFormatter().Serialize(ms, value);
                data = ms.ToArray();
            }
            return ServerFor(key).Exchange(c =>
            {
                c.WriteLine(string.Format("set {0} 0 {1} {2}", key, exptime, data.Length));
                c.Write(data);
                c.WriteLine("");
                return c.ReadLine() == "STORED";
            });
        }

        private ServerConnection ServerFor(string key)
        {
            // FNV-1a: the same key picks the same server in every process
            uint hash = 2166136261;
            foreach (byte b in Encoding.UTF8.GetBytes(key))
                hash = (hash ^ b) * 16777619;
            return _servers[hash % (uint)_servers.Length];
        }

        /// <summary>One socket to one memcached server, used by one exchange at a time.</summary>
        private class ServerConnection
        {
            private readonly string _host;
            private readonly int _port;
            private TcpClient _client;
            private BufferedStream _stream;

            public ServerConnection(string hostAndPort)
            {
                int colon = hostAndPort.LastIndexOf(':');
                _host = colon < 0 ? hostAndPort : hostAndPort.Substring(0, colon);
                _port = colon < 0 ? 11211 : int.Parse(hostAndPort.Substring(colon + 1));
            }

            public bool Exchange(Func<ServerConnection, bool> exchange)
            {
                // All calls for one server queue on this lock and share one socket, whereas BeIT's
                // client keeps a pool of sockets per server.
                lock (this)
                {
                    try
                    {
                        if (_client == null)
                        {
                            _client = new TcpClient(_host, _port) { ReceiveTimeout = 10000, SendTimeout = 10000 };
                            _stream = new BufferedStream(_client.GetStream());
                        }
                        return exchange(this);
                    }
                    catch (Exception ex)
                    {
                        if (_client != null)
                            _client.Close();
                        _client = null;
                        if (ex is IOException || ex is SocketException)
                            return false;
                        throw;
                    }
                }
            }

            public void Write(byte[] data)
            {
                _stream.Write(data, 0, data.Length);
            }

            public void WriteLine(string line)
            {
                Write(Encoding.UTF8.GetBytes(line + "\r\n"));
                _stream.Flush();
            }

            public string ReadLine()
            {
                var bytes = new List<byte>();
                int b;
                while ((b = _stream.ReadByte()) != '\n')
                {
                    if (b < 0)
                        throw new IOException("memcached closed the connection.");
                    bytes.Add((byte)b);
                }
                return Encoding.UTF8.GetString(bytes.ToArray()).TrimEnd('\r');
            }

            public byte[] ReadBlock(int length)
            {
                var data = new byte[length];
                for (int read = 0; read < length;)
                {
                    int n = _stream.Read(data, read, length - read);
                    if (n <= 0)
                        throw new IOException("memcached closed the connection.");
                    read += n;
                }
                ReadLine(); // the \r\n after the data block
                return data;
            }
        }
    }
}
