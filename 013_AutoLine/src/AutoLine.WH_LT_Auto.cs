/*
 * Sends the WH_LT automatic line's results to MES and computes a load DCIR for them. GetTestItem
 * wraps one test value, and WH_LT_AutoMultResultUp posts a whole fixture's results as one JSON
 * array. WH_LT_AutoGetDcir finds a step's records in the NDC file and divides the voltage change
 * by the current change. It reads each voltage through WH_LT_AutoGetVolt, which takes either the
 * channel voltage or a configured DBC signal or custom variable converted to mV.
 */
using System;
using System.Collections.Generic;
using Common;
using Common.Nda.Curve;
using Common.Ndc;
using Newtonsoft.Json;

namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// 一个上传测试项
        /// </summary>
        private WH_LT_AutoTestItem GetTestItem(FixtureStatus fix, string testText, string mesName, string value, string unit, string standard, string result)
        {
            return new WH_LT_AutoTestItem
            {
                TestType = testText,
                ParamName = mesName,
                Value = value,
                Unit = unit,
                Standard = standard,
                Result = result
            };
        }

        /// <summary>
        /// 夹具全部电芯一次上传 (JSON 数组 POST 到配置的 SendMultResultData 地址). 没有地址、
        /// HTTP 失败或异常返回 false (带提示); 调试模式只记日志
        /// </summary>
        private bool WH_LT_AutoMultResultUp(List<WH_LT_AutoSendResultData> listData, FixtureStatus fix)
        {
            try
            {
                string json = JsonConvert.SerializeObject(listData);
                LogFile.LogHit(string.Format("夹具{0} 上传MES数据:{1}", fix.FixtureID, json));
                // The payload is logged before this check, so debug mode still records it but
                // sends nothing and reports success.
                if (_config.DebugMode)
                {
                    return true;
                }
                string url;
                // A missing address map, a missing SendMultResultData entry or a blank URL all
                // fail with fix.Errorr set and a tip shown.
                if (_config.WH_LT_AutoInterfaceAddress == null
                    || !_config.WH_LT_AutoInterfaceAddress.TryGetValue(MiniCellConfig.WH_LT_AutoInterfaceRemark.SendMultResultData, out url)
                    || string.IsNullOrWhiteSpace(url))
                {
                    fix.Errorr = string.Format("夹具{0} 未配置MES上传地址", fix.FixtureID);
                    SendTip(fix.FixtureID, Log.Leaver.TIP, fix.Errorr);
                    return false;
                }
                System.Net.HttpStatusCode statusCode;
                string strRecv = HttpPostRequest(url, json, out statusCode);
                LogFile.LogHit(string.Format("夹具{0} MES返回({1}):{2}", fix.FixtureID, statusCode, strRecv));
                // Only 200 OK counts as success. The reply body is logged but not parsed, so any
                // body with an OK status passes.
                if (statusCode != System.Net.HttpStatusCode.OK)
                {
                    fix.Errorr = string.Format("夹具{0} MES上传失败:{1} {2}", fix.FixtureID, statusCode, strRecv);
                    SendTip(fix.FixtureID, Log.Leaver.TIP, fix.Errorr);
                    return false;
                }
                return true;
            }
            catch (Exception e)
            {
                // Exceptions are only logged: fix.Errorr is left as it was and no tip is shown.
                LogFile.LogErr("WH_LT_AutoMultResultUp()" + e.ToString());
                return false;
            }
        }

        /// <summary>
        /// 加载 DCIR (mΩ): 工步前一条记录与工步最后一条记录的电压差除以电流差.
        /// 电压取通道电压, 配置了用 DBC 取时取 DBC 信号或自定义变量 WH_LT_Auto_DBC_Volt (换算成 mV).
        /// 找不到工步、取不到电压或电流没有变化返回 0
        /// </summary>
        private double WH_LT_AutoGetDcir(NdcFile ndc, int stepID, FixtureStatus fix, FixtureConfig config,
            List<Tuple<AxisType, string[], DBCSignal>> allDbcSignal, List<Tuple<AxisType, string[], CustomVar>> cusVar)
        {
            try
            {
                // Sequence numbers start at 1, so 0 means no record of the step was found. Records
                // that are not OK or belong to other steps are skipped, so firstSeq and lastSeq
                // are the first and last OK records of the step.
                uint firstSeq = 0, lastSeq = 0;
                for (uint i = 1; i <= ndc.DataCount(); i++)
                {
                    ndc.Seek(0, i);
                    if (!ndc.IsOK() || ndc.StepID() != stepID)
                    {
                        continue;
                    }
                    if (firstSeq == 0)
                    {
                        firstSeq = i;
                    }
                    lastSeq = i;
                }
                if (firstSeq == 0)
                {
                    return 0;
                }
                // The reference is the record just before the step. When the step begins at record
                // 1 there is none, so the step's own first record is used.
                uint beforeSeq = firstSeq > 1 ? firstSeq - 1 : firstSeq;
                double v1, v2;
                if (!WH_LT_AutoGetVolt(ndc, beforeSeq, allDbcSignal, cusVar, out v1)
                    || !WH_LT_AutoGetVolt(ndc, lastSeq, allDbcSignal, cusVar, out v2))
                {
                    return 0;
                }
                ndc.Seek(0, beforeSeq);
                double i1 = ndc.Curr(Unit.UnitIndex.mA);
                ndc.Seek(0, lastSeq);
                double i2 = ndc.Curr(Unit.UnitIndex.mA);
                // Equal currents would divide by zero, so 0 is returned. Example: v1 3600 mV, i1 0
                // mA, v2 3550 mV, i2 -1000 mA gives |-50 / -1000| × 1000 = 50 mΩ.
                if (Math.Abs(i2 - i1) < double.Epsilon)
                {
                    return 0;
                }
                // mV / mA = Ω
                return Math.Abs((v2 - v1) / (i2 - i1)) * 1000;
            }
            catch (Exception e)
            {
                // An exception, for example from the NDC reader, yields 0, the same as a missing
                // step.
                LogFile.LogErr("WH_LT_AutoGetDcir()" + e.ToString());
                return 0;
            }
        }

        /// <summary>
        /// Gives the voltage in mV at record seq. Without the DBC option it is the channel voltage,
        /// valid only if the record is OK. With the option, the custom variable or DBC signal named
        /// WH_LT_Auto_DBC_Volt is read, and false comes back only when that name is not found.
        /// </summary>
        private bool WH_LT_AutoGetVolt(NdcFile ndc, uint seq, List<Tuple<AxisType, string[], DBCSignal>> allDbcSignal,
            List<Tuple<AxisType, string[], CustomVar>> cusVar, out double volt)
        {
            volt = 0;
            string unit;
            if (!_config.WH_LT_Auto_Use_DBC_Get_Dcir)
            {
                ndc.Seek(0, seq);
                volt = ndc.Volt(Unit.UnitIndex.mV);
                return ndc.IsOK();
            }
            if (_config.WH_LT_Auto_DBC_Volt_IsCustomVar)
            {
                Tuple<AxisType, string[], CustomVar> tupleCus = ndc.GetTupleCustomVar(cusVar, _config.WH_LT_Auto_DBC_Volt);
                if (tupleCus == null)
                {
                    return false;
                }
                volt = ndc.CustomVarValue(tupleCus, seq);
                unit = tupleCus.Item3.Unit;
            }
            else
            {
                Tuple<AxisType, string[], DBCSignal> tupleDBC = ndc.GetTupleSignal(allDbcSignal, _config.WH_LT_Auto_DBC_Volt);
                if (tupleDBC == null)
                {
                    return false;
                }
                volt = ndc.DbcValue(tupleDBC, seq);
                unit = tupleDBC.Item3.Unit;
            }
            // DBC signals and custom variables carry their own unit. V and kV are scaled to mV
            // through the base unit, so 3.6 V becomes 3600 mV. Any other unit leaves the value
            // unchanged.
            if (unit.ToLower() == "v")
            {
                volt = SystemUnit.ToDisplayValue(SystemUnit.ToBaseValue(volt, Unit.UnitIndex.V), Unit.UnitIndex.mV);
            }
            else if (unit.ToLower() == "kv")
            {
                volt = SystemUnit.ToDisplayValue(SystemUnit.ToBaseValue(volt, Unit.UnitIndex.kV), Unit.UnitIndex.mV);
            }
            return true;
        }
    }
}
