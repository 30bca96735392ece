/*
 * Carries one received PUBLISH from MQTTHelper: its topic and its payload decoded as UTF-8 text,
 * both read-only.
 */
using System;

namespace Common
{
    /// <summary>
    /// 收到订阅主题的消息
    /// </summary>
    public class MqttSubscriptionEventArgs : EventArgs
    {
        public MqttSubscriptionEventArgs(string strTopic, string strMessage)
        {
            Topic = strTopic;
            Message = strMessage;
        }

        public string Topic { get; private set; }

        public string Message { get; private set; }
    }
}
