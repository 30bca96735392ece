// Stand-in for KafkaNet.BrokerRouter, Producer and Consumer (kafka-net client). No Kafka broker is
// reached from here: a send fails as with no broker reachable, and a consumer receives no message.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using KafkaNet.Model;
using KafkaNet.Protocol;

namespace KafkaNet
{
    public class BrokerRouter
    {
        public BrokerRouter(KafkaOptions kafkaOptions)
        {
            _options = kafkaOptions;
        }

        private readonly KafkaOptions _options;

        internal string Brokers
        {
            get { return _options == null || _options.KafkaServerUri == null ? string.Empty : string.Join(",", _options.KafkaServerUri.Select(u => u.ToString())); }
        }
    }

    public class Producer
    {
        private readonly BrokerRouter _router;

        public Producer(BrokerRouter brokerRouter, int maximumAsyncRequests = 20, int maximumMessageBuffer = 1000)
        {
            _router = brokerRouter;
        }

        /// <summary>
        /// Sends the messages to the topic. The returned task faults: no broker can be reached.
        /// </summary>
        public Task SendMessageAsync(string topic, IEnumerable<Message> messages, MessageCodec codec = MessageCodec.CodecNone)
        {
            return Task.Run(() =>
            {
                throw new InvalidOperationException(string.Format("Kafka broker not reachable ({0}), topic {1}", _router.Brokers, topic));
            });
        }
    }

    public class Consumer
    {
        public Consumer(ConsumerOptions options)
        {
        }

        /// <summary>
        /// Messages of the topic as they arrive. No broker can be reached, so none arrive and the
        /// sequence ends at once.
        /// </summary>
        public IEnumerable<Message> Consume()
        {
            return Enumerable.Empty<Message>();
        }
    }
}
