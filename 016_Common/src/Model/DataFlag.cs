/*
 * Defines the two kinds of custom data and their units. Text builds a display name from the enum
 * member name, the aux channel number and the numeric data type. GetUnit maps each CustomDUnit
 * onto a Unit.UnitIndex, and GetUnitType goes through it to Unit.GetUnitType. Of the Custom kinds,
 * only P has a physical quantity.
 */
using Common.Ndc;

namespace Common
{
    /// <summary>
    /// 辅助通道(NDC_KEY_INDEX)上报的自定义数据的类型：AuxChl.ListCustomDataType 为 Custom(整数值)，
    /// ListCustomDDataType 为 CustomDUnit(带单位的浮点值)；类型为 0 表示列表结束
    /// </summary>
    public static partial class DataFlag
    {
        /// <summary>数据格式：位流(不按数值显示)</summary>
        public const int DATA_FORMAT__BITSTREAM = 10;

        /// <summary>自定义数据(16 位整数)的类型</summary>
        public enum Custom
        {
            None = 0,
            /// <summary>有符号 16 位</summary>
            CUSTOM_SHORT,
            /// <summary>无符号 16 位</summary>
            CUSTOM_USHORT,
            /// <summary>状态</summary>
            State,
            功能状态,
            /// <summary>压力(kPa)</summary>
            P,
            /// <summary>湿度(%)</summary>
            Humidity,
        }

        /// <summary>带单位的自定义数据的单位；No 与 MimUnit 之间(不含)为有效单位</summary>
        public enum CustomDUnit
        {
            No = 0,
            /// <summary>工程值(无单位)</summary>
            engr,
            V,
            mV,
            A,
            mA,
            /// <summary>℃</summary>
            C,
            kPa,
            MimUnit,
        }

        /// <summary>显示名(也用作 API 应答的属性名)：类型、辅助通道号、数据种类，如 P1_3</summary>
        public static string Text(Custom t, int nAuxID, NdcDefine.NDC_DATA_TYPE dataType)
        {
            // The member name comes from ToString, so CUSTOM_SHORT on aux channel 12 with data
            // type 5 gives CUSTOM_SHORT12_5, and an undefined value prints as its number.
            return string.Format("{0}{1}_{2}", t, nAuxID, (int)dataType);
        }

        /// <summary>显示名：单位、辅助通道号、数据种类，如 mV2_13</summary>
        public static string Text(CustomDUnit t, int nAuxID, NdcDefine.NDC_DATA_TYPE dataType)
        {
            return string.Format("{0}{1}_{2}", t, nAuxID, (int)dataType);
        }

        /// <summary>自定义数据的物理量；状态与原始整数为 None</summary>
        public static Unit.type GetUnitType(Custom t)
        {
            // Humidity, State and the raw integer kinds all give None.
            return t == Custom.P ? Unit.type.Pressure : Unit.type.None;
        }

        /// <summary>带单位的自定义数据的单位</summary>
        public static Unit.UnitIndex GetUnit(CustomDUnit t)
        {
            switch (t)
            {
                case CustomDUnit.V: return Unit.UnitIndex.V;
                case CustomDUnit.mV: return Unit.UnitIndex.mV;
                case CustomDUnit.A: return Unit.UnitIndex.A;
                case CustomDUnit.mA: return Unit.UnitIndex.mA;
                case CustomDUnit.C: return Unit.UnitIndex.C;
                // kPa maps to the differently cased Kpa member; engr, No, MimUnit and undefined
                // values reach the None return.
                case CustomDUnit.kPa: return Unit.UnitIndex.Kpa;
            }
            return Unit.UnitIndex.None;
        }

        /// <summary>带单位的自定义数据的物理量</summary>
        public static Unit.type GetUnitType(CustomDUnit t)
        {
            // engr and the other unmapped units reach Unit.GetUnitType as UnitIndex.None.
            return Unit.GetUnitType(GetUnit(t));
        }
    }
}
