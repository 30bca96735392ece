/*
 * Sorts CTE cells in two steps. GetSortFileContent_CTE turns each data row of the sorting CSV into
 * one SortingInfo_CTE holding a step number and its limits. CriticalResult_CTE then checks each of
 * those rows against the per-step statistics, looked up by step number. The list the first method
 * fills is the list the second one reads. The result array passed in must have at least nine
 * entries.
 */
using System;
using System.Collections.Generic;
using Common;

namespace AutoLine
{
    /// <summary>
    /// 长虹 (CTE) 分选: 读分选文件, 按工步统计值判定
    /// </summary>
    public partial class AutoLine
    {
        /// <summary>
        /// 读 CTE 分选文件 (CSV, 第1行为表头): 工步号, 容量上/下限(Ah), 能量上/下限(Wh), 电压上/下限(V),
        /// 单体电压上限, 单体电压下限, 压差上限, 温差上限, 电池温度上限; 空或非数字的上限不限 (888888), 下限不限 (-1)
        /// </summary>
        private bool GetSortFileContent_CTE(ref List<SortingInfo_CTE> listSorting, string strCsvPath)
        {
            // The column order follows StepsortInfo_CTE's values, in the way GetSortFileContent (AutoLine.SortingAndXNZDDcir) reads the ML sorting file (max before min)
            try
            {
                CsvStreamReader rows = new CsvStreamReader(strCsvPath);
                if (rows.RowCount < 1)
                {
                    throw new Exception(Common.Resource.Resource.sortingContentColNo1);
                }
                if (rows.ColCount < 2)
                {
                    throw new Exception(Common.Resource.Resource.sortingContentrowNo2);
                }
                // A missing column or text that does not parse gives an open limit. For example, a
                // blank capacity max becomes 888888 and a blank min becomes -1. A value below -1
                // still fails that lower limit.
                Func<int, int, double> max = (r, c) => { double v; return c <= rows.ColCount && double.TryParse(rows[r, c], out v) ? v : 888888d; };
                Func<int, int, double> min = (r, c) => { double v; return c <= rows.ColCount && double.TryParse(rows[r, c], out v) ? v : -1d; };
                // Row 1 is the header. Rows and columns are numbered from 1, and RowCount is the
                // last data row.
                for (int row = 2; row <= rows.RowCount; row++)
                {
                    SortingInfo_CTE item = new SortingInfo_CTE();
                    // A blank or non-numeric step number throws, and the whole file returns false.
                    // The list keeps any rows added before the failing one.
                    item.StepNumbel = Convert.ToInt32(rows[row, 1]);
                    item.CapMax_Ah = max(row, 2);
                    item.CapMin_Ah = min(row, 3);
                    item.EngMax_Wh = max(row, 4);
                    item.EngMin_Wh = min(row, 5);
                    item.VolMax_V = max(row, 6);
                    item.VolMin_V = min(row, 7);
                    item.CellVolMax_V = max(row, 8);
                    item.CellVolMin_V = min(row, 9);
                    item.VolRangeMax_V = max(row, 10);
                    item.T2RangeMax = max(row, 11);
                    item.TempBatMax = max(row, 12);
                    // Appends to the caller's list without clearing it first.
                    listSorting.Add(item);
                }
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("GetSortFileContent_CTE({0}) {1}", strCsvPath, ex.ToString()));
                return false;
            }
        }

        /// <summary>
        /// 按分选文件判定各工步的统计值. result[0..8] 依次为: 工步缺失, 容量, 能量, 电压, 单体电压上限, 单体电压下限,
        /// 压差, 温差, 电池温度; 不合格的项为 1. 返回不合格项的错误码 (全部合格时为空串), strErr 追加原因
        /// </summary>
        private string CriticalResult_CTE(ref List<SortingInfo_CTE> listSorting, Dictionary<uint, StepsortInfo_CTE> dicStepAndValue, ref int[] result, ref string strErr)
        {
            // E008 (capacity) and E007 (energy) are the codes the limit branch beside the caller uses; the other codes are numbered around them in the order of result[]
            string[] codes = { "E001", "E008", "E007", "E002", "E003", "E004", "E005", "E006", "E009" };
            string strCodes = string.Empty;
            // Lambdas cannot capture ref parameters, so copies are taken. arrResult is the same
            // array as result, so flags reach the caller directly; strMsg is written back to
            // strErr at the end.
            int[] arrResult = result;
            string strMsg = strErr;
            // A slot's code is added only the first time that slot goes from 0 to 1, but every
            // failure adds its message. For example, if steps 3 and 5 both fail capacity,
            // result[1] is 1, "E008" appears once and there are two messages. A slot that is
            // already 1 on entry adds no code.
            Action<int, string> ng = (i, msg) =>
            {
                if (arrResult[i] == 0)
                {
                    arrResult[i] = 1;
                    strCodes += codes[i];
                }
                strMsg += msg + ";";
            };
            foreach (SortingInfo_CTE item in listSorting)
            {
                StepsortInfo_CTE v;
                // A missing step sets slot 0 and skips all other checks for that row.
                if (!dicStepAndValue.TryGetValue((uint)item.StepNumbel, out v) || v == null)
                {
                    ng(0, string.Format("step {0} not found", item.StepNumbel));
                    continue;
                }
                // Range checks are inclusive: a value equal to a limit passes.
                if (v.Cap_Ah < item.CapMin_Ah || v.Cap_Ah > item.CapMax_Ah)
                {
                    ng(1, string.Format("step {0} cap {1}Ah [{2},{3}]", item.StepNumbel, v.Cap_Ah, item.CapMin_Ah, item.CapMax_Ah));
                }
                if (v.Eng_wh < item.EngMin_Wh || v.Eng_wh > item.EngMax_Wh)
                {
                    ng(2, string.Format("step {0} eng {1}Wh [{2},{3}]", item.StepNumbel, v.Eng_wh, item.EngMin_Wh, item.EngMax_Wh));
                }
                if (v.Vol_V < item.VolMin_V || v.Vol_V > item.VolMax_V)
                {
                    ng(3, string.Format("step {0} volt {1}V [{2},{3}]", item.StepNumbel, v.Vol_V, item.VolMin_V, item.VolMax_V));
                }
                // Cell voltage, voltage range and temperature limits are one-sided.
                if (v.CellVolMax_V > item.CellVolMax_V)
                {
                    ng(4, string.Format("step {0} cell volt max {1}V > {2}", item.StepNumbel, v.CellVolMax_V, item.CellVolMax_V));
                }
                if (v.CellVolMin_V < item.CellVolMin_V)
                {
                    ng(5, string.Format("step {0} cell volt min {1}V < {2}", item.StepNumbel, v.CellVolMin_V, item.CellVolMin_V));
                }
                if (v.VolRangeMax_V > item.VolRangeMax_V)
                {
                    ng(6, string.Format("step {0} volt range {1}V > {2}", item.StepNumbel, v.VolRangeMax_V, item.VolRangeMax_V));
                }
                if (v.T2RangeMax > item.T2RangeMax)
                {
                    ng(7, string.Format("step {0} temp range {1} > {2}", item.StepNumbel, v.T2RangeMax, item.T2RangeMax));
                }
                if (v.TempBatMax > item.TempBatMax)
                {
                    ng(8, string.Format("step {0} temp {1} > {2}", item.StepNumbel, v.TempBatMax, item.TempBatMax));
                }
            }
            strErr = strMsg;
            // Codes are joined with no separator, in the order of first failure, not slot order.
            // For example, if step 1 fails energy and step 2 fails capacity, the result is
            // "E007E008".
            return strCodes;
        }
    }
}
