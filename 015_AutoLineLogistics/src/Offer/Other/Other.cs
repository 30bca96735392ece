/*
 * Miscellaneous helpers for the line. They read heat-zone PLC point values from the grid-index
 * dictionary and format them for the UI and logs. They also name fixtures and devices with
 * optional renames, build the backup barcode path, and tell a first run from a retest.
 * LookPlcStatus reads one value per mapping row through GetdicPlcStatus_Heat.
 * GetPlcSignalFieldColor routes temperature and pressure points to the unit-converting display
 * methods.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AutoLineLogistics.Static;
using Common;
using static Common.AutoLinePlusConfig;

namespace AutoLineLogistics.Offer.Other
{
    /// <summary>
    /// 拉线 Plus 的杂项: PLC 点位值的读取与显示、夹具/设备重命名、条码备份路径
    /// </summary>
    public static class Other
    {
        #region PLC 点位

        /// <summary>
        /// 风炉区表格第 nDataGridIndex 行的 PLC 点位值 (PlcState 由 PLC 报文写入); 没有时为 0
        /// </summary>
        public static int GetdicPlcStatus_Heat(int nDataGridIndex, PlcStatus.type t)
        {
            Dictionary<PlcStatus.type, int> dic;
            int value;
            // A missing row and a missing point both give 0, so a real value of 0 cannot be told
            // apart from no data.
            if (ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat.TryGetValue(nDataGridIndex, out dic) && dic.TryGetValue(t, out value))
            {
                return value;
            }
            return 0;
        }

        /// <summary>
        /// 夹具各行 (夹具对应的每台设备一行) 的某个 PLC 点位值
        /// </summary>
        public static IEnumerable<int> LookPlcStatus(FixStatusPlus fix, PlcStatus.type t)
        {
            // Values come back in nIndex order, one per mapping row of the fixture. ToList
            // evaluates them once here instead of on each enumeration.
            return ConfigVariable.Instance.ConfigPlus.listFixDeviceMapping
                .Where(f => f.FixID == fix.FixtureID)
                .OrderBy(f => f.nIndex)
                .Select(f => GetdicPlcStatus_Heat(f.nIndex, t))
                .ToList();
        }

        /// <summary>
        /// 点位的显示名称
        /// </summary>
        public static string PlcStatusName(PlcStatus.type t)
        {
            string strName = PlcStatus.Text(t);
            // Falls back to the enum name when no display text is defined for the point.
            return string.IsNullOrWhiteSpace(strName) ? t.ToString() : strName;
        }

        /// <summary>
        /// 界面/提示中的点位: "名称:值"
        /// </summary>
        public static string GetPlcSignalField(int value, PlcStatus.type t)
        {
            return string.Format("{0}:{1}", PlcStatusName(t), value);
        }

        /// <summary>
        /// 日志中的点位: "点位=值" (用点位的枚举名, 与界面语言无关)
        /// </summary>
        public static string GetPlcSignalField_log(int value, PlcStatus.type t)
        {
            return string.Format("{0}={1}", t, value);
        }

        /// <summary>
        /// 温度、压力类点位换成带单位换算的显示文字; 其余点位返回 false, 由调用者按原值显示
        /// </summary>
        public static bool GetPlcSignalFieldColor(int value, PlcStatus.type t, ref string strText, ref DataGridViewCellStyle style)
        {
            string strName = t.ToString();
            // Order matters: any name containing AirPress also contains Press, so AirPress is
            // tested first to get the Pa conversion instead of the thousandths one.
            if (strName.Contains("Temp"))
            {
                strText = GetDisplayTempStr(value);
            }
            else if (strName.Contains("AirPress"))
            {
                strText = GetDisplayAirPressureStr(value);
            }
            else if (strName.Contains("Press"))
            {
                strText = GetDisplayPressStr(value);
            }
            else
            {
                return false;
            }
            // The caller's style is replaced with a fresh default cell style for these points,
            // dropping whatever it held before.
            style = new DataGridViewCellStyle();
            return true;
        }

        #endregion

        #region 显示

        /// <summary>
        /// PLC 压力原值 (千分之一) 的显示文字
        /// </summary>
        public static string GetDisplayPressStr(int nPress)
        {
            return ConfigVariable.Instance.SysConfig.SysUnit.ToDisplayValueStr(nPress, Unit.type.Pressure, 1000f, true, 0);
        }

        /// <summary>
        /// PLC 气压原值 (Pa) 的显示文字
        /// </summary>
        public static string GetDisplayAirPressureStr(int nPressure)
        {
            // Unlike GetDisplayPressStr, this passes 0 instead of 1000 and the Pa unit type,
            // matching a raw value already in Pa.
            return ConfigVariable.Instance.SysConfig.SysUnit.ToDisplayValueStr(nPressure, Unit.type.Pa, 0f, true, 0);
        }

        /// <summary>
        /// PLC 温度原值的显示文字
        /// </summary>
        public static string GetDisplayTempStr(int nTemp)
        {
            return ConfigVariable.Instance.SysConfig.SysUnit.ToDisplayTempStr(nTemp, true);
        }

        #endregion

        #region 重命名

        /// <summary>
        /// 夹具的名称: 配置了重命名时为重命名, 否则为夹具号
        /// </summary>
        public static string GetFixNameRename_Pure(int nFixID)
        {
            string strName;
            // A rename that is empty or whitespace is ignored and the numeric ID is used instead.
            return ConfigVariable.Instance.ConfigPlus.dicFixIDRename.TryGetValue(nFixID, out strName) && !string.IsNullOrWhiteSpace(strName)
                ? strName : nFixID.ToString();
        }

        /// <summary>
        /// 夹具的显示名称: 重命名(夹具号), 没有重命名时为夹具号
        /// </summary>
        public static string GetFixNameRename(int nFixID)
        {
            string strName = GetFixNameRename_Pure(nFixID);
            // Example: fixture 3 renamed "A1" shows as "A1(3)", and unrenamed it shows "3". A
            // rename equal to the ID text itself also shows just the ID.
            return strName == nFixID.ToString() ? strName : string.Format("{0}({1})", strName, nFixID);
        }

        /// <summary>
        /// 设备的名称: 配置了重命名时为重命名, 否则为设备号
        /// </summary>
        public static string GetDevNameRename_Pure(int nDevID)
        {
            string strName;
            return ConfigVariable.Instance.ConfigPlus.dicDevIDRename.TryGetValue(nDevID, out strName) && !string.IsNullOrWhiteSpace(strName)
                ? strName : nDevID.ToString();
        }

        /// <summary>
        /// 设备的显示名称: 重命名(设备号), 没有重命名时为设备号
        /// </summary>
        public static string GetDevNameRename(int nDevID)
        {
            string strName = GetDevNameRename_Pure(nDevID);
            return strName == nDevID.ToString() ? strName : string.Format("{0}({1})", strName, nDevID);
        }

        #endregion

        /// <summary>
        /// 启动前备份的条码文件 (备用源): 化成目录下 Fixture&lt;夹具号&gt;_Source.csv; 目录不存在时建立
        /// </summary>
        public static string GetBackupSourceBarcodePath(FixStatusPlus fix)
        {
            // The formation name is appended to DefaultFormPath with no separator added, so that
            // setting must already end with one.
            string strDir = ConfigVariable.Instance.SysConfig.sysSet.DefaultFormPath + fix.FormationName;
            // CreateDirectory does nothing when the folder already exists, so repeated calls only
            // create it once.
            Directory.CreateDirectory(strDir);
            return Path.Combine(strDir, string.Format("Fixture{0}_Source.csv", fix.FixtureID));
        }

        /// <summary>
        /// 是否一次工艺 (非复测): 决定用一次工艺还是复测的工艺防护参数
        /// </summary>
        public static bool GetIsFrom(FixStatusPlus fix)
        {
            return !fix.Retest;
        }
    }
}
