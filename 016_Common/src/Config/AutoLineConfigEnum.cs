/*
 * Enums for auto-line configuration, each with explicit numbers, so stored values stay fixed if
 * members are reordered.
 */
using System;

namespace Common
{
    /// <summary>
    /// 自动线配置用的枚举
    /// </summary>
    public class AutoLineConfigEnum
    {
        /// <summary>
        /// 高级保护参数文件的位置
        /// </summary>
        public enum AdvancedProtectionParamPath
        {
            /// <summary>
            /// Specified (1) and SpecifiedPath (4) are distinct values despite their similar names,
            /// and so are Default (0) and DefaultPath (3).
            /// </summary>
            Default = 0,
            Specified = 1,
            specifiedPath = 2,
            DefaultPath = 3,
            SpecifiedPath = 4,
        }

        /// <summary>
        /// 第三方(MES)的通道状态
        /// </summary>
        public enum ChannelStatus_ThirdParty
        {
            Normal = 0,
            falut = 1,
            quality = 2,
            repair = 3,
            NO = 4,
            Occupied = 5,
            Leisure = 6,
        }

        /// <summary>
        /// 心跳方式
        /// </summary>
        public enum HeartbeatFunctionSelection
        {
            heartbeatPackage = 0,
            cylinderValue = 1,
        }

        /// <summary>
        /// L52 通讯方式
        /// </summary>
        public enum L52SelectMode
        {
            /// <summary>
            /// ModBus_52, TCP and TCP_52 are three separate values: 0, 1 and 2.
            /// </summary>
            ModBus_52 = 0,
            TCP = 1,
            TCP_52 = 2,
        }
    }
}
