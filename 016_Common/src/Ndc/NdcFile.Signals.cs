/*
 * Reads values of CAN bus (DBC) signals and custom variables from a given record by name, without
 * the caller handling columns. The Find helpers pick one entry out of a signal list. DbcValue and
 * CustomVarValue pass that entry's name and a record number to NamedValue, with the column kind
 * that matches the entry.
 */
using System;
using System.Collections.Generic;
using Common.Nda.Curve;

namespace Common.Ndc
{
    /// <summary>
    /// 总线信号(DBC)与自定义变量的取值: 信号表由 GetAllDbc/GetAllCustomVar 列出, 值在 NDC2 文件的 Dbc/CustomVar 列里(按名称)
    /// </summary>
    public partial class NdcFile
    {
        /// <summary>信号表里名称为 strName 的信号; 没有时为null</summary>
        public Tuple<AxisType, string[], DBCSignal> GetTupleSignal(List<Tuple<AxisType, string[], DBCSignal>> listSignal, string strName)
        {
            // Returns the first entry whose signal name equals strName exactly (case-sensitive).
            // Entries with a null signal are skipped, and a null list gives null.
            return listSignal == null ? null : listSignal.Find(t => t.Item3 != null && t.Item3.strName == strName);
        }

        /// <summary>自定义变量表里名称为 strName 的变量; 没有时为null</summary>
        public Tuple<AxisType, string[], CustomVar> GetTupleCustomVar(List<Tuple<AxisType, string[], CustomVar>> listVar, string strName)
        {
            // Same search as GetTupleSignal, matching on CustomVar.Name.
            return listVar == null ? null : listVar.Find(t => t.Item3 != null && t.Item3.Name == strName);
        }

        /// <summary>第 nSeqID 条记录上 DBC 信号的物理值(不移动游标); 文件没有记录这个信号时为0</summary>
        public double DbcValue(Tuple<AxisType, string[], DBCSignal> signal, uint nSeqID)
        {
            // Only the tuple is checked for null here; the name is then read from Item3.
            if (signal == null)
            {
                throw new ArgumentNullException(nameof(signal));
            }
            // The value is found by column kind and signal name, so two signals with the same name
            // read the same column.
            return NamedValue(ColumnKind.Dbc, signal.Item3.strName, nSeqID);
        }

        /// <summary>第 nSeqID 条记录上自定义变量的值(不移动游标); 文件没有记录这个变量时为0</summary>
        public double CustomVarValue(Tuple<AxisType, string[], CustomVar> var, uint nSeqID)
        {
            if (var == null)
            {
                throw new ArgumentNullException(nameof(var));
            }
            // Custom variables are looked up among CustomVar columns, so a DBC signal with the
            // same name is never matched.
            return NamedValue(ColumnKind.CustomVar, var.Item3.Name, nSeqID);
        }
    }
}
