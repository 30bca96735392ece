/*
 * Holds global protection limits as invariant-culture text, loads them from an INI-style file in
 * the config directory, and packs them into bytes for a device. Load reads the shared section
 * first. For a single device it then reads that device's own section, passing the shared result in
 * as the starting object. Encode appends fifteen 4-byte floats in a fixed order and then four
 * single-byte flags, so every call adds the same number of bytes.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace Common
{
    /// <summary>
    /// 全局保护参数(随工步下发到设备). 数值以基本单位的文本保存, 空表示不设.
    /// 存在配置目录的 GlobalPrt.iconf: 节 GlobalPrt 为所有设备共用, 节 GlobalPrt_设备号 为单台设备的
    /// </summary>
    [Serializable]
    public class SysGlobalPrt
    {
        public const string GlobalPrtFile = "GlobalPrt.iconf";

        public const string GlobalPrtApp = "GlobalPrt";

        [IniConventionalAttributes]
        public string FanOpenTime { get; set; } = "";

        [IniConventionalAttributes]
        public string FanCloseTime { get; set; } = "";

        [IniConventionalAttributes]
        public string CommunicateErrTime { get; set; } = "";

        [IniConventionalAttributes]
        public string FireTempH { get; set; } = "";

        [IniConventionalAttributes]
        public string FireTempL { get; set; } = "";

        [IniConventionalAttributes]
        public string FixErrVoltH { get; set; } = "";

        [IniConventionalAttributes]
        public string FixErrVoltL { get; set; } = "";

        [IniConventionalAttributes]
        public string FixErrAuxVoltH { get; set; } = "";

        [IniConventionalAttributes]
        public string FixErrAuxVoltL { get; set; } = "";

        [IniConventionalAttributes]
        public string ReleaseP1 { get; set; } = "";

        [IniConventionalAttributes]
        public string ReleaseP2 { get; set; } = "";

        [IniConventionalAttributes]
        public string ReleaseT1 { get; set; } = "";

        [IniConventionalAttributes]
        public string ReleaseT2 { get; set; } = "";

        [IniConventionalAttributes]
        public string PressCheckCnd { get; set; } = "";

        [IniConventionalAttributes]
        public string PressCheckVoltL { get; set; } = "";

        [IniConventionalAttributes]
        public byte ZeroRecord { get; set; }

        [IniConventionalAttributes]
        public byte PrtWhenPanErr { get; set; }

        [IniConventionalAttributes]
        public byte IsCCDelaySampling { get; set; }

        [IniConventionalAttributes]
        public bool IsRevDataAddTime { get; set; }

        [IniConventionalAttributes]
        public bool RemoteServer { get; set; }

        public SysGlobalPrt Clone()
        {
            // MemberwiseClone makes a shallow copy. That is enough here because every property is
            // a string, byte or bool, and strings are immutable.
            return (SysGlobalPrt)MemberwiseClone();
        }

        /// <summary>
        /// 所有设备共用的全局保护
        /// </summary>
        public static SysGlobalPrt Load()
        {
            // devUid 0 plays no part, because bApplyToAll is true and only the shared section is
            // read.
            return Load(true, 0);
        }

        /// <summary>
        /// bApplyToAll 为 true 时取共用的全局保护, 否则取该设备的(没有时取共用的)
        /// </summary>
        public static SysGlobalPrt Load(bool bApplyToAll, uint devUid)
        {
            // When the file is absent, the new instance comes back with all text empty and all
            // flags zero or false.
            string file = Path.Combine(BTS.ConfigDir(), GlobalPrtFile);
            SysGlobalPrt prt = new SysGlobalPrt();
            if (!File.Exists(file))
            {
                return prt;
            }
            // Reads the shared GlobalPrt section into the fresh instance.
            prt = IniAttribute.LoadIniConfig<SysGlobalPrt>(prt, file, GlobalPrtApp);
            if (!bApplyToAll)
            {
                // The section name is GlobalPrt_ followed by the device number; for example,
                // devUid 3 reads section GlobalPrt_3.
                prt = IniAttribute.LoadIniConfig<SysGlobalPrt>(prt, file, GlobalPrtApp + "_" + devUid);
            }
            return prt;
        }

        /// <summary>
        /// 按顺序编码到下发给设备的数据: 每个数值4字节小端浮点(空为0), 再是各开关1字节
        /// </summary>
        public void Encode(List<byte> list, Device dev)
        {
            // The array order fixes the byte layout: 15 values × 4 bytes = 60 bytes, then 4 flag
            // bytes, 64 bytes in all.
            foreach (string str in new string[] { FanOpenTime, FanCloseTime, CommunicateErrTime, FireTempH, FireTempL, FixErrVoltH, FixErrVoltL, FixErrAuxVoltH, FixErrAuxVoltL, ReleaseP1, ReleaseP2, ReleaseT1, ReleaseT2, PressCheckCnd, PressCheckVoltL })
            {
                float value;
                // Invariant culture means "1.5" parses with a dot whatever the PC locale is.
                // Empty, null or non-numeric text becomes 0, so "" is written as four zero bytes.
                if (!float.TryParse(str, NumberStyles.Float, CultureInfo.InvariantCulture, out value))
                {
                    value = 0;
                }
                // BitConverter uses the host's byte order, which is little-endian on usual Windows
                // machines.
                list.AddRange(BitConverter.GetBytes(value));
            }
            list.Add(ZeroRecord);
            list.Add(PrtWhenPanErr);
            list.Add(IsCCDelaySampling);
            // The bool is mapped to 1 or 0 so that it takes one byte, like the byte flags before
            // it.
            list.Add((byte)(IsRevDataAddTime ? 1 : 0));
        }
    }
}
