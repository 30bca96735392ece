// Stand-in for KafkaNet.Protocol.Message and MessageCodec (kafka-net client): a Kafka message and its compression.
using System.Text;

namespace KafkaNet.Protocol
{
    public enum MessageCodec
    {
        CodecNone = 0,
    }

    public class Message
    {
        public Message(string value, string key = null)
        {
            Value = value == null ? null : Encoding.UTF8.GetBytes(value);
        }

        public byte[] Value { get; private set; }
    }
}
