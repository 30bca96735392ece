using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// 数据文件里辅助通道记录的数据标志, 以及文件里的自定义数据项(NdcFile.GetAllAuxTypeItem / GetAllCustom / GetAllCustomD)
    /// </summary>
    public static partial class DataFlag
    {
        /// <summary>
        /// 辅助通道记录带的数据(NdcFile.AuxDataFlag). 名称后的数字为记录里的值个数; 两种写法的同一布局为别名
        /// (015 GetRecordInfoData 与 GetStepInfoData 按同样的字段读). 本代码库的 NDC2 文件每个辅助列只带一个值:
        /// Voltage_1、Temp_1、Pressure_1; 其余为调用处读的旧布局
        /// </summary>
        public enum type
        {
            None = 0,
            /// <summary>一个气压值</summary>
            Pressure_1,
            /// <summary>两个温度(CCap、DCap)与一个气压(CEng)</summary>
            Temp_3,
            /// <summary>温度在 Temp 的低16位, 气压为 CCap / 10000</summary>
            Aux_1,
            /// <summary>日期, 不带温度与气压</summary>
            Aux_MonthDay,
            /// <summary>同 Temp_3: 温度在 CCap, 气压在 CEng</summary>
            Aux_Temperature = Temp_3,
            /// <summary>同 Aux_1</summary>
            Aux_TemperatureMixed = Aux_1,
            /// <summary>一个电压值(本格式的电压辅助列)</summary>
            Voltage_1 = Aux_MonthDay + 1,
            /// <summary>一个温度值(本格式的温度辅助列)</summary>
            Temp_1,
        }

        /// <summary>一个辅助通道: 键(AuxKey, Seek 用)与记录的数据标志</summary>
        public class AuxTypeItem
        {
            public long AuxID;
            public type T;
        }

        /// <summary>一个自定义数据(16位整数): 所在辅助列的键(AuxKey)、类型、槽位(NdcDefine.NDC_DATA_TYPE, 1~12)</summary>
        public class CustomItem
        {
            public long AuxID;
            public Custom T;
            public int CustomType;
        }

        /// <summary>一个带单位的自定义数据: 所在辅助列的键、单位、槽位(13 起)</summary>
        public class CustomDItem
        {
            public long AuxID;
            public CustomDUnit T;
            public int CustomType;
        }

        /// <summary>自定义数据按哪种辅助数据读: 压力为 Pressure, 其余(原始整数、状态、湿度)没有对应的种类</summary>
        public static AuxDataType.DataType ToDataType(Custom t)
        {
            return t == Custom.P ? AuxDataType.DataType.Pressure : AuxDataType.DataType.Undef;
        }

        /// <summary>按无符号16位读的自定义数据: 无符号整数、压力、湿度(同通道视图的读法)</summary>
        public static bool IsUnsigned(Custom t)
        {
            return t == Custom.CUSTOM_USHORT || t == Custom.P || t == Custom.Humidity;
        }
    }
}
