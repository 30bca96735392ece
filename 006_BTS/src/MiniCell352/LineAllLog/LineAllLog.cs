/*
 * Describes one entry of the line log view and the filter used to select entries. LineAllLog holds
 * the time, grade, type, event text, channel, tray and barcode. Its static helpers map grades and
 * types to their fixed Chinese labels and back, and MergeString rebuilds text that was split into
 * pieces. FilterCondition carries the criteria; its date setters widen any time to a whole day,
 * and its defaults leave the range unbounded.
 */
using System;
namespace BTS.MiniCell352.LineAllLog
{
    public class LineAllLog
    {
        public DateTime dateTime
        {
            get { return _dateTime; }
            set { _dateTime = value; }
        }
        /// <summary>
        /// MinValue stands for an entry whose time was never set.
        /// </summary>
        private DateTime _dateTime = DateTime.MinValue;
        public enum GradeType
        {
            Undefined,
            Tip,
            Error,
            Warning
        }

        public GradeType LogGrade { get; set; }

        public string strEvent
        {
            get { return _event; }
            set { _event = value; }
        }
        private string _event = string.Empty;
        public string strChl
        {
            get { return _chl; }
            set { _chl = value; }
        }
        private string _chl = string.Empty;

        public enum Ltype
        {
            DevLog,//设备日志
            ServerLog,//服务器日志
            AutoLineLog,//自动产线日志
            MesLog,//MES日志
            DPLLog,//DPL日志
        }
        /// <summary>
        /// Lists all five Ltype values in declaration order.
        /// </summary>
        public Ltype[] LtypeAll = new Ltype[]{
            Ltype.DevLog,Ltype.ServerLog,Ltype.AutoLineLog,Ltype.MesLog,Ltype.DPLLog
        };

        public Ltype LogType { get; set; }

        public string strTrayNo
        {
            get { return _TrayNo; }
            set { _TrayNo = value; }
        }
        private string _TrayNo = string.Empty;

        public string strBarCode
        {
            get { return _barcode; }
            set { _barcode = value; }
        }
        private string _barcode = string.Empty;

        /// <summary>
        /// Undefined, and any value outside the three named grades, maps to an empty string.
        /// TextToGradeType turns the three labels back into grades.
        /// </summary>
        public static string GradeTypeToText(GradeType t)
        {
            string strGradeType = string.Empty;
            switch (t)
            {
                case GradeType.Tip:
                    strGradeType = "提示";
                    break;
                case GradeType.Error:
                    strGradeType = "错误";
                    break;
                case GradeType.Warning:
                    strGradeType = "警告";
                    break;
                default:
                    break;
            }
            return strGradeType;
        }
        /// <summary>
        /// Matching is on the exact whole text, so surrounding spaces or an unknown label give
        /// Undefined.
        /// </summary>
        public static GradeType TextToGradeType(string str)
        {
            GradeType t = GradeType.Undefined;
            switch (str)
            {
                case "提示":
                    t = GradeType.Tip;
                    break;
                case "错误":
                    t = GradeType.Error;
                    break;
                case "警告":
                    t = GradeType.Warning;
                    break;
                default:
                    break;
            }
            return t;
        }
        /// <summary>
        /// Each of the five types has a label; any other value returns an empty string.
        /// </summary>
        public static string LtypeToText(Ltype t)
        {
            string strLtype = string.Empty;
            switch (t)
            {
                case Ltype.DevLog:
                    strLtype = "设备日志";
                    break;
                case Ltype.ServerLog:
                    strLtype = "服务器日志";
                    break;
                case Ltype.AutoLineLog:
                    strLtype = "自动产线日志";
                    break;
                case Ltype.MesLog:
                    strLtype = "MES日志";
                    break;
                case Ltype.DPLLog:
                    strLtype = "DPL日志";
                    break;
                default:
                    break;
            }
            return strLtype;
        }
        /// <summary>
        /// Joins the pieces from iStart to the end, each followed by one space. For example,
        /// {"a","b","c"} from 1 gives "b c " with a trailing space. An iStart at or past the end
        /// gives an empty string.
        /// </summary>
        public static string MergeString(int iStart, string[] strMsg)
        {
            string msg = "";
            for (int k = iStart; k < strMsg.Length; k++)
            {
                msg += strMsg[k] + " ";
            }
            return msg;
        }
    }

    /// <summary>
    /// 过滤条件
    /// </summary>
    public class FilterCondition
    {
        /// <summary>
        /// 设备名
        /// </summary>
        public string Resource { get; set; }

        /// <summary>
        /// 层号
        /// </summary>
        public string LayerNo { get; set; }

        /// <summary>
        /// 通道号
        /// </summary>
        public string ChlID { get; set; }

        /// <summary>
        /// 等级集合
        /// </summary>
        public System.Collections.Generic.List<LineAllLog.GradeType> Grade
        {
            get { return _grade; }
            set { _grade = value; }
        }
        /// <summary>
        /// Starts empty. N2LineLog.Parse keeps an entry only if its grade is in this list, so an
        /// empty list selects nothing.
        /// </summary>
        private System.Collections.Generic.List<LineAllLog.GradeType> _grade
            = new System.Collections.Generic.List<LineAllLog.GradeType>();

        /// <summary>
        /// 托盘号
        /// </summary>
        public string TrayNo { get; set; }

        /// <summary>
        /// 条码
        /// </summary>
        public string Barcode { get; set; }

        /// <summary>
        /// 事件
        /// </summary>
        public string Event { get; set; }

        /// <summary>
        /// 发生时间（开始）
        /// </summary>
        public DateTime StartTime
        {
            get { return _startTime; }
            // The time of day is dropped: a value at 14:30 becomes 00:00:00 of the same day, so
            // the start bound includes that whole day.
            set { _startTime = new DateTime(value.Year, value.Month, value.Day, 0, 0, 0); }
        }
        /// <summary>
        /// MinValue means there is no lower bound until a start date is set.
        /// </summary>
        private DateTime _startTime = DateTime.MinValue;

        /// <summary>
        /// 发生时间（结束）
        /// </summary>
        public DateTime EndTime
        {
            get { return _endTime; }
            // Set to 23:59:59 of the given day, so the end bound covers that whole day.
            set { _endTime = new DateTime(value.Year, value.Month, value.Day, 23, 59, 59); }
        }
        /// <summary>
        /// MaxValue means there is no upper bound until an end date is set.
        /// </summary>
        private DateTime _endTime = DateTime.MaxValue;
    }
}
