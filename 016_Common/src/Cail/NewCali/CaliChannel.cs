/*
 * Holds one lower-unit channel for the new calibration screen: its box, that box's XwjID, and a
 * one-based channel number.
 */
using System;

namespace Common.NewCali
{
    /// <summary>
    /// 校准通道: 设备内的实际通道序号nRealIndex = XwjIndex*8 + 板内序号
    /// </summary>
    public class CaliChannel
    {
        public CaliChannel(CaliXwjBox box, int nRealIndex)
        {
            Box = box;
            XwjID = box.XwjID;
            // Real index 19 gives ChlID 20.
            ChlID = nRealIndex + 1;
        }

        public CaliXwjBox Box;
        public int XwjID;

        /// <summary>设备内通道号, 从1开始</summary>
        public int ChlID;

        /// <summary>通道被校准占用</summary>
        public bool IsOccupy;
    }
}
