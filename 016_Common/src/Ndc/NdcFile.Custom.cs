/*
 * Classifies the auxiliary columns of an NDC2 file by the data-type slot packed into each column
 * key, and reads custom values from the current record. The three GetAll methods walk _columns in
 * file order and keep the Aux columns whose slot falls in a given range: raw 16-bit custom data,
 * unit-bearing custom data, or the plain auxiliary slot. Each item's type comes from parsing the
 * column name as an enum name. GetCustomValue and GetCustomD find their column through
 * CustomColumn, which uses the aux channel ID of _currKey, so a Seek to an aux key must come
 * first.
 */
using System;
using System.Collections.Generic;

namespace Common.Ndc
{
    /// <summary>
    /// 辅助通道的数据标志与自定义数据. 自定义数据是 NDC2 的辅助列(种类 Aux), 键里的数据种类(AuxKey.GetNdcDataType)为槽位:
    /// 1~12 为自定义数据(16位整数, 按下位机上报的原样), 13 起为带单位的自定义数据(按其单位的值); 列名为类型名
    /// (Common.DataFlag.Custom 或 Common.DataFlag.CustomDUnit 的名称, 如 "P"、"mV"). 数据种类为0的辅助列为普通辅助通道
    /// </summary>
    public partial class NdcFile
    {
        /// <summary>测试的自定义数据(16位整数), 按列的顺序</summary>
        public List<Common.DataFlag.CustomItem> GetAllCustom()
        {
            List<Common.DataFlag.CustomItem> list = new List<Common.DataFlag.CustomItem>();
            foreach (Column c in _columns)
            {
                // The slot is the data-type part of the key, cast to int so it can be compared
                // with the enum bounds.
                int slot = (int)AuxKey.GetNdcDataType(c.Key);
                // The lower bound is inclusive and the upper bound exclusive, so a column at the
                // CustomD slot is left to GetAllCustomD.
                if (c.Kind == ColumnKind.Aux && slot >= (int)NdcDefine.NDC_DATA_TYPE.NDC_DATA_TYPE_Custom && slot < (int)NdcDefine.NDC_DATA_TYPE.NDC_DATA_TYPE_CustomD)
                {
                    Common.DataFlag.Custom t;
                    // A name that is not a Custom member still adds an item, with T set to
                    // Custom.None.
                    list.Add(new Common.DataFlag.CustomItem { AuxID = c.Key, T = Enum.TryParse(c.Name, out t) ? t : Common.DataFlag.Custom.None, CustomType = slot });
                }
            }
            return list;
        }

        /// <summary>测试的带单位自定义数据, 按列的顺序</summary>
        public List<Common.DataFlag.CustomDItem> GetAllCustomD()
        {
            List<Common.DataFlag.CustomDItem> list = new List<Common.DataFlag.CustomDItem>();
            foreach (Column c in _columns)
            {
                int slot = (int)AuxKey.GetNdcDataType(c.Key);
                // There is no upper bound: every slot from CustomD upward counts as unit-bearing
                // custom data.
                if (c.Kind == ColumnKind.Aux && slot >= (int)NdcDefine.NDC_DATA_TYPE.NDC_DATA_TYPE_CustomD)
                {
                    Common.DataFlag.CustomDUnit t;
                    list.Add(new Common.DataFlag.CustomDItem { AuxID = c.Key, T = Enum.TryParse(c.Name, out t) ? t : Common.DataFlag.CustomDUnit.No, CustomType = slot });
                }
            }
            return list;
        }

        /// <summary>普通辅助通道(不含自定义数据)的键与数据标志, 按列的顺序</summary>
        public List<Common.DataFlag.AuxTypeItem> GetAllAuxTypeItem()
        {
            List<Common.DataFlag.AuxTypeItem> list = new List<Common.DataFlag.AuxTypeItem>();
            foreach (Column c in _columns)
            {
                if (c.Kind == ColumnKind.Aux && AuxKey.GetNdcDataType(c.Key) == NdcDefine.NDC_DATA_TYPE.NDC_DATA_TYPE_Aux)
                {
                    list.Add(new Common.DataFlag.AuxTypeItem { AuxID = c.Key, T = AuxDataFlag(c.Key) });
                }
            }
            return list;
        }

