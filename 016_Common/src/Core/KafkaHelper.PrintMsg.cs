namespace Common
{
    public partial class KafkaHelper
    {
        /// <summary>把每条发送的消息及结果打印到调试输出</summary>
        public bool PrintMsg { get; set; }
    }
}
