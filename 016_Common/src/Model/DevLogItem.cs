/*
 * One entry of a device log table: its code, a description that may hold composite-format
 * placeholders, a level and extra text fields. Each formatting Text overload fills the
 * placeholders from the values a log carries, using string.Format. A description that does not fit
 * its arguments comes back unformatted, and the language argument never alters the text.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Common
{
    public class DevLogItem
    {
        public uint LogCode;
        /// <summary>日志说明, 可带 {0}~{3} 占位(依次为 Text 给的 4 个值)</summary>
        public string LogDescribe;
        public LogLeaver LogLeaverr;

        public DevLogItem() { }

        public DevLogItem(uint logCode)
        {
            LogCode = logCode;
        }

        /// <summary>日志说明</summary>
        public string Text(SysConfigParam.Language_Tpye language)
        {
            // No formatting is done, so placeholders stay as written, and a null description gives
            // an empty string.
            return LogDescribe ?? string.Empty;
        }

        /// <summary>日志说明, 占位处填入日志带的值</summary>
        public string Text(uint logCode, SysConfigParam.Language_Tpye language, double value1, double value2 = 0, double value3 = 0, double value4 = 0,
            bool bShowCode = false, WorkType.type workType = 0, SystemSet.StartMode startMode = 0)
        {
            string text = LogDescribe ?? string.Empty;
            try
            {
                // The description "Volt {0} > {1}" with 4.2 and 4.1 gives "Volt 4.2 > 4.1". A
                // placeholder of {4} or higher throws FormatException, so the raw description is
                // kept.
                text = string.Format(text, value1, value2, value3, value4);
            }
            catch (FormatException)
            {
            }
            // The code prefix is added even when formatting failed: code 0x1A2 gives "0x000001A2 "
            // before the text.
            return bShowCode ? string.Format("0x{0:X8} {1}", logCode, text) : text;
        }

        /// <summary>Plus 设备的日志说明: 占位 {0}~{4} 填入日志带的五个值</summary>
        public string Text(uint logCode, SysConfigParam.Language_Tpye language, double value1, double value2, double value3, double value4, double value5,
            SystemSet.StartMode startMode)
        {
            string text = LogDescribe ?? string.Empty;
            try
            {
                text = string.Format(text, value1, value2, value3, value4, value5);
            }
            catch (FormatException)
            {
            }
            return text;
        }

        /// <summary>日志说明, 占位处依次填入实时数据带的日志值(通道的PrtValue); 值为null时不填</summary>
        public string Text(uint logCode, SysConfigParam.Language_Tpye language, float[] values, SystemSet.StartMode startMode = 0)
        {
            string text = LogDescribe ?? string.Empty;
            if (values == null || values.Length == 0)
            {
                return text;
            }
            try
            {
                // Boxing each float builds an object array, so each value fills its own
                // placeholder instead of the whole array being passed as one argument.
                text = string.Format(text, Array.ConvertAll(values, v => (object)v));
            }
            catch (FormatException)
            {
            }
            return text;
        }
        public enum PrtReason
        {
            stepEnd,
            未调零保护,
        }
        public string HCErrorCode;
        public enum LogLeaver
        {
            Null,
            Error,
            Warning,
            protect,
            ALARM,
            NONE,
            DEBUG_0,
        }
        public string PrtCh;
        public DevLogItem.PrtReason PrtReasonn;
        public string PrtChTW;
        public string PrtEn;
        public string FireRating;
    }
}
