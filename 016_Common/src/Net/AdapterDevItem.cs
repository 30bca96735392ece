/*
 * Plain data record for one device in an adapter setup; the constructor sets all four fields, and
 * DevUid is derived from the device type and number.
 */
using System;

namespace Common
{
    /// <summary>
    /// 可作转换器或绑到转换器上的一台设备: 服务器IP, 设备类型, 设备号, 转换器类型
    /// </summary>
    public class AdapterDevItem
    {
        public string SvrIP = string.Empty;
        public DevType.type DevTypee;
        public ushort DevID;
        public DevType.AdapterTypes AdapterType;

        public uint DevUid
        {
            // Recomputed on each read, so it follows later changes to DevTypee or DevID.
            get { return ValueValidate.MakeDevUid((byte)DevTypee, DevID); }
        }

        public AdapterDevItem(string svrIP, DevType.type devType, ushort devID, DevType.AdapterTypes adapterType)
        {
            SvrIP = svrIP;
            DevTypee = devType;
            DevID = devID;
            AdapterType = adapterType;
        }
    }
}
