/*
 * Turns integer codes and enum values from BatMes.Enums into Chinese display labels, and builds
 * int-to-label dictionaries for selection lists. Most enums get a pair of methods: the int
 * overload casts to the enum and calls the enum overload, which switches on members and returns
 * String.Empty for anything unmatched. A code with no member therefore yields an empty label
 * rather than an exception. The list builders walk Enum.GetValues, call the int overload for each
 * value, and can insert one caller-chosen entry first. Some methods switch on raw integers with no
 * enum behind them, and every method is static and keeps no state.
 */
using System;
using System.Collections.Generic;

namespace BatMes.Enums
{
    /// <summary>
    /// 枚举工具类
    /// </summary>
    public static class Tools
    {
        #region Device

        /// <summary>
        /// Only 1 and 2 have labels, matching LoaderCellType In and Out; 3 or any other value
        /// returns String.Empty.
        /// </summary>
        public static string LoaderCellType(int val)
        {
            switch (val)
            {
                case 1: return "进盘";
                case 2: return "出盘";
                default: return String.Empty;
            }
        }

        public static string UnloaderCellType(int val)
        {
            switch (val)
            {
                case 1: return "进盘";
                case 2: return "出盘";
                default: return String.Empty;
            }
        }

        public static string OcvCellType(int val)
        {
            switch (val)
            {
                case 1: return "进盘";
                case 2: return "出盘";
                case 3: return "进出盘";
                default: return String.Empty;
            }
        }

        /// <summary>
        /// Uses the same codes as OcvCellType, but the labels for 1 and 2 read "only in" and "only
        /// out" rather than plain in and out.
        /// </summary>
        public static string DcirCellType(int val)
        {
            switch (val)
            {
                case 1: return "只进盘";
                case 2: return "只出盘";
                case 3: return "进出盘";
                default: return String.Empty;
            }
        }

        #endregion

        #region Operation

        public static string OpsStatus(OpsStatus val)
        {
            // Case labels spell out Enums.OpsStatus because inside this class the bare name
            // OpsStatus in an expression resolves to this method group, not the enum type.
            // Parameter types are unaffected, and every enum-typed switch here uses the same
            // qualification.
            switch (val)
            {
                case Enums.OpsStatus.Arrival: return "已到站";
                case Enums.OpsStatus.Pass: return "已过站";
                default: return String.Empty;
            }
        }

        public static string OpsStatus(int val)
        {
            // An int with no OpsStatus member, such as 0, casts without error and reaches the
            // default branch, giving String.Empty.
            return OpsStatus((Enums.OpsStatus)val);
        }

        public static Dictionary<int, string> OpsStatusList(bool isFirst = false, int firstKey = 0, string firstValue = "全部")
        {
            Dictionary<int, string> d = new Dictionary<int, string>();
            // The optional leading entry is added before the enum values, so a firstKey of 50 or
            // 100 makes a later Add throw ArgumentException on the duplicate key; the default 0
            // matches no OpsStatus value.
            if (isFirst) d.Add(firstKey, firstValue);
            // Without a leading entry the result is {50: 已到站, 100: 已过站}; with isFirst and the
            // defaults, {0: 全部} comes first.
            foreach (object val in Enum.GetValues(typeof(Enums.OpsStatus)))
            {
                // Each value arrives boxed as object; the (int) cast unboxes it as the enum's
                // underlying int, and the label comes through the int overload.
                d.Add((int)val, OpsStatus((int)val));
            }
            return d;
        }

        #endregion

        #region Device

        public static string DeviceType(DeviceType val)
        {
            // Every one of the ten DeviceType members has a label, including the Standby sub-kinds
            // 510 and 520.
            switch (val)
            {
                case Enums.DeviceType.Loader: return "入盘设备";
                case Enums.DeviceType.Unloader: return "出盘设备";
                case Enums.DeviceType.Fc: return "电源设备";
                case Enums.DeviceType.Dcir: return "DCIR设备";
                case Enums.DeviceType.Standby: return "静置设备";
                case Enums.DeviceType.StandbyFcTooling: return "静置电源工装工位";
                case Enums.DeviceType.StandbyEmpty: return "静置空盘存放工位";
                case Enums.DeviceType.Ocv: return "OCV设备";
                case Enums.DeviceType.Fire: return "消防设备";
                case Enums.DeviceType.Rgv: return "RGV设备";
                default: return String.Empty;
            }
        }

