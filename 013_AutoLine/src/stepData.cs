using System;
using System.Collections.Generic;

namespace AutoLine
{
    /// <summary>
    /// 单个通道的化成/分容数据 (导出 CSV 及写入数据库的一行); 值为显示单位的文本。
    /// </summary>
    public class stepData
    {
        public string BarCode;
        /// <summary>"设备_单元_通道"</summary>
        public string Dev_uint_Chl;
        public string StartTime;
        public string EndTime;
        public string StartVolt;
        public string EndVolt;
        public string DCir;
        /// <summary>化成: 工步序号 -> (设定电流, 容量, 电压)</summary>
        public Dictionary<int, Tuple<string, string, string>> dicFrom = new Dictionary<int, Tuple<string, string, string>>();
        /// <summary>分容: 工步序号 -> (电压, 容量, 中值电压, 恒流比)</summary>
        public Dictionary<int, Tuple<string, string, string, string>> dicCap = new Dictionary<int, Tuple<string, string, string, string>>();
    }
}
