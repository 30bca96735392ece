/*
 * Every public signal goes through Get. Get picks the point name for the configured PLC type and
 * reads it at the fixture's zero-based index.
 */
using AutoLineLogistics.Static;
using Common;
using static Common.AutoLinePlusConfig;
using static Common.Device;

namespace AutoLineLogistics.Offer.Plc
{
    /// <summary>
    /// 夹具的 PLC 信号: 有料、请求启动、夹具已压合。按配置的 PLC 类型从夹具首台设备的 PLC 状态中读取
    /// (夹具号-1 为 PLC 中的夹具序号); 设备不在线或该 PLC 类型没有这些信号时为 false, 夹具停在当前工序
    /// </summary>
    public static class GetPlcStatus
    {
        private enum Signal { Close, HaveMaterial, Req }

        /// <summary>有料</summary>
        public static bool bHaveMaterial(FixStatusPlus fix) { return Get(fix, Signal.HaveMaterial); }

        /// <summary>请求启动</summary>
        public static bool bReq(FixStatusPlus fix) { return Get(fix, Signal.Req); }

        /// <summary>夹具已压合</summary>
        public static bool bClose(FixStatusPlus fix) { return Get(fix, Signal.Close); }

        private static bool Get(FixStatusPlus fix, Signal signal)
        {
            // Only the first device in ListDevID is consulted; an empty list or a missing client
            // gives false.
            if (fix.ListDevID.Count < 1 || ConfigVariable.Instance.Client == null) return false;
            Device dev = ConfigVariable.Instance.Client.LookForDev(ConfigVariable.Instance.devType, (ushort)fix.ListDevID[0]);
            if (dev == null || !dev.IsOnline) return false;
            // FixtureID is one-based and the PLC index is zero-based, so fixture 1 reads index 0.
            int index = fix.FixtureID - 1;

            switch (ConfigVariable.Instance.ConfigPlus.devPlcType)
            {
                case PlcType._112:
                    if (dev.PlcStatuss == null) return false;
                    // For the 112 type, Close reads JZEnable, HaveMaterial reads FJYData and Req
                    // reads MG_KSData. MiniCell uses the same point names on its own status
                    // object.
                    return dev.PlcStatuss.GetPlcStatus(signal == Signal.Close ? Device.PlcStatus.type.JZEnable
                        : signal == Signal.HaveMaterial ? Device.PlcStatus.type.FJYData : Device.PlcStatus.type.MG_KSData, index);
                case PlcType._MiniCell:
                    if (dev.PlcMiniCellStatus == null) return false;
                    return dev.PlcMiniCellStatus.GetPlcStatus(signal == Signal.Close ? Device.PlcMiniCell.type.JZEnable
                        : signal == Signal.HaveMaterial ? Device.PlcMiniCell.type.FJYData : Device.PlcMiniCell.type.MG_KSData, index);
                case PlcType._M2AU:
                    // M2AU reads through a static method on Device.PlcM2AU instead of a per-device
                    // status object, but still only after the device online check above.
                    return Device.PlcM2AU.GetPlcStatus(index, signal == Signal.Close ? Device.PlcM2AU.type.JZKSBZ
                        : signal == Signal.HaveMaterial ? Device.PlcM2AU.type.DD_HJJCBZ : Device.PlcM2AU.type.DD_KSBZ);
                default:
                    return false;
            }
        }
    }
}
