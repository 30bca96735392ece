/*
 * Answers questions about the fixture-to-device mapping table, where each row has a grid index
 * nIndex, a FixID and a DevID, and one fixture may own several rows. GetZwjDevID turns a
 * fixture-relative device number into a real device ID. FindFixID uses it to find which fixture's
 * channel configuration matches a given device, unit and channel.
 */
using System.Collections.Generic;
using System.Linq;
using AutoLineLogistics.Static;
using static Common.AutoLinePlusConfig;

namespace AutoLineLogistics.Offer.GetDevFixID
{
    /// <summary>
    /// 夹具与设备的对应 (ConfigPlus.listFixDeviceMapping: 一个夹具可对应多台设备, 每条对应是表格的一行 nIndex)
    /// </summary>
    public static class DFPMore
    {
        private static IEnumerable<ConfigInterface.FixDeviceMapping> Mapping
        {
            get { return ConfigVariable.Instance.ConfigPlus.listFixDeviceMapping; }
        }

        /// <summary>
        /// 表格第 nIndex 行对应的夹具和设备; 没有这一行时为 null
        /// </summary>
        public static ConfigInterface.FixDeviceMapping GetFixDeviceMappingByDataGrid_nIndex(int nIndex)
        {
            return Mapping.FirstOrDefault(f => f.nIndex == nIndex);
        }

        /// <summary>
        /// 通道配置中的设备号 (夹具内从 1 起的第几台) 换成实际设备号: 夹具对应的设备按表格行排序后的第 sCfgDevID 台.
        /// 夹具没有对应设备或序号超出时, 配置的设备号即实际设备号.
        /// </summary>
        public static ushort GetZwjDevID(int nFixID, ushort sCfgDevID)
        {
            // Example: fixture 2 has rows nIndex 4 → device 7 and nIndex 5 → device 9. For this
            // fixture, sCfgDevID 2 picks the second row by nIndex and returns 9, while 0 or 3 is
            // returned unchanged.
            List<ConfigInterface.FixDeviceMapping> devs = Mapping.Where(f => f.FixID == nFixID).OrderBy(f => f.nIndex).ToList();
            if (sCfgDevID >= 1 && sCfgDevID <= devs.Count)
            {
                return (ushort)devs[sCfgDevID - 1].DevID;
            }
            return sCfgDevID;
        }

        /// <summary>
        /// 表格第 nGridIndex 行所在夹具占用的行范围 (同一夹具的行合并显示)
        /// </summary>
        public static bool GetTableBoundaries(int nGridIndex, out int nStart, out int nEnd)
        {
            nStart = nEnd = -1;
            ConfigInterface.FixDeviceMapping row = GetFixDeviceMappingByDataGrid_nIndex(nGridIndex);
            if (row == null)
            {
                return false;
            }
            List<int> rows = Mapping.Where(f => f.FixID == row.FixID).Select(f => f.nIndex).ToList();
            // The list is never empty because it includes the row found above; start and end are
            // the smallest and largest nIndex among that fixture's rows.
            nStart = rows.Min();
            nEnd = rows.Max();
            return true;
        }

        /// <summary>
        /// 由设备号、单元号、通道号找到配置了该通道的夹具号; 找不到时为 0
        /// </summary>
        public static int FindFixID(int nDevID, int nUnitID, int nChlID)
        {
            AutoLineConfigPlus config = ConfigVariable.Instance.ConfigPlus;
            foreach (FixStatusPlus fix in ConfigVariable.Instance.ListFixStatusPlus)
            {
                // Channel configs are indexed from zero, so FixtureID 1 reads index 0. Fixtures
                // are scanned in list order and the first match wins.
                foreach (FixtureConfig item in config.GetChlConfig(fix.FixtureID - 1))
                {
                    if (item.UnitID == nUnitID && item.ChlID == nChlID && GetZwjDevID(fix.FixtureID, item.DevID) == nDevID)
                    {
                        return fix.FixtureID;
                    }
                }
            }
            return 0;
        }
    }
}
