using System;
using System.Collections.Generic;
using System.Linq;
using Common;
using Common.Ndc;
using CurveFunc = Common.Nda.Curve.Curve;

namespace BTSDALib.Export
{
    /// <summary>报表导出的公共部分: 测试数据里的辅助数据源与按记录范围的辅助统计</summary>
    public class ReportBase
    {
        /// <summary>
        /// 一个辅助数据源在一段记录(工步或循环)里的统计. 没有取到值的项保持"未记录"标记:
        /// 最大值为 double.MinValue, 最小值、起止值为 double.MaxValue
        /// </summary>
        public class AuxStepParam
        {
            public double MaxVolt = double.MinValue;
            public double MinVolt = double.MaxValue;
            public double StartVolt = double.MaxValue;
            public double EndVolt = double.MaxValue;
            public double MaxTemp = double.MinValue;
            public double MinTemp = double.MaxValue;
            public double StartTemp = double.MaxValue;
            public double EndTemp = double.MaxValue;
            public double ChgMaxTemp = double.MinValue;
            public double ChgMinTemp = double.MaxValue;
            public double ChgStartTemp = double.MaxValue;
            public double DChgMaxTemp = double.MinValue;
            public double DChgMinTemp = double.MaxValue;
            public double DChgStartTemp = double.MaxValue;
            public double EndIR = double.MaxValue;
            public double MaxPressure = double.MinValue;
            public double MinPressure = double.MaxValue;
            /// <summary>自定义类数据源: 数据种类(NdcDefine.NDC_DATA_TYPE) → 统计</summary>
            public Dictionary<int, AuxStepParam> DicCustomValue = new Dictionary<int, AuxStepParam>();

            /// <summary>加入一个值: 按单位类型记到电压、温度或压力; 充电/放电工步的温度另记</summary>
            public void Add(Unit.type ut, double value, StepType.type stepType)
            {
                switch (ut)
                {
                    case Unit.type.Voltage:
                        MaxVolt = Math.Max(MaxVolt, value);
                        MinVolt = Math.Min(MinVolt, value);
                        if (StartVolt == double.MaxValue) StartVolt = value;
                        EndVolt = value;
                        break;
                    case Unit.type.Temp:
                        MaxTemp = Math.Max(MaxTemp, value);
                        MinTemp = Math.Min(MinTemp, value);
                        if (StartTemp == double.MaxValue) StartTemp = value;
                        EndTemp = value;
                        if (StepType.IsCharge(stepType))
                        {
                            ChgMaxTemp = Math.Max(ChgMaxTemp, value);
                            ChgMinTemp = Math.Min(ChgMinTemp, value);
                            if (ChgStartTemp == double.MaxValue) ChgStartTemp = value;
                        }
                        else if (StepType.IsDisCharge(stepType))
                        {
                            DChgMaxTemp = Math.Max(DChgMaxTemp, value);
                            DChgMinTemp = Math.Min(DChgMinTemp, value);
                            if (DChgStartTemp == double.MaxValue) DChgStartTemp = value;
                        }
                        break;
                    case Unit.type.Pressure:
                        MaxPressure = Math.Max(MaxPressure, value);
                        MinPressure = Math.Min(MinPressure, value);
                        break;
                }
            }
        }

        /// <summary>
        /// 测试数据里的全部辅助数据源: 自定义数据(GetAllCustom)、带单位的自定义数据(GetAllCustomD)、
        /// 9系列辅助参数(GetAuxDataParam9), 各键带着辅助通道号与数据种类
        /// </summary>
        public static List<AuxDataTypeWithFlag> GetAllAuxDataTypeBynda(NdcFile ndc)
        {
            List<AuxDataTypeWithFlag> list = new List<AuxDataTypeWithFlag>();
            AddSources(list, ndc.GetAllCustom().Select(c => c.AuxID), AuxDataType.type.customType);
            AddSources(list, ndc.GetAllCustomD().Select(c => c.AuxID), AuxDataType.type.customType);
            AddSources(list, ndc.GetAuxDataParam9().Keys, AuxDataType.type.OtParamAuxData);
            return list;
        }

        private static void AddSources(List<AuxDataTypeWithFlag> list, IEnumerable<long> keys, AuxDataType.type t)
        {
            foreach (long key in keys)
            {
                list.Add(new AuxDataTypeWithFlag
                {
                    AuxDataTypee = t,
                    AuxKey = key,
                    AuxID = AuxKey.GetAuxID(key),
                    NdcDataType = (int)AuxKey.GetNdcDataType(key),
                });
            }
        }

        /// <summary>
        /// 各辅助数据源在主记录 nStartSeqID~nEndSeqID 里的统计: 辅助键 → 统计; 自定义类按辅助通道号归在一起,
        /// 各数据种类在 DicCustomValue 里. 没有记录的数据源不出现
        /// </summary>
        public static Dictionary<long, AuxStepParam> GetAuxData(NdcFile ndc, List<DataFlag.CustomItem> listCustom, List<DataFlag.CustomDItem> listCustomD,
            Dictionary<long, string> dicParam9, uint nStartSeqID, uint nEndSeqID)
        {
            Dictionary<long, AuxStepParam> dic = new Dictionary<long, AuxStepParam>();
            foreach (IEnumerable<long> keys in new IEnumerable<long>[] { listCustom.Select(c => c.AuxID), listCustomD.Select(c => c.AuxID), dicParam9.Keys })
            {
                foreach (long key in keys)
                {
                    AuxDataType.type t = AuxDataType.type.customType;
                    int ndcDataType = (int)AuxKey.GetNdcDataType(key);
                    AuxStepParam param = null;
                    for (uint seq = nStartSeqID; seq <= nEndSeqID && nEndSeqID != 0; seq++)
                    {
                        if (!ndc.Seek(0, seq))
                        {
                            break;
                        }
                        StepType.type stepType = (StepType.type)ndc.StepType();
                        if (!ndc.Seek(key, seq))
                        {
                            continue;
                        }
                        double value = CurveFunc.GetAuxValue(ndc, t, ndcDataType);
                        if (double.IsNaN(value))
                        {
                            continue;
                        }
                        if (param == null)
                        {
                            param = new AuxStepParam();
                        }
                        param.Add(AuxDataType.UnitType(t), value, stepType);
                    }
                    if (param == null)
                    {
                        continue;
                    }
                    long auxID = AuxKey.GetAuxID(key);
                    if (!dic.ContainsKey(auxID))
                    {
                        dic[auxID] = new AuxStepParam();
                    }
                    dic[auxID].DicCustomValue[ndcDataType] = param;
                }
            }
            return dic;
        }
    }
}
