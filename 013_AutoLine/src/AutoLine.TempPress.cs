/*
 * Collects per-record temperature and pressure for a step from an open data file and reports the
 * last sample of a given step. GetTempPress tags each sample with its cycle and step index so that
 * CalculatedEnd can filter the shared list back to one step.
 */
using System.Collections.Generic;
using System.Linq;
using Common;
using Common.Ndc;
using Common.Nda.Curve;
using TempPress = AutoLineLogistics.Process.Export.Customize.TempPress;
using TestTempPress = AutoLineLogistics.Process.Export.Customize.TestTempPress;

namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// 取一个工步每条记录的温度/压力 (压力取辅助通道的最大值), 追加到 listTP; 每条带工步的循环号和工步序号,
        /// 以便 CalculatedEnd 按工步过滤。ndc 须已打开。
        /// </summary>
        private void GetTempPress(FixtureStatus fix, NdcFile ndc, StepParam st, ref List<TempPress> listTP)
        {
            if (listTP == null)
            {
                listTP = new List<TempPress>();
            }
            try
            {
                // The seq > 0 test skips a step whose StartSeqID is 0, and records that do not
                // read OK are skipped, so a step can contribute fewer samples than its sequence
                // range.
                for (uint seq = st.StartSeqID; seq > 0 && seq <= st.EndSeqID; seq++)
                {
                    ndc.Seek(0, seq);
                    if (!ndc.IsOK())
                    {
                        continue;
                    }
                    listTP.Add(new TempPress
                    {
                        cycID = (int)st.CycleID,
                        StepID = st.StepIndex,
                        volt = ndc.Volt(Unit.UnitIndex.V),
                        Temp = ndc.Temp(Unit.UnitIndex.Temp),
                        Press = ndc.MaxAuxPress(seq),
                    });
                }
            }
            catch (System.Exception ex)
            {
                // On an exception, the samples added before it stay in listTP.
                LogFile.LogErr(string.Format("GetTempPress({0}): {1}", fix.FixtureID, ex.ToString()));
            }
        }

        /// <summary>
        /// 工步最后一个采样的温度或压力, "f4" 文本; 无采样时为 "0.0000", 其他类型为空串。
        /// </summary>
        private string CalculatedEnd(List<TempPress> listTP, StepParam stepData, TestTempPress t)
        {
            // Matching uses both the cycle ID and the step index, since step indexes repeat from
            // cycle to cycle.
            IEnumerable<TempPress> items = listTP.Where(p => p.cycID == stepData.CycleID && p.StepID == stepData.StepIndex);
            if (t == TestTempPress.Temp)
            {
                // With no matching samples, LastOrDefault yields 0, which formats as "0.0000".
                return items.Select(p => p.Temp).LastOrDefault().ToString("f4");
            }
            if (t == TestTempPress.Press)
            {
                return items.Select(p => p.Press).LastOrDefault().ToString("f4");
            }
            return string.Empty;
        }
    }
}
