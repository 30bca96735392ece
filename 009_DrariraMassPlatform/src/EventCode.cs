namespace Drarira.Mass.Platform
{
    /// <summary>
    /// 平台触发事件的命令码 (MassTriggerEvent.EventCodes 中的值)
    /// </summary>
    public enum EventCode
    {
        /// <summary>通道暂停</summary>
        Pause,
        /// <summary>通道停止</summary>
        Stop,
        /// <summary>夹具暂停</summary>
        FixPause,
        /// <summary>夹具停止</summary>
        FixStop,
        /// <summary>开仓</summary>
        OpenBeb,
        /// <summary>MES 锁定通道</summary>
        MesLockChl,
    }
}