        public static string DeviceType(int val)
        {
            return DeviceType((Enums.DeviceType)val);
        }

        public static Dictionary<int, string> DeviceTypeList(bool isFirst = false, int firstKey = 0, string firstValue = "全部")
        {
            Dictionary<int, string> d = new Dictionary<int, string>();
            if (isFirst) d.Add(firstKey, firstValue);
            // The result holds ten entries plus the optional first one; no DeviceType member is 0,
            // so the default firstKey never collides.
            foreach (object val in Enum.GetValues(typeof(Enums.DeviceType)))
            {
                d.Add((int)val, DeviceType((int)val));
            }
            return d;
        }

        #endregion

        #region RGV

        public static string RgvTaskStatus(RgvTaskStatus val)
        {
            switch (val)
            {
                // Labels follow the task lifecycle: Wait 0 is awaiting assignment, Run 1 is
                // assigned and Got 2 means the tray has been picked up, then Success, Fail or
                // Cancel.
                case Enums.RgvTaskStatus.Wait: return "待分配";
                case Enums.RgvTaskStatus.Run: return "已分配";
                case Enums.RgvTaskStatus.Got: return "已取盘";
                case Enums.RgvTaskStatus.Success: return "成功";
                case Enums.RgvTaskStatus.Fail: return "失败";
                case Enums.RgvTaskStatus.Cancel: return "取消";
                default: return String.Empty;
            }
        }

        public static string RgvTaskStatus(int val)
        {
            return RgvTaskStatus((Enums.RgvTaskStatus)val);
        }

        public static string RgvTrayOpsStatus(RgvTrayOpsStatus val)
        {
            // Pass (5) has a label, but 3 and 4 have no member and return String.Empty through the
            // int overload.
            switch (val)
            {
                case Enums.RgvTrayOpsStatus.Wait: return "待出发";
                case Enums.RgvTrayOpsStatus.Underway: return "途中";
                case Enums.RgvTrayOpsStatus.Arrival: return "已到站";
                case Enums.RgvTrayOpsStatus.Pass: return "已过站";
                default: return String.Empty;
            }
        }

        public static string RgvTrayOpsStatus(int val)
        {
            return RgvTrayOpsStatus((Enums.RgvTrayOpsStatus)val);
        }

        public static string RgvTaskType(RgvTaskType val)
        {
            // No Load member exists here, so RgvTaskType(100) returns String.Empty, although
            // DeviceType(100) has a label.
            switch (val)
            {
                case Enums.RgvTaskType.Unload: return "出盘任务";
                case Enums.RgvTaskType.Fc: return "电源任务";
                case Enums.RgvTaskType.FcTooling: return "电源校准任务";
                case Enums.RgvTaskType.Dcir: return "DCIR任务";
                case Enums.RgvTaskType.Standby: return "静置任务";
                case Enums.RgvTaskType.Ocv: return "OCV任务";
                case Enums.RgvTaskType.Fire: return "消防任务";
                case Enums.RgvTaskType.EmptyBack: return "空盘回收";
                default: return String.Empty;
            }
        }

        public static string RgvTaskType(int val)
        {
            return RgvTaskType((Enums.RgvTaskType)val);
        }

        public static string RgvTaskAction(int val)
        {
            // Only an int form exists; 1 and 2 line up with RgvTaskAction Carry and FireCarry, and
            // any other value returns "", which equals String.Empty.
            switch (val)
            {
                case 1: return "常规搬运";
                case 2: return "消防搬运";
                default: return "";
            }
        }
    
