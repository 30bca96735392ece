using System;
using System.Collections.Generic;
using Common;
using Common.Nda.Curve;
using Common.Ndc;

namespace AutoLine
{
    public partial class AutoLine
    {
        // 乾泰手动出数 (QT_Manual_GetTestData): 数据文件中的 DBC 信号与 DCIR

        /// <summary>
        /// 数据文件记录的全部 DBC 信号
        /// </summary>
        // The file lists its own signals (NdcFile.GetAllDbc), so the database steps, channel and step file the caller
        // passes add nothing the decoding needs.
        private List<Tuple<AxisType, string[], DBCSignal>> DecodeGetDbcInfo(NdcFile ndc, object listStep, Channel chl, Step stepInf)
        {
            return ndc.GetAllDbc() ?? new List<Tuple<AxisType, string[], DBCSignal>>();
        }

        /// <summary>
        /// 配置中的信号名列表 (逗号/分号/竖线/空白分隔)
        /// </summary>
        private static List<string> QT_ManualSplitDbcSignStr(string strSignNames)
        {
            List<string> list = new List<string>();
            if (string.IsNullOrWhiteSpace(strSignNames))
            {
                return list;
            }
            foreach (string name in strSignNames.Split(new[] { ',', '，', ';', '；', '|', ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries))
            {
                if (!list.Contains(name.Trim()))
                {
                    list.Add(name.Trim());
                }
            }
            return list;
        }

        /// <summary>
        /// 按名称挑出信号: 键为信号名, 文件中没有的名称不列出
        /// </summary>
        private Dictionary<string, Tuple<AxisType, string[], DBCSignal>> QT_Manual_FielterDbcInfoBySignName(NdcFile ndc,
            List<Tuple<AxisType, string[], DBCSignal>> dbcList, List<string> listName)
        {
            Dictionary<string, Tuple<AxisType, string[], DBCSignal>> dic = new Dictionary<string, Tuple<AxisType, string[], DBCSignal>>();
            foreach (string name in listName)
            {
                Tuple<AxisType, string[], DBCSignal> signal = ndc.GetTupleSignal(dbcList, name);
                if (signal != null)
                {
                    dic[name] = signal;
                }
            }
            return dic;
        }

        /// <summary>
        /// DCIR (mΩ) = (V2 - V1) / I × 1000 (V, A), 取值点由上传配置的 DcrParamV1/V2/I1 给出; 配置缺或电流为 0 时为 0
        /// </summary>
        // The DCR of the 10PPM export (Program.cs): the same formula and V1/V2/I picking rule, applied to the data file.
        private double QT_ManualCalcDcir(NdcFile ndc, FixtureStatus fix, Channel chl, MiniCellConfig.UploadParam upParam)
        {
            try
            {
                double v1, v2, c, dummy;
                if (!QtDcrPoint(ndc, upParam.DcrParamV1, out v1, out dummy) || !QtDcrPoint(ndc, upParam.DcrParamV2, out v2, out dummy)
                    || !QtDcrPoint(ndc, upParam.DcrParamI1, out dummy, out c) || Math.Abs(c) < double.Epsilon)
                {
                    LogFile.LogErr(string.Format("夹具{0} {1} DCIR 取值失败", fix.FixtureID, chl));
                    return 0;
                }
                return (v2 - v1) / c * 1000;
            }
            catch (Exception ex)
            {
                LogFile.LogErr("QT_ManualCalcDcir()" + ex.ToString());
                return 0;
            }
        }

        /// <summary>
        /// 取值点的电压 (V) 和电流 (A): 方式 gt 时为第一条工步号大于 StepID 的记录之前的一条, 否则为工步 StepID 的第一条;
        /// 都没有时为最后一条记录
        /// </summary>
        private static bool QtDcrPoint(NdcFile ndc, SysSet.DcrCndParam cnd, out double volt, out double curr)
        {
            volt = 0;
            curr = 0;
            uint count = ndc.DataCount();
            if (cnd == null || count == 0)
            {
                return false;
            }
            uint seq = count;
            uint prev = 0;
            for (uint i = 1; i <= count; i++)
            {
                ndc.Seek(0, i);
                if (!ndc.IsOK())
                {
                    continue;
                }
                int stepID = (int)ndc.StepID();
                if (cnd.T == SysSet.DcrCndParam.type.gt ? stepID > cnd.StepID : stepID == cnd.StepID)
                {
                    seq = cnd.T == SysSet.DcrCndParam.type.gt && prev > 0 ? prev : i;
                    break;
                }
                prev = i;
            }
            ndc.Seek(0, seq);
            if (!ndc.IsOK())
            {
                return false;
            }
            volt = ndc.Volt(Unit.UnitIndex.V);
            curr = ndc.Curr(Unit.UnitIndex.A);
            return true;
        }
    }
}
