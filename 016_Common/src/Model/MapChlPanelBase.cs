namespace Common
{
    /// <summary>
    /// 通道映射图上的一格: 单元号-通道号(从 1 起), 辅助通道号(0 表示主通道格)
    /// </summary>
    public class MapChlPanelBase
    {
        public uint MapUnitID { get; set; }

        public uint MapChlID { get; set; }

        /// <summary>
        /// 0: 主通道; 其他: 该主通道下第几个辅助通道
        /// </summary>
        public uint MapAuxChlID { get; set; }
    }
}
