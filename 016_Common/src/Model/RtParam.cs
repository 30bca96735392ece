/*
 * Describes how to read a 9-series channel's list of real-time values. Each RtParam names a
 * built-in variable type and the position of its value in that list. ChlRtParam9 is a list of
 * these parameters. It finds the first parameter of a given type and converts the value at that
 * parameter's index to double, returning 0 when anything is missing. The aux properties filter the
 * table down to its temperature and voltage entries.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Common
{
    /// <summary>
    /// 9系列实时数据的内置变量类型: 一个实时值是哪种量
    /// </summary>
    public class VarBuildIn
    {
        public enum Type
        {
            /// <summary>电压</summary>
            BUILD_V,
            /// <summary>温度</summary>
            BUILD_T,
            /// <summary>总时间(ms)</summary>
            BUILD_TOTAL_TIME,
            /// <summary>容量(Ah)</summary>
            BUILD_CAP,
            /// <summary>能量(Wh)</summary>
            BUILD_ENG,
            /// <summary>
            /// Volt and Temp share their values with BUILD_V and BUILD_T, so they compare equal,
            /// and ToString may return either name.
            /// </summary>
            Volt = BUILD_V,
            Temp = BUILD_T,
        }
    }

    /// <summary>
    /// 9系列实时数据的一个参数: 名称、内置变量类型, 及其值在实时值列表(Channel.ListRtValue9)中的位置
    /// </summary>
    public class RtParam
    {
        public string Name { get; set; } = string.Empty;

        public VarBuildIn.Type VarBuildInType { get; set; }

        public int Index { get; set; }

        /// <summary>是辅助通道的量(电压、温度)</summary>
        public bool IsAux
        {
            // The comparison uses the base values, so parameters typed as the Volt or Temp aliases
            // also count as aux.
            get { return VarBuildInType == VarBuildIn.Type.BUILD_V || VarBuildInType == VarBuildIn.Type.BUILD_T; }
        }
    }

    /// <summary>
    /// 9系列通道的实时数据参数表(取自工步, Step9.GetChlRtCustom): 按它解读通道的实时值列表
    /// </summary>
    public class ChlRtParam9 : List<RtParam>
    {
        public List<RtParam> ListAuxParamTemp
        {
            // Each read returns a new list, so adding to the result does not change the table.
            get { return FindAll(p => p.VarBuildInType == VarBuildIn.Type.BUILD_T); }
        }

        public List<RtParam> ListAuxParamVolt
        {
            get { return FindAll(p => p.VarBuildInType == VarBuildIn.Type.BUILD_V); }
        }

        /// <summary>辅助通道的量(名称, 参数), 按表中顺序</summary>
        public List<Tuple<string, RtParam>> GetAllAuxType()
        {
            return this.Where(p => p.IsAux).Select(p => new Tuple<string, RtParam>(p.Name, p)).ToList();
        }

        /// <summary>参数在实时值列表中的值; 列表中没有时为0</summary>
        public double GetValueFloatBase(List<object> listValue, RtParam param)
        {
            // Any null input, out-of-range index or null element yields 0. For example, Index 5
            // with a 3-item list returns 0.
            if (listValue == null || param == null || param.Index < 0 || param.Index >= listValue.Count || listValue[param.Index] == null)
            {
                return 0;
            }
            return Convert.ToDouble(listValue[param.Index]);
        }

        private double GetValue(List<object> listValue, VarBuildIn.Type t)
        {
            // Only the first parameter of the type is used and later duplicates are ignored. A
            // missing type passes null, which gives 0.
            RtParam param = Find(p => p.VarBuildInType == t);
            return GetValueFloatBase(listValue, param);
        }

        /// <summary>总时间(ms)</summary>
        public ulong GetChlTotalTime(List<object> listValue)
        {
            // Negative times clamp to 0 before the cast, and fractions are truncated, so 1234.9 ms
            // becomes 1234.
            return (ulong)Math.Max(0, GetValue(listValue, VarBuildIn.Type.BUILD_TOTAL_TIME));
        }

        public double GetCap(List<object> listValue)
        {
            return GetValue(listValue, VarBuildIn.Type.BUILD_CAP);
        }

        public double GetEng(List<object> listValue)
        {
            return GetValue(listValue, VarBuildIn.Type.BUILD_ENG);
        }
    }
}
