/*
 * Default settings held as plain serializable data classes, with no logic of their own. Every
 * public property carries Common.IniConventionalAttributes. SetDefaultValuePrt stores its values
 * as strings in backing fields that start at preset defaults. TempPrt stores doubles with
 * auto-property initializers. TopicConfig and TomHttpConfig each pair a type value from Common
 * with a string that is empty until assigned. Nothing here parses, validates or range-checks a
 * value.
 */
using System;

namespace AutoLine
{
    /// <summary>
    /// Each setter stores the string as given, so a value like "abc" or null replaces the default
    /// unchanged; any numeric conversion must happen in the code that reads these properties.
    /// </summary>
    [Serializable]
    public class SetDefaultValuePrt
    {
        /// <summary>
        /// 变压变流时间
        /// </summary>
       [Common.IniConventionalAttributes]
        public string Strchg_time
        {
            get { return _strchg_time; }
            set { _strchg_time = value; }
        }
        /// <summary>
        /// The defaults are numeric text, not numbers, so comparing two of these properties
        /// directly compares strings: "500" sorts above "17000".
        /// </summary>
        private string _strchg_time = "40000";

        /// <summary>
        /// 气囊压力高
        /// </summary>
        [Common.IniConventionalAttributes]
        public string PrtAtlVoltH
        {
            get { return _prtAtlVoltH; }
            set { _prtAtlVoltH = value; }
        }
        /// <summary>
        /// The high and low pressure defaults form a pair, high 17000 above low 500, but no code
        /// here keeps a later assignment in that order.
        /// </summary>
        private string _prtAtlVoltH = "17000";
        /// <summary>
        /// 气囊压力低
        /// </summary>
        [Common.IniConventionalAttributes]
        public string PrtAtlVoltL
        {
            get { return _prtAtlVoltL; }
            set { _prtAtlVoltL = value; }
        }
        private string _prtAtlVoltL = "500";
        /// <summary>
        /// 泄压速度
        /// </summary>
        [Common.IniConventionalAttributes]
        public string PrtVoltDrop
        {
            get { return _prtVoltDrop; }
            set { _prtVoltDrop = value; }
        }
        private string _prtVoltDrop = "1000";
        /// <summary>
        /// 升压速度
        /// </summary>
        [Common.IniConventionalAttributes]
        public string PrtCurrRise
        {
            get { return _prtCurrRise; }
            set { _prtCurrRise = value; }
        }
        private string _prtCurrRise = "50";
        /// <summary>
        /// 气囊压力高区间
        /// </summary>
        [Common.IniConventionalAttributes]
        public string PrtAtlVoltHRange
        {
            get { return _prtAtlVoltHRange; }
            set { _prtAtlVoltHRange = value; }
        }
        /// <summary>
        /// The two range defaults differ: the high range is 500 and the low range is 1000.
        /// </summary>
        private string _prtAtlVoltHRange = "500";
        /// <summary>
        /// 气囊压力低区间
        /// </summary>
        [Common.IniConventionalAttributes]
        public string PrtAtlVoltLRange
        {
            get { return _prtAtlVoltLRange; }
            set { _prtAtlVoltLRange = value; }
        }
        private string _prtAtlVoltLRange = "1000";
        /// <summary>
        /// 气囊压力高压报警值
        /// </summary>
        [Common.IniConventionalAttributes]
        public string PrtAtlVoltHSafety
        {
            get { return _prtAtlVoltHSafety; }
            set { _prtAtlVoltHSafety = value; }
        }
        /// <summary>
        /// The high-pressure alarm default of 48000 sits well above the 17000 high setting; nothing
        /// here enforces that gap.
        /// </summary>
        private string _prtAtlVoltHSafety = "48000";
        /// <summary>
        /// 出厂充底电压
        /// </summary>
        [Common.IniConventionalAttributes]
        public string FirstRestVoltL
        {
            get { return _firstRestVoltL; }
            set { _firstRestVoltL = value; }
        }
        private string _firstRestVoltL = "15";
    }

    /// <summary>
    /// Topic starts as an empty string rather than null, so a config that was never filled in still
    /// returns a non-null Topic.
    /// </summary>
    [Serializable]
    public class TopicConfig
    {
        [Common.IniConventionalAttributes]
        public Common.KafkaTopic.Type T { get; set; }
        [Common.IniConventionalAttributes]
        public string Topic { get; set; } = string.Empty;
    }

    /// <summary>
    /// Like TopicConfig, Url defaults to an empty string rather than null.
    /// </summary>
    [Serializable]
    public class TomHttpConfig
    {
        [Common.IniConventionalAttributes]
        public Common.TomHttp.Type T { get; set; }
        [Common.IniConventionalAttributes]
        public string Url { get; set; } = string.Empty;
    }

    /// <summary>
    /// The high defaults (80.0) sit above the low defaults (50.0), and both time defaults are 10.0;
    /// as with the other classes, nothing checks these values when they are set.
    /// </summary>
    [Serializable]
    public class TempPrt
    {
        /// <summary>
        /// 温度高
        /// </summary>
        [Common.IniConventionalAttributes]
        public double nTempPrtH { get; set; } = 80.0;
        /// <summary>
        /// 温度高设定时间
        /// </summary>
        [Common.IniConventionalAttributes]
        public double nTempPrtTimeH { get; set; } = 10.0;
        /// <summary>
        /// 温度低
        /// </summary>
        [Common.IniConventionalAttributes]
        public double nTempPrtL { get; set; } = 50.0;
        /// <summary>
        /// 温度低设定时间
        /// </summary>
        [Common.IniConventionalAttributes]
        public double nTempPrtTimeL { get; set; } = 10.0;
    }
}
