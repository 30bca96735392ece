/*
 * Turns the current record's values into single-precision numbers and display text, and maps
 * positions among the auxiliary channels to their keys. Text goes through SystemUnit with
 * CurStepRangeF() as the decimal-place hint. The auxiliary helpers filter _columns down to the Aux
 * kind each time they are called, so their indexes count only auxiliary columns, in file order.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Common.Ndc
{
    /// <summary>
    /// NdcFile 当前记录的值: 单精度(F)与文字(Str)形式, 以及辅助通道的键表
    /// </summary>
    public partial class NdcFile
    {
        /// <summary>记录时间的文字 "yyyy-MM-dd HH:mm:ss", bMs 时带毫秒</summary>
        public string ATimeStr(bool bMs = true)
        {
            // InvariantCulture keeps the separators fixed whatever the machine's culture; with bMs
            // the text gains a dot and three millisecond digits.
            return ATime().ToString(bMs ? "yyyy-MM-dd HH:mm:ss.fff" : "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
        }

        public string VoltStr(Unit.UnitIndex unitIndex = Unit.UnitIndex.V)
        {
            // The current range is passed so the voltage gets the decimal places of that range.
            return SystemUnit.ToDisplayValueStr(Volt(), unitIndex, CurStepRangeF());
        }

        public string CurrStr(Unit.UnitIndex unitIndex = Unit.UnitIndex.A)
        {
            // Same as VoltStr, with the current in the requested unit.
            return SystemUnit.ToDisplayValueStr(Curr(), unitIndex, CurStepRangeF());
        }

        // 基本单位的单精度值
        public float VoltF() { return (float)Volt(); }
        /// <summary>
        /// Casting the double to float keeps about seven significant digits, so large capacity or
        /// energy totals lose precision.
        /// </summary>
        public float CurrF() { return (float)Curr(); }
        public float CapF() { return (float)Cap(); }
        public float EngF() { return (float)Eng(); }

        /// <summary>辅助通道的个数(文件的辅助列数, 见 NdcFile.Columns)</summary>
        public int GetAuxCount() { return _columns.FindAll(c => c.Kind == ColumnKind.Aux).Count; }

        /// <summary>第 nIndex 个辅助通道的键(0 ~ GetAuxCount()-1)</summary>
        public long GetAuxKey(int nIndex)
        {
            // Indexes count Aux columns only; for columns [Aux, Field, Aux], index 1 is the third
            // column.
            List<Column> aux = _columns.FindAll(c => c.Kind == ColumnKind.Aux);
            if (nIndex < 0 || nIndex >= aux.Count)
            {
                throw new ArgumentOutOfRangeException(nameof(nIndex), "NdcFile: 没有这个辅助通道");
            }
            return aux[nIndex].Key;
        }
    }
}