        public static string RgvFireMode(RgvFireMode val)
        {
            // Each label pairs a trigger (smoke or temperature, versus smoke and temperature
            // together) with an action (carry to the fire tank, versus the RGV moving out of the
            // way); None is 0.
            switch (val)
            {
                case Enums.RgvFireMode.None: return "无";
                case Enums.RgvFireMode.CarryWithTempOrSmoke: return "烟雾或达到执行温度，搬运至消防槽";
                case Enums.RgvFireMode.CarryWithTempAndSmoke: return "烟雾并且达到执行温度，搬运至消防槽";
                case Enums.RgvFireMode.AvoidWithTempOrSmoke: return "烟雾或达到执行温度，RGV躲避";
                case Enums.RgvFireMode.AvoidWithTempAndSmoke: return "烟雾并且达到执行温度，RGV躲避";
                default: return String.Empty;
            }
        }

        public static string RgvFireMode(int val)
        {
            return RgvFireMode((Enums.RgvFireMode)val);
        }

        #endregion

        #region Battery

        public static string GrpCondFld(int val)
        {
            // This single-argument table labels all nine GrpCondFld values, including 310 and 311.
            switch (val)
            {
                case 301: return "终止容量";
                case 302: return "电容";
                case 303: return "终止电压";
                case 310: return "指定工步指定电压容量";
                case 311: return "指定工步恒流比";
                case 401: return "直流内阻";
                case 601: return "开路电压";
                case 602: return "交流内阻";
                case 603: return "K值";
                default: return String.Empty;
            }
        }

        /// <summary>
        /// businessID is upper-cased before matching, so "veltelin" and "VELTELIN" pick the same
        /// table; a null businessID throws NullReferenceException at ToUpper.
        /// </summary>
        public static string GrpCondFld(int val, string businessID)
        {
            switch (businessID.ToUpper())
            {
                // These two IDs share a table in which 301 and 302 read as charge and discharge
                // capacity instead of end capacity and capacitance; the remaining codes keep the
                // generic labels.
                case "BRALEZO":
                case "VELTELIN":
                    switch (val)
                    {
                        case 301: return "充电容量";
                        case 302: return "放电容量";
                        case 303: return "终止电压";
                        case 310: return "指定工步指定电压容量";
                        case 311: return "指定工步恒流比";
                        case 401: return "直流内阻";
                        case 601: return "开路电压";
                        case 602: return "交流内阻";
                        case 603: return "K值";
                        default: return String.Empty;
                    }
                // The third named ID and every unmatched ID land here. This table has no 310 or
                // 311 entries, so those codes return String.Empty for these IDs while the
                // single-argument overload labels them.
                case "CYVERIX":
                default:
                    switch (val)
                    {
                        case 301: return "终止容量";
                        case 302: return "电容";
                        case 303: return "终止电压";
                        case 401: return "直流内阻";
                        case 601: return "开路电压";
                        case 602: return "交流内阻";
                        case 603: return "K值";
                        default: return String.Empty;
                    }
            }
        }

        public static string BatteryResult(int val)
        {
            // Codes follow BatteryResult: 0 unknown, 1 pass, 2 fail, then the stage blocks, so 402
            // (DcirMax) returns 直流内阻过大. Some labels repeat across stages, such as 307/401 and
            // 311/403/605, so the text alone does not show which stage failed.
            switch (val)
            {
                case 0: return "未知";
                case 1: return "合格";
                case 2: return "不合格";
                case 301: return "容量过低";
                case 302: return "容量过高";
                case 303: return "电容过小";
                case 304: return "电容过大";
                case 305: return "电压过低";
                case 306: return "电压过高";
                case 307: return "直流内阻过小";
                case 308: return "直流内阻过大";
                case 309: return "开路电压过低";
                case 310: return "开路电压过高";
                case 311: return "温度过低";
                case 312: return "温度过高";
                case 321: return "指定工步指定电压容量过高";
                case 322: return "指定工步指定电压容量过低";
                case 323: return "指定工步恒流比过高";
                case 324: return "指定工步恒流比过低";
                case 401: return "直流内阻过小";
                case 402: return "直流内阻过大";
                case 403: return "温度过低";
                case 404: return "温度过高";
                case 501: return "未达最短时间要求";
                case 502: return "超时";
                case 503: return "过期";
                case 504: return "报废";
                case 601: return "开路电压过低";
                case 602: return "开路电压过高";
                case 603: return "内阻过小";
                case 604: return "内阻过大";
                case 605: return "温度过低";
                case 606: return "温度过高";
                case 607: return "K值过小";
                case 608: return "K值过大";
                default: return String.Empty;
            }
        }

