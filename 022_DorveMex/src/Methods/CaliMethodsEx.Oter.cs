/*
 * Static checks used by calibration flows. They decide whether DV, DC or NDV is calibrated on its
 * own, or whether another type's KB is reused instead. They also find the main channel that
 * matches an auxiliary channel. Each check reads the system configuration and, where given, the
 * fixture box.
 */
using System;
using System.Collections.Generic;
using Common;
using Common.Cail;
using Network;

namespace DorveMex.Methods
{
    public partial class CaliMethodsEx
    {
        /// <summary>
        /// 其它判断: 某类型是否不单独校准(沿用另一类型的 KB), 辅助通道对应的主机通道
        /// </summary>
        public static class Oter
        {
            /// <summary>DV 不单独校准: 未选 DV, 或下位机/工装的 DV 沿用 CV</summary>
            public static bool GetNoCaliDV(CaliSystemConfig config, CailBox toolBox)
            {
                // With CalTypeDefault set, only the box's DVCopyCV flag can skip DV. Without
                // CalTypeDefault, DV is also skipped when bDV is not selected.
                return (!config.CalTypeDefault && !config.CaliTypeSel.bDV) || (toolBox != null && toolBox.DVCopyCV);
            }

            /// <summary>DC 不单独校准: 未选 DC, 或下位机/工装的 DC 沿用 CC</summary>
            public static bool GetNoCaliDC(CaliSystemConfig config, CailBox toolBox)
            {
                return (!config.CalTypeDefault && !config.CaliTypeSel.bDC) || (toolBox != null && toolBox.DCCopyCC);
            }

            /// <summary>NDV 不单独校准: 未选 NDV</summary>
            public static bool GetNoCaliNDV(CaliSystemConfig config, CailBox toolBox)
            {
                // The box argument plays no part here; only the configuration decides.
                return !config.CalTypeDefault && !config.CaliTypeSel.bNDV;
            }

            /// <summary>
            /// 辅助通道对应的主机通道: 同一设备号的主机(非辅助)设备上同序号的通道; 没有时记日志返回 null
            /// </summary>
            public static CaliChannel GetMainChl(Client client, CaliChannel caliChl, ITipLog logInfo)
            {
                foreach (Device dev in client.LookForAllDev())
                {
                    // The first device that has the same device ID but a different device type is
                    // taken, and its channel with the same RealChlIndex is returned.
                    if (dev.DevID == caliChl.DevID && dev.DevType != caliChl.DevType)
                    {
                        return client.GetCailChannel(dev.DevType, dev.DevID, caliChl.RealChlIndex);
                    }
                }
                // logInfo may be null, in which case the miss is not reported.
                if (logInfo != null)
                {
                    logInfo.SendTip(Log.Leaver.Err, string.Format("{0}: no main channel", caliChl));
                }
                return null;
            }
        }
    }
}
