/*
 * Connection settings read by RabbitMqProducer: broker host, port, credentials and the queue to
 * publish to.
 */
namespace AutoLine
{
    /// <summary>
    /// RabbitMQ 连接: 主机、端口、账号、队列
    /// </summary>
    [System.Serializable]
    public class RabbitMqConfig
    {
        public string HostName { get; set; }
        public int Port { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        public string QueueName { get; set; }
    }
}