        public static string BatteryResult(string val)
        {
            // Matches the same codes written as text. An unmatched string is returned unchanged:
            // "999" or "0301" comes back as-is. A null string reaches default and comes back as
            // null, unlike the int overload, which returns String.Empty.
            switch (val)
            {
                case "0": return "未知";
                case "1": return "合格";
                case "2": return "不合格";
                case "301": return "容量过低";
                case "302": return "容量过高";
                case "303": return "电容过小";
                case "304": return "电容过大";
                case "305": return "电压过低";
                case "306": return "电压过高";
                case "307": return "直流内阻过小";
                case "308": return "直流内阻过大";
                case "309": return "开路电压过低";
                case "310": return "开路电压过高";
                case "311": return "温度过低";
                case "312": return "温度过高";
                case "321": return "指定工步指定电压容量过高";
                case "322": return "指定工步指定电压容量过低";
                case "323": return "指定工步恒流比过高";
                case "324": return "指定工步恒流比过低";
                case "401": return "直流内阻过小";
                case "402": return "直流内阻过大";
                case "403": return "温度过低";
                case "404": return "温度过高";
                case "501": return "未达最短时间要求";
                case "502": return "超时";
                case "503": return "过期";
                case "504": return "报废";
                case "601": return "开路电压过低";
                case "602": return "开路电压过高";
                case "603": return "内阻过小";
                case "604": return "内阻过大";
                case "605": return "温度过低";
                case "606": return "温度过高";
                case "607": return "K值过小";
                case "608": return "K值过大";
                default: return val;
            }
        }

        #endregion

        #region Unit

        public static string CapUnit(CapUnit val)
        {
            // Unit methods return symbols, not words; an int with no member, such as 0, returns
            // String.Empty.
            switch (val)
            {
                case Enums.CapUnit.MAH: return "mAH";
                case Enums.CapUnit.AH: return "AH";
                default: return String.Empty;
            }
        }

        public static string CapUnit(int val)
        {
            return CapUnit((Enums.CapUnit)val);
        }

        public static string CapeUnit(CapeUnit val)
        {
            switch (val)
            {
                case Enums.CapeUnit.MF: return "mF";
                case Enums.CapeUnit.F: return "F";
                default: return String.Empty;
            }
        }

        public static string CapeUnit(int val)
        {
            return CapeUnit((Enums.CapeUnit)val);
        }

        public static string VolUnit(VolUnit val)
        {
            switch (val)
            {
                case Enums.VolUnit.MV: return "mV";
                case Enums.VolUnit.V: return "V";
                default: return String.Empty;
            }
        }

        public static string VolUnit(int val)
        {
            return VolUnit((Enums.VolUnit)val);
        }

        public static string CurrUnit(CurrUnit val)
        {
            switch (val)
            {
                case Enums.CurrUnit.MA: return "mA";
                case Enums.CurrUnit.A: return "A";
                default: return String.Empty;
            }
        }

        public static string CurrUnit(int val)
        {
            return CurrUnit((Enums.CurrUnit)val);
        }

        public static string IrUnit(IrUnit val)
        {
            switch (val)
            {
                // The member numbered 1 gives the milliohm symbol and 2 the ohm symbol.
                case Enums.IrUnit.MO: return "mΩ";
                case Enums.IrUnit.O: return "Ω";
                default: return String.Empty;
            }
        }

        public static string IrUnit(int val)
        {
            return IrUnit((Enums.IrUnit)val);
        }

