/*
 * Uses one static helper that returns its choice through two ref arrays. The caller must fill
 * status with its default columns before the call, because only mergeStatus is set on every path.
 */
namespace Common
{
    /// <summary>
    /// 自动线Plus夹具状态表的表头: 按设备的 PLC 类型给出状态列和要合并单元格的状态列
    /// (与非 Plus 自动线按启动模式的选法相同)
    /// </summary>
    public static class FixStatusMenuHead
    {
        /// <summary>
        /// PLC 类型有自己的状态列时替换 status; mergeStatus 总是替换(其他类型用自动线的合并列)
        /// </summary>
        public static void GetStatusAndmergeStatus(Device.PlcType plcType, ref PlcStatus.type[] status, ref PlcStatus.type[] mergeStatus)
        {
            // Several PLC types share a branch. For example, plcM2AU, _M2AU and em_M2au_minicell
            // all get the M2AU status columns together with the M6R merge columns.
            switch (plcType)
            {
                case Device.PlcType.plcM2AU:
                case Device.PlcType._M2AU:
                case Device.PlcType.em_M2au_minicell:
                    status = PlcStatus.AllM2AuStatus;
                    mergeStatus = PlcStatus.MergeM6RStatus;
                    break;
                case Device.PlcType._117:
                case Device.PlcType.i3PT:
                case Device.PlcType.PlcLy3PtHighPrecision:
                case Device.PlcType.PLC_LY3PT_COMEOUT_ALL:
                    status = PlcStatus.All3PTFormStatus;
                    mergeStatus = PlcStatus.Merge3PTStatus;
                    break;
                // 10PPM, and later MTW and eMTW, get their own status columns but reuse the
                // auto-line merge columns.
                case Device.PlcType.PLC_10PPM:
                    status = PlcStatus.All10PPMStatus;
                    mergeStatus = PlcStatus.MergeAutoLineStatus;
                    break;
                case Device.PlcType.PLC_TFE:
                    status = PlcStatus.AllShortingTFEStatus;
                    mergeStatus = PlcStatus.MergeShortingTFEStatus;
                    break;
                case Device.PlcType.eMTW:
                case Device.PlcType.MTW:
                    status = PlcStatus.AllMTW_5_10_Status;
                    mergeStatus = PlcStatus.MergeAutoLineStatus;
                    break;
                // Any other type, including enum members added later, keeps the caller's status
                // array unchanged and only receives the auto-line merge columns.
                default:
                    mergeStatus = PlcStatus.MergeAutoLineStatus;
                    break;
            }
        }
    }
}
