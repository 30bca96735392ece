/*
 * Names auxiliary data sources and gives their unit types. GetAllAuxDataType walks the auxiliary
 * keys of a data file, turning each reported device type into this enum by adding 1000 and taking
 * the channel number from the key. Text and TextAux then build a display name from the kind's name
 * plus a channel number.
 */
using System.Collections.Generic;
using Common.Ndc;

namespace Common
{
    /// <summary>辅助数据的种类: 名称与单位类型</summary>
    public partial class AuxDataType
    {
        /// <summary>
        /// 下位机上报的辅助类型 + 1000 为本枚举的值(调用处用 AuxKey.GetAuxType(key) + 1000 换算);
        /// 其后为软件自己的数据来源(NDF列、DBC信号、自定义等).
        /// </summary>
        public enum type
        {
            /// <summary>
            /// Reported types map by offset: 0 becomes Voltage, 1 Temp, 2 Press, 10 Voltage_10 and
            /// 14 Temp_4. A reported type with no member still casts to an unnamed value.
            /// </summary>
            Voltage = 1000,
            Temp = 1001,
            Press = 1002,
            Voltage_10 = 1010,
            Temp_4 = 1014,
            NdfAux = 3000,
            /// <summary>
            /// Members after NdfAux number on from 3001 in order, ending with DBC_0 at 3006.
            /// </summary>
            OtParamAuxData,
            customType,
            midaType,
            maType,
            MIDIType,
            DBC_0,
        }

        /// <summary>单位类型: 电压、温度、气压; 其它没有固定单位</summary>
        public static Unit.type UnitType(type t)
        {
            switch (t)
            {
                case type.Voltage:
                case type.Voltage_10:
                    return Unit.type.Voltage;
                case type.Temp:
                case type.Temp_4:
                    return Unit.type.Temp;
                case type.Press:
                    return Unit.type.Pressure;
                default:
                    return Unit.type.None;
            }
        }

        /// <summary>
        /// 数据文件里的全部辅助数据源: 各辅助键的种类(下位机类型 + 1000)、辅助通道号与键
        /// </summary>
        public static List<AuxDataTypeItem> GetAllAuxDataType(NdcFile ndc)
        {
            List<AuxDataTypeItem> list = new List<AuxDataTypeItem>();
            // GetAuxCount is called on every pass, and keys are read by index, so the list keeps
            // the file's key order.
            for (int i = 0; i < ndc.GetAuxCount(); i++)
            {
                long key = ndc.GetAuxKey(i);
                list.Add(new AuxDataTypeItem { AuxDataTypee = (type)(AuxKey.GetAuxType(key) + 1000), AuxID = AuxKey.GetAuxID(key), AuxKey = key });
            }
            return list;
        }

        /// <summary>辅助数据源的名称, 同 Text(种类, 键)</summary>
        public static string Text(AuxDataTypeItem item)
        {
            return Text(item.AuxDataTypee, item.AuxKey);
        }

        /// <summary>辅助通道名称, 如"辅助温度3": 种类名 + 键中的辅助通道号</summary>
        public static string Text(type t, long auxKey)
        {
            return Name(t) + AuxKey.GetAuxID(auxKey);
        }

        /// <summary>同 Text, bMap 时用映射的辅助通道号(mapAuxID, 0 表示最新记录, 不带编号)</summary>
        public static string TextAux(type t, long auxKey, int mapAuxID, bool bMap)
        {
            if (!bMap)
                return Text(t, auxKey);
            // For a temperature kind, mapAuxID 0 returns the kind name alone, while mapAuxID 3
            // returns that name followed by 3.
            return mapAuxID == 0 ? Name(t) : Name(t) + mapAuxID;
        }

        private static string Name(type t)
        {
            switch (t)
            {
                case type.Voltage:
                case type.Voltage_10:
                    return Resource.Resource.auxVolt;
                case type.Temp:
                case type.Temp_4:
                    return Resource.Resource.auxTemp;
                // Pressure and all data-source kinds share the generic channel name.
                default:
                    return Resource.Resource.auxChl;
            }
        }
    }
}