        public static string TempUnit(TempUnit val)
        {
            switch (val)
            {
                // Only the single declared member has a label, so any other int returns
                // String.Empty.
                case Enums.TempUnit.C: return "℃";
                default: return String.Empty;
            }
        }

        public static string TempUnit(int val)
        {
            return TempUnit((Enums.TempUnit)val);
        }

        public static string TimeUnit(TimeUnit val)
        {
            // Seven members, from Year down to Millisecond, each map to a one- or two-character
            // label; what an int means depends on the values declared on TimeUnit.
            switch (val)
            {
                case Enums.TimeUnit.Year: return "年";
                case Enums.TimeUnit.Month: return "月";
                case Enums.TimeUnit.Day: return "日";
                case Enums.TimeUnit.Hour: return "时";
                case Enums.TimeUnit.Minute: return "分";
                case Enums.TimeUnit.Second: return "秒";
                case Enums.TimeUnit.Millisecond: return "毫秒";
                default: return String.Empty;
            }
        }

        public static string TimeUnit(int val)
        {
            return TimeUnit((Enums.TimeUnit)val);
        }

        #endregion

        #region Other

        public static string BatchStatus(int val)
        {
            // Raw ints 0, 1 and 2 line up with the implicit BatchStatus values Deleted, Enabled
            // and Disabled.
            switch (val)
            {
                case 0: return "删除";
                case 1: return "启用";
                case 2: return "停用";
                default: return String.Empty;
            }
        }

        #endregion

        public static string email_level(int val)
        {
            // email_level and sms_level share one table, where 1 is the highest level and 3 the
            // lowest.
            switch (val)
            {
                case 1:
                    return "高";
                case 2:
                    return "中";
                case 3:
                    return "低";
                default:
                    return "";

            }
        }

        public static string email_status(int val)
        {
            // email_status and sms_status share the sequence 1 pending, 2 sending, 3 sent and 4
            // failed.
            switch (val)
            {
                case 1:
                    return "待发送";
                case 2:
                    return "发送中";
                case 3:
                    return "发送成功";
                case 4:
                    return "发送失败";
                default:
                    return "";

            }
        }

        public static string ops_type(int val)
        {
            // 1 add, 2 delete, 3 view, 4 modify; no enum backs these codes.
            switch (val)
            {
                case 1:
                    return "增加";
                case 2:
                    return "删除";
                case 3:
                    return "查看";
                case 4:
                    return "修改";
                default:
                    return "";

            }
        }

        public static string sms_level(int val)
        {
            switch (val)
            {
                case 1:
                    return "高";
                case 2:
                    return "中";
                case 3:
                    return "低";
                default:
                    return "";

            }
        }

        public static string sms_status(int val)
        {
            switch (val)
            {
                case 1:
                    return "待发送";
                case 2:
                    return "发送中";
                case 3:
                    return "发送成功";
                case 4:
                    return "发送失败";
                default:
                    return "";

            }
        }

        public static string sys_event_level(int val)
        {
            // Severity rises with the number: 1 info, 2 warning, 3 error.
            switch (val)
            {
                case 1:
                    return "信息";
                case 2:
                    return "警告";
                case 3:
                    return "错误";
                default:
                    return "";

            }
        }

        public static string sys_event_notice_type(int val)
        {
            // Here 0 is a real choice meaning no notice, while 1 and 2 select mail and SMS.
            switch (val)
            {
                case 0:
                    return "不通知";
                case 1:
                    return "邮件";
                case 2:
                    return "短信";
                default:
                    return "";

            }
        }

        public static string sys_para_type(int val)
        {
            // Parameter data types 1 to 7 are text, HTML, integer, float, boolean, date and
            // date-time.
            switch (val)
            {
                case 1:
                    return "文本";
                case 2:
                    return "HTML";
                case 3:
                    return "整数";
                case 4:
                    return "浮点数";
                case 5:
                    return "布尔值";
                case 6:
                    return "日期";
                case 7:
                    return "日期时间";
                default:
                    return "";

            }
        }

