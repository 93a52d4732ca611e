// Stand-in for Enyim.Caching.MemcachedClient, a memcached client that no registry serves in the form 004 uses. It
// speaks memcached's binary protocol and, when Authentication.Type is set, authenticates each new connection with
// SASL PLAIN. Values are stored BinaryFormatter-serialised (flags 0). Only what 004 MemcachedContainer.cs calls. As
// the client did, a failed exchange gives false / null rather than an exception, and the connection is dropped.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Runtime.Serialization.Formatters.Binary;
using System.Security;
using System.Text;
using System.Threading;
using Enyim.Caching.Configuration;
using Enyim.Caching.Memcached;

namespace Enyim.Caching
{
    public class MemcachedClient
    {
        private const byte OpGet = 0x00, OpSet = 0x01, OpDelete = 0x04, OpFlush = 0x08, OpSaslAuth = 0x21;
        private readonly Node[] _nodes;

        public MemcachedClient(MemcachedClientConfiguration configuration)
        {
            var nodes = new List<Node>();
            foreach (IPEndPoint endPoint in configuration.Servers)
                nodes.Add(new Node(endPoint, configuration));
            _nodes = nodes.ToArray();
        }

        public bool Store(StoreMode mode, string key, object value)
        {
            return Store(key, value, 0);
        }

