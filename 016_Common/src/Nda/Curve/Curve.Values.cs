/*
 * Reads values from the record an NdcFile is currently positioned on: a data-axis value converted
 * to display units, an auxiliary value, and dQ/dV between two records. Nothing here seeks, so the
 * caller must position ndc (and last) first.
 */
using Common.Ndc;

namespace Common.Nda.Curve
{
    public static partial class Curve
    {
        /// <summary>数据文件当前记录在某数据轴上的值, 换算到 index 单位; 记录里没有的轴为 NaN</summary>
        public static double ToDisplayValue(NdcFile ndc, AxisType t, Unit.UnitIndex index)
        {
            double value;
            switch (t)
            {
                // Times are divided by 1000 into seconds before unit conversion; e.g. 90000
                // becomes 90.
                case AxisType.Time: value = ndc.TestTime() / 1000.0; break;
                case AxisType.TotalTime: value = ndc.TotalTime() / 1000.0; break;
                case AxisType.Volt: value = ndc.Volt(); break;
                case AxisType.Curr: value = ndc.Curr(); break;
                case AxisType.Pow: value = ndc.Pow(); break;
                case AxisType.Cap: value = ndc.Cap(); break;
                case AxisType.Eng: value = ndc.Eng(); break;
                case AxisType.CCap: case AxisType.ChgCap: value = ndc.CCap(); break;
                case AxisType.DCap: case AxisType.DChgCap: value = ndc.DCap(); break;
                case AxisType.CEng: case AxisType.ChgEng: value = ndc.CEng(); break;
                case AxisType.DEng: case AxisType.DChgEng: value = ndc.DEng(); break;
                // Counter axes return early and skip SystemUnit conversion; the stored cycle id is
                // shifted by one, so 0 shows as 1.
                case AxisType.CycleID: return ndc.CycleID() + 1;
                case AxisType.StepID: return ndc.StepID();
                case AxisType.SeqID: case AxisType.Index: return ndc.SeqID(true);
                // Uses the highest auxiliary temperature for the current sequence number.
                case AxisType.AuxTemp: value = ndc.MaxAuxTemp(ndc.SeqID(true)); break;
                default: return double.NaN;
            }
            return SystemUnit.ToDisplayValue(value, index);
        }

        /// <summary>
        /// 当前记录上某辅助数据源的值(基本单位): Seek 到辅助通道后为该通道的值(NdcFile.AuxValue); 定位在主数据上或没有定位到记录时为 NaN
        /// </summary>
        public static double GetAuxValue(NdcFile ndc, AuxDataType.type auxType, int nNdcDataType)
        {
            // NaN unless the file is OK and the current aux key is non-zero, which marks a record
            // on an auxiliary channel.
            return ndc.IsOK() && ndc.CurrAuxKey() != 0 ? ndc.AuxValue() : double.NaN;
        }

        /// <summary>
        /// dQ/dV: 本记录与上一条记录(last)的容量差 / 电压差(Ah/V); 没有上一条、电压没变或不在同一工步时为0.
        /// sysUnit 给出时按其容量、电压显示单位换算
        /// </summary>
        public static double GetDQDV(NdcFile ndc, IBTSFile last, SystemUnit sysUnit, Step step)
        {
            NdcFile prev = last as NdcFile;
            // Records from different step changes are never differenced, so a jump at a step
            // boundary gives 0 instead of a spike.
            if (prev == null || !prev.IsOK() || !ndc.IsOK() || prev.StepChgCount() != ndc.StepChgCount())
            {
                return 0;
            }
            double dQ = ndc.Cap() - prev.Cap();
            double dV = ndc.Volt() - prev.Volt();
            if (sysUnit != null)
            {
                dQ = sysUnit.ToDisplayValue(dQ, Unit.type.Capacity);
                dV = sysUnit.ToDisplayValue(dV, Unit.type.Voltage);
            }
            // Checked after conversion; e.g. dQ 0.01 Ah over dV 0.005 V gives 2 Ah/V.
            if (dV == 0)
            {
                return 0;
            }
            return dQ / dV;
        }
    }
}
