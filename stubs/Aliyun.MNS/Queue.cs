// Stand-in for Aliyun.MNS.Queue: a queue kept as a folder (chosen by MNSClient). A message is a file "<name>.msg"
// whose UTF-8 text is the message body (write it under another name first, then rename it to .msg); messages are
// received in ordinal order of their file names. Receiving renames the file to "<receipt handle>.recv" (hidden from
// other receivers); DeleteMessage(handle) removes it, and a received message not deleted within 30 seconds is
// received again, as MNS redelivers it.
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using Aliyun.MNS.Model;

namespace Aliyun.MNS
{
    public class Queue
    {
        private static readonly TimeSpan VisibilityTimeout = TimeSpan.FromSeconds(30);
        private readonly string _folder;

        public Queue(string folder)
        {
            _folder = folder;
            Directory.CreateDirectory(folder);
        }

        /// <summary>Waits up to waitSeconds for a message; throws when none came.</summary>
        public ReceiveMessageResponse ReceiveMessage(uint waitSeconds)
        {
            DateTime deadline = DateTime.UtcNow.AddSeconds(waitSeconds);
            while (true)
            {
                Message message = TryReceive();
                if (message != null)
                    return new ReceiveMessageResponse { Message = message };
                if (DateTime.UtcNow >= deadline)
                    throw new InvalidOperationException("Message not exist.");
                Thread.Sleep(200);
            }
        }

        public DeleteMessageResponse DeleteMessage(string receiptHandle)
        {
            string name = Path.GetFileName(receiptHandle ?? "");
            string file = Path.Combine(_folder, name);
            if (!name.EndsWith(".recv") || !File.Exists(file))
                throw new InvalidOperationException("The receipt handle is not valid: " + receiptHandle);
            File.Delete(file);
            return new DeleteMessageResponse();
        }

        private Message TryReceive()
        {
            DateTime redeliverBefore = DateTime.UtcNow - VisibilityTimeout;
            foreach (string file in Directory.GetFiles(_folder).OrderBy(f => f, StringComparer.Ordinal))
            {
                bool ready = file.EndsWith(".msg")
                    || (file.EndsWith(".recv") && File.GetLastWriteTimeUtc(file) < redeliverBefore);
                if (!ready)
                    continue;
                string handle = Guid.NewGuid().ToString("N") + ".recv";
                string claimed = Path.Combine(_folder, handle);
                try
                {
                    File.Move(file, claimed);
                }
                catch (IOException)
                {
                    continue; // taken by another receiver
                }
                File.SetLastWriteTimeUtc(claimed, DateTime.UtcNow);
                return new Message { Body = File.ReadAllText(claimed, Encoding.UTF8), ReceiptHandle = handle };
            }
            return null;
        }
    }
}
