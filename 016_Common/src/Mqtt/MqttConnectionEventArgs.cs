/*
 * Carries the new state raised by MQTTHelper: true after a successful connect, false after a
 * close.
 */
using System;

namespace Common
{
    /// <summary>
    /// MQTT 连接状态变化 (连上或断开)
    /// </summary>
    public class MqttConnectionEventArgs : EventArgs
    {
        public MqttConnectionEventArgs(bool bConnected)
        {
            IsConnected = bConnected;
        }

        public bool IsConnected { get; private set; }
    }
}