        /// <summary>
        /// 辅助键的记录带的数据: 本格式每个辅助列一个值, 按辅助类型为 Voltage_1、Temp_1、Pressure_1;
        /// 自定义数据的列(由 GetCustomValue/GetCustomD 读)、别的辅助类型或文件里没有的键为 None
        /// </summary>
        public Common.DataFlag.type AuxDataFlag(long nAuxKey)
        {
            // A negative index means the key has no column in this file.
            int index = AuxColumn(nAuxKey);
            if (index < 0)
            {
                return Common.DataFlag.type.None;
            }
            // The flag follows the unit that AuxUnit derives from the column key; a unit other
            // than these three maps to None.
            switch (AuxUnit(_columns[index].Key))
            {
                case Unit.type.Voltage: return Common.DataFlag.type.Voltage_1;
                case Unit.type.Temp: return Common.DataFlag.type.Temp_1;
                case Unit.type.Pressure: return Common.DataFlag.type.Pressure_1;
                default: return Common.DataFlag.type.None;
            }
        }

        /// <summary>
        /// 当前辅助通道(Seek 到它的某个键后)槽位 nCustomType 的自定义数据. 16位原始值按 dt 读: 压力为无符号, 别的种类为有符号;
        /// dt 为 Undef 时按列的类型(Common.DataFlag.IsUnsigned)
        /// </summary>
        public double GetCustomValue(int nCustomType, AuxDataType.DataType dt = AuxDataType.DataType.Undef)
        {
            int index = CustomColumn(nCustomType);
            // Only the low 16 bits are kept. For example, 0xFFFF reads as 65535 when unsigned and
            // as -1 through the short cast.
            int raw = (int)ColumnValue(Record, index) & 0xFFFF;
            Common.DataFlag.Custom t;
            // With dt Undef, the value is unsigned only if the column name parses and IsUnsigned
            // says so. With an explicit dt, only Pressure is unsigned.
            bool bUnsigned = dt == AuxDataType.DataType.Undef
                ? Enum.TryParse(_columns[index].Name, out t) && Common.DataFlag.IsUnsigned(t)
                : dt == AuxDataType.DataType.Pressure;
            return bUnsigned ? raw : (short)raw;
        }

        /// <summary>当前辅助通道槽位 nCustomType 的带单位自定义数据, 按其单位(Common.DataFlag.CustomDUnit)的值</summary>
        public double GetCustomD(int nCustomType)
        {
            // Unlike GetCustomValue, the column value is returned as stored, with no 16-bit
            // masking.
            return ColumnValue(Record, CustomColumn(nCustomType));
        }

        /// <summary>当前辅助通道(同一辅助通道号)里槽位为 nCustomType 的列; 没有定位到辅助通道或没有这一槽位时抛出异常</summary>
        private int CustomColumn(int nCustomType)
        {
            // _currKey 0 means the main data is current, so there is no aux channel and auxID
            // becomes -1.
            int aux = _currKey == 0 ? -1 : AuxColumn(_currKey);
            int auxID = aux < 0 ? -1 : AuxKey.GetAuxID(_columns[aux].Key);
            // Takes the first Aux column with the same channel ID and the requested slot.
            int index = _columns.FindIndex(c => c.Kind == ColumnKind.Aux && AuxKey.GetAuxID(c.Key) == auxID && (int)AuxKey.GetNdcDataType(c.Key) == nCustomType);
            // Slot 0 is rejected even if a column matches, because that slot is the plain aux
            // column, not custom data.
            if (index < 0 || nCustomType == 0)
            {
                throw new InvalidOperationException("NdcFile: 当前辅助通道没有自定义数据" + nCustomType);
            }
            return index;
        }
    }
}
