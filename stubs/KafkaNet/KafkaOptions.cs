// Stand-in for KafkaNet.Model.KafkaOptions and ConsumerOptions (kafka-net client): the broker address and a consumer's topic.
using System;

namespace KafkaNet.Model
{
    public class KafkaOptions
    {
        public KafkaOptions(params Uri[] kafkaServerUri)
        {
            KafkaServerUri = kafkaServerUri;
        }

        internal Uri[] KafkaServerUri { get; private set; }
    }

    public class ConsumerOptions
    {
        public ConsumerOptions(string topic, BrokerRouter router)
        {
        }
    }
}
