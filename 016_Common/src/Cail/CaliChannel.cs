/*
 * Identifies one device channel for calibration by device type, device ID and two zero-based
 * indexes: one within its lower-unit board of eight channels and one across the whole device. Each
 * constructor takes one index and derives the other through the factor of eight.
 */
using System;

namespace Common.Cail
{
    /// <summary>
    /// 校准用的一个设备通道: 设备内实际通道序号 nChlRealIndex = 下位机序号*8 + 板内序号
    /// </summary>
    public class CaliChannel
    {
        public CaliChannel(CailBox box, int nChlIndex)
        {
            Box = box;
            DevType = box.DevType;
            DevID = box.DevID;
            ChlIndex = nChlIndex;
            // Example: XwjIndex 2 and board index 3 give 2*8+3 = 19. xwjIndex gives back XwjIndex
            // only while nChlIndex stays below 8.
            RealChlIndex = box.XwjIndex * 8 + nChlIndex;
        }

        public CaliChannel(DevType.type devType, ushort sDevID, int nChlRealIndex)
        {
            DevType = devType;
            DevID = sDevID;
            RealChlIndex = nChlRealIndex;
            // Box stays null on this path. Device index 19 gives board index 3.
            ChlIndex = nChlRealIndex % 8;
        }

        public CailBox Box;
        public DevType.type DevType;
        public ushort DevID;

        /// <summary>板内通道序号, 从0开始</summary>
        public int ChlIndex;

        /// <summary>设备内通道序号, 从0开始</summary>
        public int RealChlIndex;

        /// <summary>板内通道号, 从1开始 (KB 表的通道号)</summary>
        public int ChlID { get { return ChlIndex + 1; } }

        /// <summary>所在下位机序号, 从0开始</summary>
        public int xwjIndex { get { return RealChlIndex / 8; } }

        /// <summary>通道被校准占用</summary>
        public bool IsOccupy;

        /// <summary>通道已进入校准</summary>
        public bool IsStartCali;

        public override string ToString()
        {
            // The channel shows one-based here. CaliSystemConfig.dicDevChlAndToolChlMap and the
            // CaliGridDate keys embed this text.
            return string.Format("{0}-{1}-{2}", Box != null && Box.Dev != null ? Box.Dev.IP : string.Empty, DevID, RealChlIndex + 1);
        }
    }
}
