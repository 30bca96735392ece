/*
 * Collects pressure readings from an auxiliary channel's custom data into listPress, clearing and
 * rebuilding the list on every builder call.
 */
using System.Collections.Generic;
using Common;

namespace AutoLineLogistics.Offer.Other
{
    /// <summary>
    /// 自定义辅助通道 (plcCustom / 中位机 ZWJ) 的数据: 取其中的压力值
    /// </summary>
    public class AuxCustom
    {
        /// <summary>压力值, 按数据在辅助通道中的顺序</summary>
        public List<double> listPress { get; } = new List<double>();

        /// <summary>
        /// 从辅助通道的自定义数据中取出压力: 类型为 P 的 16 位数据, 以及单位为 kPa 的带单位数据
        /// </summary>
        public void builder(AuxChl aux)
        {
            listPress.Clear();
            if (aux == null)
            {
                return;
            }
            // Type and value lists are walked together up to the shorter length, so a value
            // without a matching type entry is ignored.
            for (int i = 0; i < aux.ListCustomData.Count && i < aux.ListCustomDataType.Count; i++)
            {
                if (aux.ListCustomDataType[i] == (int)DataFlag.Custom.P)
                {
                    listPress.Add(aux.ListCustomData[i]);
                }
            }
            // kPa values are appended after all P-type values, so the two sources are not
            // interleaved.
            for (int i = 0; i < aux.ListCustomDData.Count && i < aux.ListCustomDDataType.Count; i++)
            {
                if (aux.ListCustomDDataType[i] == (int)DataFlag.CustomDUnit.kPa)
                {
                    listPress.Add(aux.ListCustomDData[i]);
                }
            }
        }
    }
}
