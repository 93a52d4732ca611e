// Stand-in for the Aliyun MNS SDK client (Aliyun.MNS.IMNS / MNSClient). The MNS service cannot be reached here, so
// a queue is a local folder of message files (see Queue.cs). Folder of a queue:
//   endpoint "file:///some/dir"  -> /some/dir/<queue name>
//   any other endpoint           -> <temp folder>/mns/<queue name>   (Path.GetTempPath(), e.g. /tmp/mns/<queue name>)
// The access key and secret are not needed by a local folder.
using System;
using System.IO;

namespace Aliyun.MNS
{
    public interface IMNS
    {
        Queue GetNativeQueue(string queueName);
    }

    public class MNSClient : IMNS
    {
        private readonly string _root;

        public MNSClient(string accessKeyId, string secretAccessKey, string endpoint)
        {
            _root = endpoint != null && endpoint.StartsWith("file:", StringComparison.OrdinalIgnoreCase)
                ? new Uri(endpoint).LocalPath
                : Path.Combine(Path.GetTempPath(), "mns");
        }

        public Queue GetNativeQueue(string queueName)
        {
            return new Queue(Path.Combine(_root, queueName));
        }
    }
}
