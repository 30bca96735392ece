/*
 * Fills the STF temperature and pressure values for one fixture, turning raw tenths into units by
 * dividing by 10.
 */
using System.Collections.Generic;
using Common;

namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// STF 设备的温压: 每个配置通道取其第一个辅助通道的温度 (0.1℃), 压力同 TSC132
        /// (工装第一个通道的辅助通道, 0.1 单位). 遇到不在线的通道即停止, 其后各项保持 0.
        /// </summary>
        private void GetSTFTempPressData(int ifixId, ref int[] iChannelIndex, ref float[] fTemp, ref float fPress)
        {
            fPress = (float)GetTsc132TestPress(ifixId) / 10;
            List<FixtureConfig> Cfg = _config.GetChlConfig(ifixId - 1);
            // Fixture IDs are 1-based: with FixCountEachDev at 4, fixtures 1–4 map to device 1 and
            // fixture 5 to device 2.
            ushort DevID = (ushort)((ifixId - 1) / Config.FixCountEachDev + 1);
            for (int i = 0; i < Cfg.Count; i++)
            {
                // The index is written before the online check, so the channel that stops the loop
                // still gets its number.
                iChannelIndex[i] = i + 1;
                Channel chl = Client.LookForChl(DeviceType, DevID, Cfg[i].UnitID, Cfg[i].ChlID);
                if (null == chl || !chl.IsOnline || !chl.IsAuxOnline) return;
                if (chl.ListAuxChl.Count <= 0) return;
                fTemp[i] = (float)(chl.ListAuxChl[0].Temp) / 10;
            }
        }
    }
}
