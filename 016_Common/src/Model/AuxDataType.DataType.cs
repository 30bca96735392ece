/*
 * Adds a coarse data kind to AuxDataType and converts between that kind, the detailed auxiliary
 * type and unit types. A table lists the auxiliary values that each data-flag record carries, in
 * record order.
 */
using System.Collections.Generic;

namespace Common
{
    public partial class AuxDataType
    {
        /// <summary>
        /// 辅助数据的种类(读到的值是什么量). 两种写法的同义名为别名: Undef/None, Temp_4/Temp (015 两处导出按同样方式用)
        /// </summary>
        public enum DataType
        {
            /// <summary>
            /// Aliases share a value, so ToString on Undef or None may print either name of the
            /// pair, and the same holds for Temp_4 and Temp.
            /// </summary>
            Undef = 0,
            None = Undef,
            Temp_4,
            Temp = Temp_4,
            /// <summary>
            /// With no explicit values, Voltage_7 is 2 and Pressure is 3, counting on from Temp_4
            /// at 1.
            /// </summary>
            Voltage_7,
            Pressure,
        }

        /// <summary>各数据标志的辅助记录带的辅助数据(按记录里的顺序); 本格式的辅助列各带一个值</summary>
        public static readonly Dictionary<DataFlag.type, type[]> DicAuxDatas = new Dictionary<DataFlag.type, type[]>
        {
            { DataFlag.type.Voltage_1, new[] { type.Voltage } },
            { DataFlag.type.Temp_1, new[] { type.Temp } },
            { DataFlag.type.Pressure_1, new[] { type.Press } },
            { DataFlag.type.Aux_MonthDay, new type[0] },
        };

        /// <summary>辅助类型对应的数据种类: 电压类、温度类、气压; 其余没有</summary>
        public static DataType TypeToDataType(type t)
        {
            // Goes through the unit type, so Voltage and Voltage_10 both give Voltage_7, Temp and
            // Temp_4 give Temp_4, and Press gives Pressure. Every data-source kind, such as NdfAux
            // or DBC_0, gives Undef.
            switch (UnitType(t))
            {
                case Unit.type.Voltage: return DataType.Voltage_7;
                case Unit.type.Temp: return DataType.Temp_4;
                case Unit.type.Pressure: return DataType.Pressure;
                default: return DataType.Undef;
            }
        }

        /// <summary>数据种类的单位类型</summary>
        public static Unit.type UnitType(DataType t)
        {
            // Reverses TypeToDataType at the unit level; Undef maps to no unit.
            switch (t)
            {
                case DataType.Voltage_7: return Unit.type.Voltage;
                case DataType.Temp_4: return Unit.type.Temp;
                case DataType.Pressure: return Unit.type.Pressure;
                default: return Unit.type.None;
            }
        }
    }
}
