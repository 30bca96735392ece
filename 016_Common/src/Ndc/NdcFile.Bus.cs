/*
 * Builds three signal tables (DBC signals, SMBUS bits and custom variables) from definitions
 * assigned by the caller. Each entry gets a consecutive axis value and a path of names. The Set*
 * methods must run after ListDbc, Smbus or CusVarGroup are assigned, and GetAll* return copies of
 * whatever the tables hold. DBC and custom-variable values come from named extra columns of a
 * record. SMBUS values and adapter items are not stored, so those members return 0 or do nothing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Common.Nda.Curve;

namespace Common.Ndc
{
    /// <summary>
    /// NdcFile 的总线信号(DBC、SMBUS、自定义变量组)与适配器: 信号定义由调用处从测试的工步设进来
    /// (ListDbc、Smbus、CusVarGroup、AdapterDf), Set* 据此建出各信号表, GetAll* 列出它们.
    /// DBC 信号与自定义变量的值在 NDC2 文件的 Dbc/CustomVar 列里(见 NdcFile.Columns); 本格式没有 SMBUS 与适配器的记录, 其值为0
    /// </summary>
    public partial class NdcFile
    {
        /// <summary>
        /// Each tuple holds the assigned axis, the name path and the definition object. List
        /// position fixes the axis as the base axis plus the index.
        /// </summary>
        private readonly List<Tuple<AxisType, string[], DBCSignal>> _listDbcSignal = new List<Tuple<AxisType, string[], DBCSignal>>();
        private readonly List<Tuple<AxisType, string[], BitRegister>> _listSmbusBit = new List<Tuple<AxisType, string[], BitRegister>>();
        private readonly List<Tuple<AxisType, string[], CustomVar>> _listCustomVar = new List<Tuple<AxisType, string[], CustomVar>>();

        /// <summary>测试的适配器实时数据定义(来自启动工步的xml)</summary>
        public AdapterRtDf AdapterDf { get; set; }

        /// <summary>测试的适配器配置</summary>
        public string Adapter { get; set; }

        /// <summary>工步的总线信号用到的最大辅助通道号(Step.GetUseEndAuxID)</summary>
        public int StepUseDbcAuxID { get; set; }

        /// <summary>
        /// 文件记录时间所在的时区, 分钟(TimeZonee × 60)
        /// </summary>
        public int TimeZoneAllMin { get { return (int)Math.Round(TimeZonee * 60); } }

        /// <summary>
        /// DBC 信号表: 按 ListDbc 的报文、信号顺序, 轴为 Dbc1 起的编号(最多 Dbc100), 路径为 [DBC文件, 报文名, 信号名]
        /// </summary>
        public void SetDBCSignal()
        {
            // Cleared before rebuilding, so a second call renumbers from Dbc1 instead of
            // appending. A null ListDbc gives an empty table.
            _listDbcSignal.Clear();
            foreach (DBC dbc in ListDbc ?? new List<DBC>())
            {
                foreach (DBCMessage msg in dbc.messages)
                {
                    foreach (DBCSignal signal in msg.vSignals)
                    {
                        // Once the next axis would pass Dbc100 the method returns. Every remaining
                        // signal in this message and in later messages and files gets no axis.
                        if (AxisType.Dbc1 + _listDbcSignal.Count > AxisType.Dbc100)
                        {
                            return;
                        }
                        // The axis is Dbc1 plus the current count, so the third signal overall
                        // gets Dbc1 + 2 whichever message holds it.
                        _listDbcSignal.Add(Tuple.Create(AxisType.Dbc1 + _listDbcSignal.Count, new[] { dbc.DBCFilePath, msg.Name, signal.strName }, signal));
                    }
                }
            }
        }

        /// <summary>
        /// SMBUS 位表: 按芯片、寄存器、位的顺序, 轴为 Smbus1 起的编号(最多 Smbus100), 路径为 [SMBUS文件, 芯片名, 寄存器名, 位名]
        /// </summary>
        public void SetDicSmbusBit()
        {
            _listSmbusBit.Clear();
            if (Smbus == null)
            {
                return;
            }
            foreach (Chip chip in Smbus.listChip)
            {
                foreach (Register reg in chip.listReg)
                {
                    foreach (BitRegister bit in reg.listBit)
                    {
                        // As with DBC, the first bit past Smbus100 ends all three loops.
                        if (AxisType.Smbus1 + _listSmbusBit.Count > AxisType.Smbus100)
                        {
                            return;
                        }
                        _listSmbusBit.Add(Tuple.Create(AxisType.Smbus1 + _listSmbusBit.Count, new[] { Smbus.Path, chip.ChipName, reg.Name, bit.Name }, bit));
                    }
                }
            }
        }

        /// <summary>
        /// 自定义变量(组)表: 按 CusVarGroup 的顺序, 轴为 Var1 起的编号(最多 Var100), 路径为 [组, 变量名]
        /// </summary>
        public void SetDicCustomVar()
        {
            _listCustomVar.Clear();
            if (CusVarGroup == null)
            {
                return;
            }
            foreach (CustomVar var in CusVarGroup.ListCusGroup)
            {
                if (AxisType.Var1 + _listCustomVar.Count > AxisType.Var100)
                {
                    return;
                }
                // The path's first element is the fixed text "Group", not a group name.
                _listCustomVar.Add(Tuple.Create(AxisType.Var1 + _listCustomVar.Count, new[] { "Group", var.Name }, var));
            }
        }

        /// <summary>适配器读参数/设置参数的表; 本格式不记适配器数据, 没有可建的列</summary>
        public void SetAdapterDfItem()
        {
        }

        /// <summary>按适配器配置更新外部最小最大电压、电流量程; 本格式不记适配器数据, 没有要更新的统计量</summary>
        public void SetAdapterStatVar(AdapterInfo ai)
        {
        }

        public List<Tuple<AxisType, string[], DBCSignal>> GetAllDbc()
        {
            // This is a shallow copy: changing the returned list leaves the table alone, but the
            // definition objects inside are shared. GetAllSmbus and GetAllCustomVar work the same
            // way.
            return new List<Tuple<AxisType, string[], DBCSignal>>(_listDbcSignal);
        }

        public List<Tuple<AxisType, string[], BitRegister>> GetAllSmbus()
        {
            return new List<Tuple<AxisType, string[], BitRegister>>(_listSmbusBit);
        }

        public List<Tuple<AxisType, string[], CustomVar>> GetAllCustomVar()
        {
            return new List<Tuple<AxisType, string[], CustomVar>>(_listCustomVar);
        }

        /// <summary>当前记录中 DBC 信号的值, strText 为其文字; 没有定位到记录或文件没有记录这个信号时为0</summary>
        public double DbcValue(DBCSignal signal, ref string strText)
        {
            strText = string.Empty;
            // Gives 0 with empty text when signal is null or IsOK() is false.
            if (signal == null || !IsOK())
            {
                return 0;
            }
            // Looks the signal up by name among the Dbc columns of the current record. Two signals
            // with the same name read the first matching column.
            double value = NamedValue(ColumnKind.Dbc, signal.strName, _currSeqID);
            // The text is the plain number under the current culture, with no unit.
            strText = value.ToString();
            return value;
        }

        /// <summary>当前记录中 SMBUS 位的值; 本格式没有总线记录, 为0</summary>
        public double SmbusValue(BitRegister bit)
        {
            return 0;
        }

        /// <summary>第 nSeqID 条记录时自定义变量的值, strInfo 为其文字; 文件没有记录这个变量时为0</summary>
        public double CustomVarValue(CustomVar var, uint nSeqID, ref string strInfo)
        {
            // Unlike DbcValue, this skips IsOK and reads record nSeqID directly. A null var gives
            // 0 and the text "0".
            double value = var == null ? 0 : NamedValue(ColumnKind.CustomVar, var.Name, nSeqID);
            strInfo = value.ToString();
            return value;
        }

        /// <summary>当前位置的温度换算到 index 单位(见 Temp()); 文件没有温度列时为0</summary>
        public double Temp(Unit.UnitIndex index)
        {
            // Uses the same TempValue as Temp(), so it follows the main-or-auxiliary choice of the
            // last Seek.
            return SystemUnit.ToDisplayValue(TempValue(), index);
        }

        /// <summary>当前工步的容量换算到 index 单位</summary>
        public double Cap(Unit.UnitIndex index)
        {
            // Converts the parameterless Cap() result to the unit chosen by index. Eng below does
            // the same with Eng().
            return SystemUnit.ToDisplayValue(Cap(), index);
        }

        /// <summary>当前工步的能量换算到 index 单位</summary>
        public double Eng(Unit.UnitIndex index)
        {
            return SystemUnit.ToDisplayValue(Eng(), index);
        }
    }
}