        public static string user_status(int val)
        {
            switch (val)
            {
                case 1:
                    return "启用";
                case 2:
                    return "停用";
                default:
                    return "";

            }
        }

        public static string CellStatus(int val)
        {
            // Codes match CellStatus Enabled 1 and Disabled 2; user_status uses the same two
            // labels.
            switch (val)
            {
                case 1:
                    return "启用";
                case 2:
                    return "停用";
                default:
                    return "";

            }
        }

        public static string ChannelStatus(int val)
        {
            // Codes follow ChannelStatus; 2 and 3 separate automatic from manual locks, and 4 is
            // failure.
            switch (val)
            {
                case 1:
                    return "正常";
                case 2:
                    return "自动锁定";
                case 3:
                    return "手动锁定";
                case 4:
                    return "故障";
                default:
                    return "";

            }
        }

        public static string CellWarningCode(CellWarningCode val)
        {
            // Every CellWarningCode member has a label, and each scheduling failure names its
            // device in parentheses, matching the thousands digit of its code.
            switch (val)
            {
                case Enums.CellWarningCode.ComNone: return "无报警";
                case Enums.CellWarningCode.ComMesDisable: return "MES禁用";
                case Enums.CellWarningCode.ComFireSmoke: return "消防烟雾报警";
                case Enums.CellWarningCode.ComFireTemp: return "消防温度报警";

                case Enums.CellWarningCode.ComUnknowError: return "未知错误";
                case Enums.CellWarningCode.ComNetworkFail: return "网络通信失败";
                case Enums.CellWarningCode.ComDatabaseFail: return "数据库交互失败";
                case Enums.CellWarningCode.ComPlcFail: return "PLC交互失败";
                case Enums.CellWarningCode.ComScanFail: return "扫码枪交互失败";
                case Enums.CellWarningCode.ComScanEmpty: return "扫码枪获取条码为空";

                case Enums.CellWarningCode.LoaderOutFail: return "调度出盘失败(入盘设备)";
                case Enums.CellWarningCode.LoaderInFail: return "调度进盘失败(入盘设备)";

                case Enums.CellWarningCode.UnloaderInFail: return "调度进盘失败(出盘设备)";
                case Enums.CellWarningCode.UnloaderOutFail: return "调度出盘失败(出盘设备)";

                case Enums.CellWarningCode.FcInFail: return "调度进盘失败(电源设备)";
                case Enums.CellWarningCode.FcOutFail: return "调度出盘失败(电源设备)";
                case Enums.CellWarningCode.FcBtsFail: return "BTS交互失败（电源设备）";
                case Enums.CellWarningCode.FcConnectReleaseFail: return "压床弹开失败(电源设备)";

                case Enums.CellWarningCode.DcirInFail: return "调度进盘失败(DCIR设备)";
                case Enums.CellWarningCode.DcirOutFail: return "调度出盘失败(DCIR设备)";

                case Enums.CellWarningCode.StandbyInFail: return "调度进盘失败(静置设备)";
                case Enums.CellWarningCode.StandbyOutFail: return "调度出盘失败(静置设备)";

                case Enums.CellWarningCode.OcvInFail: return "调度进盘失败(OCV设备)";
                case Enums.CellWarningCode.OcvOutFail: return "调度出盘失败(OCV设备)";

                case Enums.CellWarningCode.FireInFail: return "调度进盘失败(消防设备)";

                default: return String.Empty;
            }
        }

        public static string CellWarningCode(int val)
        {
            // Any int casts without error; codes in the gaps, such as 3004, return String.Empty.
            return CellWarningCode((Enums.CellWarningCode)val);
        }

