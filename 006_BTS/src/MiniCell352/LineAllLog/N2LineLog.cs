/*
 * Parses one text line of the automatic line log into an N2LineLog entry and applies a
 * FilterCondition to it. A header line has at least four pieces separated by >>>. In order these
 * are a bracketed time, the grade label, an optional [Tray] piece, a device-layer piece, an
 * optional channel and barcode piece, and the event text. Lines that do not look like a header are
 * appended to the previous entry's event. Device numbers are turned into resource names through
 * AutoLine when possible.
 */
using AutoLine;
using Common;
using System;
using System.Linq;

namespace BTS.MiniCell352.LineAllLog
{
    partial class N2LineLog : LineAllLog
    {
        /// <summary>
        /// Holds the resource name resolved from the device number, or the number in parentheses
        /// when it could not be resolved.
        /// </summary>
        public string strResources
        {
            get
            {
                return _resources;
            }
            set
            {
                _resources = value;
            }
        }
        private string _resources = string.Empty;

        public string strLayerNo
        {
            get
            {
                return _layerNo;
            }
            set
            {
                _layerNo = value;
            }
        }
        private string _layerNo = string.Empty;

        public AutoLine.AutoLine _autoLine { get; set; }

        /// <summary>
        /// Returns the new entry, or null when the line is a continuation, fails a filter or is
        /// malformed. bNewLog is false only for a continuation, so a header that was filtered out
        /// gives (null, true) while extra text gives (null, false).
        /// </summary>
        public static N2LineLog Parse(string strMsg,N2LineLog lastLog, AutoLine.AutoLine autoLine, FilterCondition cnd, out bool bNewLog)
        {
            try
            {
                string[] strMsgs = strMsg.Split(new string[] { ">>>" }, StringSplitOptions.None);
                // Fewer than four pieces means a continuation line. It is added to the previous
                // entry's event on a new line, or dropped if there is no previous entry.
                if (strMsgs.Length < 4)
                {
                    bNewLog = false;
                    if (lastLog == null)
                    {
                        return null;
                    }
                    lastLog.strEvent = lastLog.strEvent + "\r\n" + strMsg;
                    return null;
                }
                // The first piece must be wrapped in square brackets to count as a time; otherwise
                // the line is treated as a continuation in the same way.
                if (strMsgs[0].Substring(0, 1) != "[" || strMsgs[0].Substring(strMsgs[0].Length - 1) != "]")
                {
                    bNewLog = false; 
                    if (lastLog == null)
                    {
                        return null;
                    }
                    lastLog.strEvent = lastLog.strEvent + "\r\n" + strMsg;
                    return null;
                }
                //自动产线日志
                bNewLog =true;
                N2LineLog n2log = new N2LineLog();
                n2log._autoLine = autoLine;
                // Channel and layer default to "0" for entries that carry neither.
                n2log.strChl = "0";
                n2log.strLayerNo = "0";
                //【时间】【级别】【设备号-层号】【业务描述：事件描述】
                //【时间】
                n2log.dateTime = GetTime(strMsgs[0]);
                // GetTime returns MinValue for an unreadable time, which passes only while
                // StartTime is still at its MinValue default.
                if (n2log.dateTime < cnd.StartTime || n2log.dateTime > cnd.EndTime)
                {
                    return null;
                }
                //【级别】
                n2log.LogGrade = TextToGradeType(strMsgs[1]);
                // Entries whose grade is not listed are dropped. An unknown label becomes
                // Undefined and passes only if Undefined is in the list.
                if (!cnd.Grade.Contains(n2log.LogGrade))
                {
                    return null;
                }

                int k = 2;

                //[Tray]
                if (strMsgs[k].IndexOf("[Tray]") == 0)
                {
                    // Splitting "[Tray]T01[Tray]" by the marker gives "", "T01" and "", so exactly
                    // three pieces are required and the middle one is the tray number.
                    string[] strTray1 = strMsgs[k].Split(new string[] { "[Tray]" }, StringSplitOptions.None);
                    if (strTray1.Length != 3)
                    {
                        return null;
                    }
                    n2log.strTrayNo = strTray1[1];
                    // The tray, layer and channel filters compare exactly. They apply only when
                    // both the filter and the parsed value are non-blank.
                    if (!string.IsNullOrWhiteSpace(cnd.TrayNo)
                        && !string.IsNullOrWhiteSpace(n2log.strTrayNo)
                        && n2log.strTrayNo != cnd.TrayNo)
                    {
                        return null;
                    }
                    k++;
                }

                //【设备号-层号】
                string[] strDev1 = strMsgs[k].Split(new char[] { '-' });
                // A piece that is not exactly one device and one layer means the line has no
                // device part. Lines starting with 夹具 are dropped; others keep all remaining
                // pieces as the event.
                if (strDev1.Length != 2)
                {
                    if (strMsgs[k].IndexOf("夹具") == 0)
                    {
                        return null;
                    }
                    n2log.strEvent = MergeString(k, strMsgs);
                    return n2log;
                }

                int devID = 0;
                if (!int.TryParse(strDev1[0], out devID))
                {
                    return null;
                }
                string strResource = string.Empty;
                // When no AutoLine is given, or it cannot map the number, device 3 is shown as
                // "(3)".
                if (autoLine == null || !autoLine.GetResource_AB_DevIdToDevID(devID, ref strResource))
                {
                    strResource = string.Format("({0})", devID);
                }

                if (!string.IsNullOrWhiteSpace(cnd.Resource)
                && !string.IsNullOrWhiteSpace(strResource)
                && strResource != cnd.Resource)
                {
                    return null;
                }
                n2log.strResources = strResource;

                n2log.strLayerNo = strDev1[1];
                if (!string.IsNullOrWhiteSpace(n2log.strLayerNo)
                    && !string.IsNullOrWhiteSpace(cnd.LayerNo)
                    && n2log.strLayerNo != cnd.LayerNo)
                {
                    return null;
                }

                k++;

                //[chlNumbel]
                if (strMsgs[k].IndexOf("[chlNumbel]") == 0)
                {
                    // The channel and barcode sit in the same piece, for example
                    // "[chlNumbel]5[chlNumbel][Barcode]A1[Barcode]". That piece splits into three
                    // parts by each marker, and the middle part is the value.
                    string[] strChl = strMsgs[k].Split(new string[] { "[chlNumbel]" }, StringSplitOptions.None);
                    if (strChl.Length != 3)
                    {
                        return null;
                    }
                    n2log.strChl = strChl[1];//通道号
                    if (!string.IsNullOrWhiteSpace(n2log.strChl)
                        && !string.IsNullOrWhiteSpace(cnd.ChlID)
                        && n2log.strChl != cnd.ChlID)
                    {
                        return null;
                    }

                    //[Barcode]
                    string[] strBarCode = strMsgs[k].Split(new string[] { "[Barcode]" }, StringSplitOptions.None);
                    if (strBarCode.Length != 3)
                    {
                        return null;
                    }
                    n2log.strBarCode = strBarCode[1];
                    // Unlike the other fields, the barcode filter keeps any barcode that contains
                    // the filter text.
                    if (
                        (!string.IsNullOrWhiteSpace(n2log.strBarCode))
                        && (!string.IsNullOrWhiteSpace(cnd.Barcode))
                        && !n2log.strBarCode.Contains(cnd.Barcode)
                        )
                    {
                        return null;
                    }
                    k++;
                }

                n2log.strEvent = MergeString(k, strMsgs);
                return n2log;
            }
            catch (Exception ex)
            {
                // Any exception is logged, and the line is reported as a new entry with no result.
                Common.LogFile.LogErr(string.Format("日志保存数据异常：{0}", ex.Message));
            }
            bNewLog = true;
            return null;
        }

        /// <summary>
        /// Strips the first and last characters, the brackets, and parses the rest with
        /// DateTime.TryParse under the current culture. A failure is logged and gives MinValue.
        /// </summary>
        private static DateTime GetTime(string strTime)
        {
            string strTime2=string.Empty;

            try
            {
                strTime2 = strTime.Substring(1, strTime.Length - 2);
                DateTime outValue;
                if (!DateTime.TryParse(strTime2,out outValue))
                {
                    Common.LogFile.LogErr(string.Format("不是正确的日期格式类型;当前时间字符串为：{0}", strTime2));
                    return DateTime.MinValue;
                }
                return outValue;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(string.Format("获取时间异常：{0};当前时间字符串为：{1}", ex.Message,strTime2));
                return DateTime.MinValue;
            }
        }
    }
}
