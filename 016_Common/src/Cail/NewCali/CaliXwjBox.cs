using System;

namespace Common.NewCali
{
    /// <summary>
    /// 设备里的一块下位机(校准用), 每块8个通道
    /// </summary>
    public class CaliXwjBox
    {
        public CaliXwjBox(Device dev, int nXwjIndex)
        {
            DevType = dev.DevType;
            DevID = dev.DevID;
            XwjIndex = nXwjIndex;
            XwjID = nXwjIndex + 1;
        }

        public DevType.type DevType;
        public ushort DevID;

        /// <summary>下位机序号, 从0开始</summary>
        public int XwjIndex;

        /// <summary>下位机号, 从1开始</summary>
        public int XwjID;
    }
}
