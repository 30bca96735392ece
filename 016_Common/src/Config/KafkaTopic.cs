using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// Kafka 主题种类: 拉线配置 (AutoLineSysConfig.ListTopic) 中每一项的类型, 配置界面以 Text 显示, 以 GetType 取回
    /// </summary>
    public static class KafkaTopic
    {
        public enum Type
        {
            Null = 0,
            /// <summary>系统主题</summary>
            System,
            /// <summary>MES Kafka 消息</summary>
            MesKafakMes,
            /// <summary>电池状态 (3PT)</summary>
            BTS_KEY_BatteryStates,
            /// <summary>电池告警 (3PT)</summary>
            BTS_KEY_BatteryWarming,
        }

        /// <summary>
        /// 所有启动方式都提供的主题种类
        /// </summary>
        public static readonly List<Type> DefaultType = new List<Type> { Type.System, Type.MesKafakMes };

        /// <summary>
        /// 预充/预放 (3PT) 启动方式另外提供的主题种类
        /// </summary>
        public static readonly List<Type> Default3ptType = new List<Type> { Type.BTS_KEY_BatteryStates, Type.BTS_KEY_BatteryWarming };

        public static string Text(Type t)
        {
            return t.ToString();
        }

        /// <summary>
        /// Text 的反向: 未知文本得到 Null
        /// </summary>
        public static Type GetType(string text)
        {
            foreach (Type t in Enum.GetValues(typeof(Type)))
            {
                if (Text(t) == text)
                {
                    return t;
                }
            }
            return Type.Null;
        }
    }
}