        /// <summary>
        /// CellWarningCode has ComNone = 0, so the leading entry's default firstKey is -1: a firstKey
        /// of 0 would make the later Add of ComNone throw on the duplicate key.
        /// </summary>
        public static Dictionary<int, string> CellWarningCodeList(bool isFirst = false, int firstKey = -1, string firstValue = "全部")
        {
            Dictionary<int, string> d = new Dictionary<int, string>();
            if (isFirst) d.Add(firstKey, firstValue);
            // The dictionary gets one entry per member, 25 in all, each labelled through the int
            // and then the enum overload.
            foreach (object val in Enum.GetValues(typeof(Enums.CellWarningCode)))
            {
                d.Add((int)val, CellWarningCode((int)val));
            }
            return d;
        }

        public static string DeviceFireMode(DeviceFireMode val)
        {
            // Spray is 300, so only 0 and 300 have labels.
            switch (val)
            {
                case Enums.DeviceFireMode.None: return "无";
                case Enums.DeviceFireMode.Spray: return "喷淋";
                default: return String.Empty;
            }
        }

        public static string DeviceFireMode(int val)
        {
            return DeviceFireMode((Enums.DeviceFireMode)val);
        }

        public static string CellFireMode(CellFireMode val)
        {
            // Uses the same trigger pairing as RgvFireMode, but the action is always spraying.
            switch (val)
            {
                case Enums.CellFireMode.None: return "无";
                case Enums.CellFireMode.SprayWithTempOrSmoke: return "烟雾或达到执行温度，触发喷淋";
                case Enums.CellFireMode.SprayWithTempAndSmoke: return "烟雾并且达到执行温度，触发喷淋";
                default: return String.Empty;
            }
        }

        public static string CellFireMode(int val)
        {
            return CellFireMode((Enums.CellFireMode)val);
        }

        public static string DeviceStatus(int val)
        {
            // 0 and 1 follow the implicit DeviceStatus values Deleted and Normal.
            switch (val)
            {
                case 0:
                    return "已删除";
                case 1:
                    return "正常";
                default:
                    return "";

            }
        }

        public static string FcCellCaliResult(int val)
        {
            // 0 means success here, matching FcCellCaliResult Succeed = 0, unlike the many tables
            // that number from 1.
            switch (val)
            {
                case 0:
                    return "成功";
                case 1:
                    return "失败";
                default:
                    return "";

            }
        }

        public static string LineStatus(int val)
        {
            // Follows the implicit LineStatus values: 0 deleted, 1 enabled, 2 disabled.
            switch (val)
            {
                case 0:
                    return "已删除";
                case 1:
                    return "启用";
                case 2:
                    return "停用";
                default:
                    return "";

            }
        }

        public static string PdnoStatus(int val)
        {
            // 0 empty, 1 full, and 2 gets a reservation label; other values return "".
            switch (val)
            {
                case 0:
                    return "空";
                case 1:
                    return "满";
                case 2:
                    return "预约";
                default:
                    return "";
            }
        }

        public static string PdnoType(int val)
        {
            // Follows PdNoType: 1 in, 2 out, 3 both.
            switch (val)
            {
                case 1:
                    return "进";
                case 2:
                    return "出";
                case 3:
                    return "进出";
                default:
                    return "";

            }
        }

        public static string TrayCellRole(int val)
        {
            // No enum backs these codes: 1 is row-first and 2 column-first.
            switch (val)
            {
                case 1:
                    return "行优先";
                case 2:
                    return "列优先";
                default:
                    return "";

            }
        }

        public static string LorvebexApiType(int val)
        {
            // The cast selects the enum overload, which decides the label; values without a case
            // return String.Empty.
            return LorvebexApiType((Enums.LorvebexApiType)val);
        }

        public static string TrayAttr(int val)
        {
            // No enum backs these codes: 1 battery tray, 2 power calibration tooling, 3 empty
            // tray.
            switch (val)
            {
                case 1:
                    return "电池托盘";
                case 2:
                    return "电源校准工装";
                case 3:
                    return "空托盘";
                default:
                    return string.Empty;
            }
        }

