// Stand-in for the Aliyun MNS SDK's Aliyun.MNS.Model message and response types (members 004 SysMailFailedHelper reads).
namespace Aliyun.MNS.Model
{
    public class Message
    {
        public string Body { get; internal set; }
        public string ReceiptHandle { get; internal set; }
    }

    public class ReceiveMessageResponse
    {
        public Message Message { get; internal set; }
    }

    public class DeleteMessageResponse
    {
    }
}
