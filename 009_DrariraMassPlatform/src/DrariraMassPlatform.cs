/*
 * A static platform client whose methods share one logger, set by Init and read by Start, Publish
 * and GetMassDatas under the same lock. Init must run first; until then Start and GetMassDatas
 * report the not-initialised text. With no connection configured, Start always reports an error,
 * Publish always returns false and GetMassDatas always returns an empty list.
 */
using System;
using System.Collections.Generic;

namespace Drarira.Mass.Platform
{
    /// <summary>
    /// 组件平台客户端: Init 初始化, Start 建立连接, Publish 推送实时数据, GetMassDatas 取动态参数,
    /// OnMassTriggerEvent 收到平台命令.
    /// 返回信息 ex 为 "0" 表示成功, 其余为错误信息.
    /// 本程序中没有平台的通讯地址与协议, 因此 Start 报告未连接, 未连接时 Publish/GetMassDatas 不发送并返回错误.
    /// </summary>
    public static class DrariraMassPlatform
    {
        /// <summary>
        /// Callers compare ex with this value; any other value is an error text.
        /// </summary>
        public const string Success = "0";
        private const string NotInit = "platform not initialised";
        private const string NotConnected = "platform not connected: no platform connection is configured";

        /// <summary>
        /// Guards only reads and writes of _logger; calls on the logger itself run outside the
        /// lock.
        /// </summary>
        private static readonly object _lock = new object();
        private static ILogger _logger;

        /// <summary>平台命令触发事件 (需要平台连接才会触发)</summary>
        public static event EventHandler<MassTriggerEvent> OnMassTriggerEvent;

        /// <summary>
        /// 初始化; logger 不可为空
        /// </summary>
        public static void Init(ILogger logger, out string ex)
        {
            // A null logger leaves any earlier logger in place.
            if (logger == null)
            {
                ex = "logger is null";
                return;
            }
            lock (_lock)
            {
                _logger = logger;
            }
            ex = Success;
        }

        /// <summary>
        /// 建立连接
        /// </summary>
        public static void Start(out string ex)
        {
            ILogger logger;
            lock (_lock)
            {
                // The logger is copied under the lock and used after release, so a concurrent Init
                // cannot swap it mid-call.
                logger = _logger;
            }
            if (logger == null)
            {
                ex = NotInit;
                return;
            }
            ex = NotConnected;
            logger.Error(ex);
        }

        /// <summary>
        /// 推送实时数据; 未连接时不发送, 返回 false
        /// </summary>
        public static bool Publish(List<DrariraRealTimeData> listData)
        {
            ILogger logger;
            lock (_lock)
            {
                logger = _logger;
            }
            if (logger != null)
            {
                // A null list is logged as 0 rows instead of throwing.
                logger.Warn(string.Format("Publish: {0} ({1} rows not sent)", NotConnected, listData == null ? 0 : listData.Count));
            }
            return false;
        }

        /// <summary>
        /// 按库位 (排/列/层) 与通道获取动态参数
        /// </summary>
        public static IList<MassParametricData> GetMassDatas(ushort row, ushort col, ushort tier, ushort channel, out string ex)
        {
            lock (_lock)
            {
                // Without Init the error is NotInit; after Init it is NotConnected.
                ex = _logger == null ? NotInit : NotConnected;
            }
            return new List<MassParametricData>();
        }

    }
}