        public static string Operation(Operation val)
        {
            // Operation has no Standby sub-kinds, so Operation(510) returns String.Empty while
            // DeviceType(510) has a label.
            switch (val)
            {
                case Enums.Operation.Load: return "入盘工序";
                case Enums.Operation.Unload: return "出盘工序";
                case Enums.Operation.Fc: return "电源工序";
                case Enums.Operation.Dcir: return "DCIR工序";
                case Enums.Operation.Standby: return "静置工序";
                case Enums.Operation.Ocv: return "OCV工序";
                default: return String.Empty;
            }
        }

        public static string Operation(int val)
        {
            return Operation((Enums.Operation)val);
        }

        public static string BatteryResult(BatteryResult val)
        {
            // Delegates to the int overload, so an unmatched enum value gets String.Empty rather
            // than the string overload's echo of its input.
            return BatteryResult((int)val);
        }

        /// <summary>
        /// LorvebexApiType members are not shown with explicit values; if any equals firstKey while
        /// isFirst is set, the Add of that member throws on the duplicate key.
        /// </summary>
        public static Dictionary<int, string> LorvebexApiType_list(bool isFirst = false, int firstKey = 0, string firstValue = "全部")
        {
            Dictionary<int, string> d = new Dictionary<int, string>();
            if (isFirst) d.Add(firstKey, firstValue);
            // Each value goes through the int overload, then the enum overload, for its label.
            foreach (object val in Enum.GetValues(typeof(Enums.LorvebexApiType)))
            {
                d.Add((int)val, LorvebexApiType((int)val));
            }
            return d;
        }

        public static string LorvebexApiType(LorvebexApiType val)
        {
            // Fourteen members have labels, mostly as inbound and outbound pairs per station; any
            // value not listed returns String.Empty.
            switch (val)
            {
                case Enums.LorvebexApiType.standStillPlateInbound:
                    return "静置进站";
                case Enums.LorvebexApiType.standStillPlateOutbound:
                    return "静置出站";
                case Enums.LorvebexApiType.chemicalPlateInboundUntie:
                    return "化成进站";
                case Enums.LorvebexApiType.chemicalManyBatteryOutbound:
                    return "化成出站";
                case Enums.LorvebexApiType.shareTestProcessValid:
                    return "分容进站";
                case Enums.LorvebexApiType.sharePlateBattOutbound:
                    return "分容出站";
                case Enums.LorvebexApiType.ocvPlateInbound:
                    return "OCV进站";
                case Enums.LorvebexApiType.ocvPlateOutbound:
                    return "OCV出站";
                case Enums.LorvebexApiType.battSortPlateInboundUntie:
                    return "分选进站";
                case Enums.LorvebexApiType.pickPlateInbound:
                    return "分选挑NG进站";
                case Enums.LorvebexApiType.pickNgBatteryOutbound:
                    return "分选挑NG电芯出站";
                case Enums.LorvebexApiType.pickPlateOutbound:
                    return "分选挑NG托盘出站";
                case Enums.LorvebexApiType.battSortBatteryOutbountPlate:
                    return "分选出站";
                case Enums.LorvebexApiType.commonVehicleSynchronizationSync:
                    return "设备同步载具绑定信息";
                default:
                    return string.Empty;
            }
        }


        public static string LorvebexOps(LorvebexOps val)
        {
            // Takes only the enum type; eight process members have labels, and anything else
            // returns String.Empty.
            switch (val)
            {
                case Enums.LorvebexOps.AGEING_STANDBY:
                    return "陈化静置工序";
                case Enums.LorvebexOps.CAP_STANDBY_1:
                    return "分容静置1工序";
                case Enums.LorvebexOps.CAP_STANDBY_2:
                    return "分容静置2工序";
                case Enums.LorvebexOps.HOT_STANDBY:
                    return "高温静置工序";
                case Enums.LorvebexOps.CAP:
                    return "分容工序";
                case Enums.LorvebexOps.CAP_OCV_1:
                    return "分容OCV1工序";
                case Enums.LorvebexOps.CAP_OCV_2:
                    return "分容OCV2工序";
                case Enums.LorvebexOps.FORMATION:
                    return "化成工序";
                default:
                    return string.Empty;
            }
        }
    }
}
