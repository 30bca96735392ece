/*
 * Builds the header row of a fixture's integrated DCIR result CSV: five fixed columns, then one
 * DCIR column per module, max and min, one voltage column per module, and an average.
 */
using System.Collections.Generic;

namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// PLC (112) 一体机 DCIR 结果 csv 的标题行: 通道、条码、结果、开始时间、温度、各模组 DCIR、
        /// DCIR 最大/最小、各模组电压、平均电压. 夹具配置 12 个辅助通道时为 12 组, 否则 8 组
        /// (与 ExportDCirResult 写的列一一对应)
        /// </summary>
        private List<string> GetCsvTitle112IntegratedData(FixtureStatus fix)
        {
            int nCount = 8;
            // The count becomes 12 only when the fixture has an entry whose Item2 is exactly 12. A
            // missing map, a missing key or any other value keeps 8, so there are 24 columns in
            // total. With 12 there are 32.
            if (_config.DicEffectAux != null && _config.DicEffectAux.ContainsKey(fix.FixtureID)
                && _config.DicEffectAux[fix.FixtureID].Item2 == 12)
            {
                nCount = 12;
            }
            List<string> list = new List<string> { "Chl", "Barcode", "Result", "StartTime", "Temp" };
            for (int i = 1; i <= nCount; i++)
            {
                list.Add("DCIR" + i);
            }
            list.Add("DCIRMax");
            list.Add("DCIRMin");
            for (int i = 1; i <= nCount; i++)
            {
                list.Add("VOLT" + i);
            }
            list.Add("VoltAvg");
            return list;
        }
    }
}