        public bool Store(StoreMode mode, string key, object value, TimeSpan validFor)
        {
            uint seconds = (uint)validFor.TotalSeconds;
            // memcached reads more than 30 days as an absolute unix time
            if (seconds > 30 * 24 * 3600)
                seconds = (uint)(DateTime.UtcNow.Add(validFor) - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalSeconds;
            return Store(key, value, seconds);
        }

        public object Get(string key)
        {
            Response response = NodeFor(key).Execute(OpGet, key, new byte[0], new byte[0]);
            if (response == null || response.Status != 0)
                return null;
            using (var ms = new MemoryStream(response.Value))
                return new BinaryFormatter().Deserialize(ms);
        }

        public bool Remove(string key)
        {
            Response response = NodeFor(key).Execute(OpDelete, key, new byte[0], new byte[0]);
            return response != null && response.Status == 0;
        }

        public void FlushAll()
        {
            foreach (Node node in _nodes)
                node.Execute(OpFlush, "", new byte[0], new byte[0]);
        }

        private bool Store(string key, object value, uint expiration)
        {
            byte[] data;
            using (var ms = new MemoryStream())
            {
                new BinaryFormatter().Serialize(ms, value);
                data = ms.ToArray();
            }
            byte[] extras = new byte[8]; // flags 0, then expiration
            WriteUInt32(extras, 4, expiration);
            Response response = NodeFor(key).Execute(OpSet, key, extras, data);
            return response != null && response.Status == 0;
        }

        private Node NodeFor(string key)
        {
            // FNV-1a: the same key picks the same server in every process
            uint hash = 2166136261;
            foreach (byte b in Encoding.UTF8.GetBytes(key))
                hash = (hash ^ b) * 16777619;
            // Keys are assigned to servers by hash modulo the server count, so changing the server
            // list moves most keys to another server. Enyim's default locator uses a
            // consistent-hash ring, which moves only a share of them.
            return _nodes[hash % (uint)_nodes.Length];
        }

        private static void WriteUInt32(byte[] buffer, int offset, uint value)
        {
            buffer[offset] = (byte)(value >> 24);
            buffer[offset + 1] = (byte)(value >> 16);
            buffer[offset + 2] = (byte)(value >> 8);
            buffer[offset + 3] = (byte)value;
        }

        private class Response
        {
            public int Status;
            public byte[] Value;
        }

        /// <summary>One server and its pool of connections (at most MaxPoolSize at a time).</summary>
        private class Node
        {
            private readonly IPEndPoint _endPoint;
            private readonly Type _authenticatorType;
            private readonly Dictionary<string, object> _authParameters;
            private readonly SemaphoreSlim _slots;
            private readonly Stack<NetworkStream> _idle = new Stack<NetworkStream>();

            public Node(IPEndPoint endPoint, MemcachedClientConfiguration configuration)
            {
                _endPoint = endPoint;
                _authenticatorType = configuration.Authentication.Type;
                _authParameters = configuration.Authentication.Parameters;
                _slots = new SemaphoreSlim(configuration.SocketPool.MaxPoolSize);
            }

            /// <summary>One request and its response; null when the server could not be used.</summary>
            public Response Execute(byte opcode, string key, byte[] extras, byte[] value)
            {
                // Three timings are fixed here: the 10-second wait for a free connection, and the
                // 10-second send and receive timeouts set in Open. Enyim takes these times from
                // the SocketPool settings, but of those settings this stub reads only MaxPoolSize.
                if (!_slots.Wait(TimeSpan.FromSeconds(10)))
                    return null;
                NetworkStream stream = null;
                try
                {
                    lock (_idle)
                        stream = _idle.Count > 0 ? _idle.Pop() : null;
                    if (stream == null)
                        stream = Open();
                    Response response = Send(stream, opcode, key, extras, value);
                    lock (_idle)
                        _idle.Push(stream);
                    return response;
                }
                catch (Exception ex) when (ex is IOException || ex is SocketException || ex is SecurityException)
                {
                    // After a failure, the same server is tried again on the next call. Enyim
                    // instead marks a failing node dead and leaves it out until it can be reached
                    // again.
                    if (stream != null)
                        stream.Close();
                    return null;
                }
                finally
                {
                    _slots.Release();
                }
            }

            private NetworkStream Open()
            {
                var socket = new Socket(_endPoint.AddressFamily, SocketType.Stream, ProtocolType.Tcp) { ReceiveTimeout = 10000, SendTimeout = 10000 };
                socket.Connect(_endPoint);
                var stream = new NetworkStream(socket, true);
                if (_authenticatorType != null)
                {
                    // The authentication type must be PlainTextAuthenticator here, while Enyim
                    // accepts any ISaslAuthenticationProvider.
                    var authenticator = (PlainTextAuthenticator)Activator.CreateInstance(_authenticatorType);
                    authenticator.Initialize(_authParameters);
                    Response response = Send(stream, OpSaslAuth, authenticator.Type, new byte[0], authenticator.Authenticate());
                    if (response.Status != 0)
                    {
                        stream.Close();
                        throw new SecurityException("memcached SASL authentication failed: " + Encoding.UTF8.GetString(response.Value));
                    }
                }
                return stream;
            }

            private static Response Send(NetworkStream stream, byte opcode, string key, byte[] extras, byte[] value)
            {
                byte[] keyBytes = Encoding.UTF8.GetBytes(key);
                int bodyLength = extras.Length + keyBytes.Length + value.Length;
                byte[] request = new byte[24 + bodyLength];
                request[0] = 0x80; // request magic
                request[1] = opcode;
                request[2] = (byte)(keyBytes.Length >> 8);
                request[3] = (byte)keyBytes.Length;
                request[4] = (byte)extras.Length;
                WriteUInt32(request, 8, (uint)bodyLength);
                Buffer.BlockCopy(extras, 0, request, 24, extras.Length);
                Buffer.BlockCopy(keyBytes, 0, request, 24 + extras.Length, keyBytes.Length);
                Buffer.BlockCopy(value, 0, request, 24 + extras.Length + keyBytes.Length, value.Length);
                stream.Write(request, 0, request.Length);

                byte[] header = Read(stream, 24);
                int responseKeyLength = (header[2] << 8) | header[3];
                int responseExtrasLength = header[4];
                int responseBodyLength = (header[8] << 24) | (header[9] << 16) | (header[10] << 8) | header[11];
                byte[] body = Read(stream, responseBodyLength);
                int skip = responseExtrasLength + responseKeyLength;
                byte[] responseValue = new byte[responseBodyLength - skip];
                Buffer.BlockCopy(body, skip, responseValue, 0, responseValue.Length);
                return new Response { Status = (header[6] << 8) | header[7], Value = responseValue };
            }

            private static byte[] Read(NetworkStream stream, int length)
            {
                var data = new byte[length];
                for (int read = 0; read < length;)
                {
                    int n = stream.Read(data, read, length - read);
                    if (n <= 0)
                        throw new IOException("memcached closed the connection.");
                    read += n;
                }
                return data;
            }
        }
    }
}
