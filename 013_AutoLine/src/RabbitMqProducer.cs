/*
 * Publishes text to RabbitMQ, opening and disposing a fresh connection and channel on every
 * Produce call, so nothing is held between messages.
 */
using System.Text;
using RabbitMQ.Client;

namespace AutoLine
{
    /// <summary>
    /// 把一条文本发到配置的队列 (默认交换机, 路由键即队列名; 队列持久, 消息持久)
    /// </summary>
    public class RabbitMqProducer
    {
        private readonly RabbitMqConfig _cfg;

        public RabbitMqProducer(RabbitMqConfig cfg)
        {
            _cfg = cfg;
        }

        public void Produce(string text)
        {
            ConnectionFactory factory = new ConnectionFactory
            {
                HostName = _cfg.HostName,
                Port = _cfg.Port,
                UserName = _cfg.UserName,
                Password = _cfg.Password,
            };
            using (IConnection connection = factory.CreateConnection())
            using (IModel channel = connection.CreateModel())
            {
                // The queue is durable, not exclusive and not auto-delete; if a queue of this name
                // already exists with other flags, the broker rejects the declare.
                channel.QueueDeclare(_cfg.QueueName, true, false, false, null);
                IBasicProperties props = channel.CreateBasicProperties();
                props.Persistent = true;
                // The text is sent as UTF-8 bytes.
                channel.BasicPublish(string.Empty, _cfg.QueueName, props, Encoding.UTF8.GetBytes(text));
            }
        }
    }
}
