namespace Common
{
    /// <summary>
    /// MQTTHelper.SendMeesage 的发送方式
    /// </summary>
    public enum MqttSendMode
    {
        /// <summary>发布到给定的主题</summary>
        Topic,
    }
}
