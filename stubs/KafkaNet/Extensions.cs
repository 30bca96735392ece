// Stand-in for the byte helpers of KafkaNet.Common (kafka-net client).
using System.Text;

namespace KafkaNet.Common
{
    public static class Extensions
    {
        public static string ToUtf8String(this byte[] value)
        {
            return value == null ? string.Empty : Encoding.UTF8.GetString(value);
        }
    }
}
