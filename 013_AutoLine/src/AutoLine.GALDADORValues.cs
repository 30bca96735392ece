/*
 * Turns live channel status, finished cycles, finished steps, single record points, device log
 * entries and step definitions into string rows for the GALDADOR export, each row a dictionary
 * keyed by ExportFieldTypeGALDADOR. Each builder walks its own configured field list. Most of them
 * first look up a ratio and a unit for each field from a matching helper, then format the number
 * through GetValue, ToAbsTimeStr or an aux helper. Values a builder cannot derive itself, such as
 * the test ID and barcode in most rows, are read from a dicSpecialValue dictionary that the caller
 * fills in advance. The record builder reads from an NdcFile by seeking with one sequence number,
 * and the status builder may query the database for the barcode and parallel ranges. Each builder
 * logs any exception and returns the fields filled up to that point.
 */
#region  Using

using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.NetworkInformation;
using System.Data;
using System.Windows.Forms;
using System.Text;
using Newtonsoft.Json;
using Common;

#endregion


namespace AutoLine
{
    public partial class AutoLine
    {
        #region 启动代码

        #region 自定义接口

        #region 字典值

        /// <summary>
        /// 设备状态
        /// </summary>
        /// <param name="chl"></param>
        /// <returns></returns>
        private Dictionary<ExportFieldTypeGALDADOR, string> GetDicValueChlStatusData(Channel chl)
        {
            // Collects one value for each field listed in _exportChlStatusFieldGALDADOR from the
            // live Channel. A field the switch does not handle is simply absent from the result.
            // The catch returns this same dictionary, so a failure part-way through yields only
            // the fields filled before it.
            Dictionary<ExportFieldTypeGALDADOR, string> chlValue = new Dictionary<ExportFieldTypeGALDADOR, string>();
            try
            {
                var data = chl.devUnitChl_ID_ToString();

                #region 预取辅助信息

                // 预取辅助电压
                List<float> auxVol = GetAuxVol(chl);
                // The auxiliary voltage extremes stay at 0 when GetAuxVol returns null or an empty
                // list, because Max and Min on an empty sequence throw InvalidOperationException.
                // For example, readings {3.2, 3.5, 3.1} give chlMax 3.5 and chlMin 3.1.
                double chlMax = 0, chlMin = 0;
                if (auxVol != null && auxVol.Count > 0)
                {
                    chlMax = auxVol.Max();
                    chlMin = auxVol.Min();
                }
                // Temperatures come back as shorts and are widened to double for the extremes. The
                // same null-or-empty guard keeps auxMax and auxMin at 0 when the channel has no
                // temperature readings.
                List<short> auxTemp = GetAuxTemp(chl);
                double auxMax = 0, auxMin = 0;

                if (auxTemp != null && auxTemp.Count > 0)
                {
                    auxMax = auxTemp.Max();
                    auxMin = auxTemp.Min();
                }

                #endregion

                // The default scale for the total-capacity, total-energy and auxiliary fields
                // comes from the channel's own current range and device type. It is replaced below
                // only for an online channel whose parallel charge range is still zero.
                double currScaleForParall = Common.Unit.GetCurrScale(GetCurrRange(chl), chl.DevType);
                // When the channel is online but its ChgParalRange is zero, a separate Channel
                // built from chl is filled from the server at its SvrIP: ranges, current step
                // ranges and the list of parallel channels.
                if (chl.IsOnline && BTS.IsZero(chl.ChgParalRange))
                {
                    Channel fChlParal = new Channel(chl);
                    // The return value of GetChlRange is not used here. The ChgParalRange read at
                    // the end of this block is taken from fChlParal after these queries.
                    MySql.GetChlRange(fChlParal.SvrIP, fChlParal);
                    fChlParal.ListStepRange = MySql.GetCurStepRange(fChlParal.SvrIP, fChlParal);
                    fChlParal.ParallChls = MySql.GetParalChls(fChlParal.SvrIP, fChlParal);
                    // Each parallel channel takes the charge and discharge current ranges of
                    // fChlParal and has the step ranges appended to its list, so any ranges it
                    // already held stay in that list.
                    foreach (Channel cc in fChlParal.ParallChls)
                    {
                        cc.ChgCurrRange = fChlParal.ChgCurrRange;
                        cc.DchgCurrRange = fChlParal.DchgCurrRange;
                        cc.ListStepRange.AddRange(fChlParal.ListStepRange);
                    }

                    // From here on, the scale comes from the parallel charge range of fChlParal
                    // instead of the channel's single current range. Only the later fields that
                    // are passed currScaleForParall see this change.
                    currScaleForParall = Common.Unit.GetCurrScale(fChlParal.ChgParalRange, chl.DevType);
                }

                // 设备状态
                foreach (ExportFieldTypeGALDADOR itemExport in _exportChlStatusFieldGALDADOR)
                {
                    // Each field gets its own ratio and unit from the status lookup helpers before
                    // the switch, even text fields such as DevId that never use them.
                    int nRadio = GetChlStatusRadioGALDADOR(itemExport);
                    Common.Unit.UnitIndex unitIndex = GetChlStatusUnitGALDADOR(itemExport);

                    switch (itemExport)
                    {
                        // 设备ID
                        case ExportFieldTypeGALDADOR.DevId:
                            chlValue[itemExport] = chl.DevID.ToString();
                            break;

                        // 单元NO
                        case ExportFieldTypeGALDADOR.UnitId:
                            chlValue[itemExport] = chl.UnitIDDisplay.ToString();
                            break;

                        // 通道NO
                        case ExportFieldTypeGALDADOR.ChlId:
                            chlValue[itemExport] = chl.ChlIDDisplay.ToString();
                            break;

                        // PC名称
                        case ExportFieldTypeGALDADOR.PC_Name:
                            // The host name and local IP come from the instance fields
                            // _strHostName and _strLocalIP rather than from the channel.
                            chlValue[itemExport] = _strHostName;
                            break;

                        // 本地IP
                        case ExportFieldTypeGALDADOR.LocalIP:
                            chlValue[itemExport] = _strLocalIP;
                            break;

                        // SN
                        case ExportFieldTypeGALDADOR.Barcode:
                            // The barcode is queried from the database on every call that exports
                            // this field. In the other builders it is taken from dicSpecialValue
                            // instead.
                            chlValue[itemExport] = MySql.GetBarcode(chl);
                            break;

                        // 设备类型
                        case ExportFieldTypeGALDADOR.SystemStatus:
                            // The system status column holds the text that WorkType.Text gives for
                            // the channel's work type.
                            chlValue[itemExport] = WorkType.Text(chl.WorkTypee);
                            break;

                        // 解决方案名称
                        case ExportFieldTypeGALDADOR.SolutionName:
                            chlValue[itemExport] = "";
                            break;

                        case ExportFieldTypeGALDADOR.ProjectName:
                            chlValue[itemExport] = string.Empty;
                            break;

                        case ExportFieldTypeGALDADOR.ProjectNO:
                            chlValue[itemExport] = string.Empty;
                            break;

                        // 当前步号
                        case ExportFieldTypeGALDADOR.StepID:
                            chlValue[itemExport] = chl.StepID.ToString();
                            break;

                        case ExportFieldTypeGALDADOR.CycleGroupNo:
                            chlValue[itemExport] = string.Empty;
                            break;
                        // 当前循环数
                        case ExportFieldTypeGALDADOR.CycleCount:
                            // The cycle is exported one above chl.Cycle, so a Cycle of 0 appears
                            // as "1" and a Cycle of 4 as "5".
                            chlValue[itemExport] = (chl.Cycle + 1).ToString();
                            break;

                        // 当前步时间
                        case ExportFieldTypeGALDADOR.StepTime:
                            // StepTime uses chl.TestTime. Like the other plain numeric fields, it
                            // is formatted by GetValue with this field's ratio and unit and a
                            // scale of 1.
                            chlValue[itemExport] = GetValue(nRadio, unitIndex, chl.TestTime, 1);
                            break;

                        // 当前总时间
                        case ExportFieldTypeGALDADOR.TotalTime:
                            chlValue[itemExport] = GetValue(nRadio, unitIndex, chl.TotalTime, 1);
                            break;

                        // Bts状态
                        case ExportFieldTypeGALDADOR.BtsSysState:
                            // The system state, run mode and control mode are turned into text by
                            // GetSysState, GetBtsRunMode and GetBtsControlMode, each working from
                            // the channel.
                            chlValue[itemExport] = GetSysState(chl);
                            break;

                        // 通道运行模式
                        case ExportFieldTypeGALDADOR.BtsRunMode:
                            chlValue[itemExport] = GetBtsRunMode(chl);
                            break;

                        // 通道控制模式
                        case ExportFieldTypeGALDADOR.BtsControlMode:
                            chlValue[itemExport] = GetBtsControlMode(chl);
                            break;

                        // 监控仪表电压
                        case ExportFieldTypeGALDADOR.volt:
                            chlValue[itemExport] = GetValue(nRadio, unitIndex, chl.Volt, 1);
                            break;

                        // 监控仪表电流
                        case ExportFieldTypeGALDADOR.curr:
                            chlValue[itemExport] = GetValue(nRadio, unitIndex, chl.Curr, 1);
                            break;

                        // 监控仪表功率
                        case ExportFieldTypeGALDADOR.pow:
                            chlValue[itemExport] = GetValue(nRadio, unitIndex, chl.Pow, 1);
                            break;

                        // 监控仪表容量
                        case ExportFieldTypeGALDADOR.cap:
                            chlValue[itemExport] = GetValue(nRadio, unitIndex, chl.Cap, 1);
                            break;

                        // 当前总容量
                        case ExportFieldTypeGALDADOR.TotalCap:
                            // Total capacity and total energy receive currScaleForParall. For an
                            // online channel with no stored parallel range, their values therefore
                            // depend on the server query above.
                            chlValue[itemExport] = GetTotalCap(chl, nRadio, unitIndex, currScaleForParall);
                            break;

                        // 监控仪表能量
                        case ExportFieldTypeGALDADOR.eng:
                            chlValue[itemExport] = GetValue(nRadio, unitIndex, chl.Eng, 1);
                            break;

                        // 当前总能量
                        case ExportFieldTypeGALDADOR.TotalEng:
                            chlValue[itemExport] = GetTotalEng(chl, nRadio, unitIndex, currScaleForParall);
                            break;

                        // 当前总充电容量
                        case ExportFieldTypeGALDADOR.TotalChgCap:
                            chlValue[itemExport] = string.Empty;
                            break;

                        // 当前总放电容量
                        case ExportFieldTypeGALDADOR.TotalDChgCap:
                            chlValue[itemExport] = string.Empty;
                            break;

                        // 当前总充电能量
                        case ExportFieldTypeGALDADOR.TotalChgEng:
                            chlValue[itemExport] = string.Empty;
                            break;

                        // 当前总放电能量
                        case ExportFieldTypeGALDADOR.TotalDChgEng:
                            chlValue[itemExport] = string.Empty;
                            break;

                        // 电压截至
                        case ExportFieldTypeGALDADOR.VolSet:
                            // VolSet and CurSet share GetCutoffValue, which receives the field
                            // itself so it can tell the voltage cut-off from the current cut-off.
                            chlValue[itemExport] = GetCutoffValue(chl, itemExport, nRadio, unitIndex);
                            break;

                        // 电流截至
                        case ExportFieldTypeGALDADOR.CurSet:
                            chlValue[itemExport] = GetCutoffValue(chl, itemExport, nRadio, unitIndex);
                            break;

                        // PC最大辅助电压
                        case ExportFieldTypeGALDADOR.MaxAuxVol:
                            // These four fields format the auxiliary extremes found before the
                            // loop. A channel with no readings therefore exports the formatted
                            // value of 0.
                            chlValue[itemExport] = GetValue(nRadio, unitIndex, chlMax, currScaleForParall);
                            break;

                        // PC最小辅助电压
                        case ExportFieldTypeGALDADOR.MinAuxVol:
                            chlValue[itemExport] = GetValue(nRadio, unitIndex, chlMin, currScaleForParall);
                            break;

                        // PC最大辅助温度
                        case ExportFieldTypeGALDADOR.MaxAuxTemp:
                            chlValue[itemExport] = GetValue(nRadio, unitIndex, auxMax, currScaleForParall);
                            break;

                        // PC最小辅助温度
                        case ExportFieldTypeGALDADOR.MinAuxTemp:
                            chlValue[itemExport] = GetValue(nRadio, unitIndex, auxMin, currScaleForParall);
                            break;
                        case ExportFieldTypeGALDADOR.absTime:
                            // In the status row, absTime is the moment of export, DateTime.Now,
                            // not a time stored on the channel.
                            chlValue[itemExport] = ToAbsTimeStr(DateTime.Now, unitIndex);
                            break;
                        case ExportFieldTypeGALDADOR.AuxVolt:
                            // AuxVolt and AuxTemp hand the whole fetched lists to GetAuxString
                            // instead of their extremes. The lists are passed exactly as fetched,
                            // including when they are null or empty.
                            chlValue[itemExport] = GetAuxString(nRadio, unitIndex, currScaleForParall, auxVol);
                            break;
                        case ExportFieldTypeGALDADOR.AuxTemp:

                            chlValue[itemExport] = GetAuxString(nRadio, unitIndex, currScaleForParall, auxTemp);
                            break;
                        case ExportFieldTypeGALDADOR.StepType:
                            // The status row uses the short step-type name, while the step, record
                            // and step-set rows use StepNameTypeFullNameText.
                            chlValue[itemExport] = StepNameTypeSimpleText(chl.StepType);
                            break;
                    }
                }
                return chlValue;
            }
            catch (System.Exception err)
            {
                // Any exception, including one from a database query or a helper, is logged, and
                // the partly filled dictionary is returned instead of being rethrown.
                LogFile.LogErr(err.ToString());
                return chlValue;
            }
        }

        /// <summary>
        /// Cycle数据格式
        /// </summary>
        /// <returns></returns>
        private Dictionary<ExportFieldTypeGALDADOR, string> GetDicValueCycleData(Channel chl, Common.Nda.Curve.CycleParam cycleData, Step step, Dictionary<ExportFieldTypeGALDADOR, string> dicSpecialValue)
        {
            // Builds one row for a finished cycle from cycleData. Test_ID and Barcode must be in
            // dicSpecialValue whenever those fields are exported: the indexer throws
            // KeyNotFoundException for a missing key, and the catch then returns only the fields
            // filled so far.
            Dictionary<ExportFieldTypeGALDADOR, string> chlValue = new Dictionary<ExportFieldTypeGALDADOR, string>();
            try
            {
                // The device/unit/channel identifier string is computed once and reused for the
                // Chl field.
                string data = chl.devUnitChl_ID_ToString();

                // cycle数据
                foreach (ExportFieldTypeGALDADOR itemExport in _exportCycleFieldGALDADOR)
                {
                    int nRadio = GetCycleRadioGALDADOR(itemExport);
                    Common.Unit.UnitIndex unitIndex = GetCycleUnitGALDADOR(itemExport);

                    switch (itemExport)
                    {
                        // 当前通道编号
                        case ExportFieldTypeGALDADOR.Chl:
                            chlValue[itemExport] = data;
                            break;

                        // PC名称
                        case ExportFieldTypeGALDADOR.PC_Name:
                            chlValue[itemExport] = _strHostName;
                            break;

                        // 测试ID
                        case ExportFieldTypeGALDADOR.Test_ID:
                            chlValue[itemExport] = dicSpecialValue[itemExport];
                            break;

                        // 数据序号
                        case ExportFieldTypeGALDADOR.seqID:
                            // seqID and CycleID both export cycleData.CycleID, so a cycle row's
                            // sequence number is its cycle number.
                            chlValue[itemExport] = cycleData.CycleID.ToString();
                            break;

                        // SN
                        case ExportFieldTypeGALDADOR.Barcode:
                            chlValue[itemExport] = dicSpecialValue[itemExport];
                            break;

                        // 循环ID
                        case ExportFieldTypeGALDADOR.CycleID:
                            chlValue[itemExport] = cycleData.CycleID.ToString();
                            break;

                        // 充电容量
                        case ExportFieldTypeGALDADOR.ccap:
                            // Charge and discharge capacity and energy come straight from
                            // cycleData, with a scale of 1 and the cycle field's ratio and unit.
                            chlValue[itemExport] = GetValue(nRadio, unitIndex, cycleData.CCap, 1);
                            break;

                        // 放电容量
                        case ExportFieldTypeGALDADOR.dcap:
                            chlValue[itemExport] = GetValue(nRadio, unitIndex, cycleData.DCap, 1);
                            break;

                        // 充电能量
                        case ExportFieldTypeGALDADOR.ceng:
                            chlValue[itemExport] = GetValue(nRadio, unitIndex, cycleData.CEng, 1);
                            break;

                        // 放电能量
                        case ExportFieldTypeGALDADOR.deng:
                            chlValue[itemExport] = GetValue(nRadio, unitIndex, cycleData.DEng, 1);
                            break;

                        // 开始时间
                        case ExportFieldTypeGALDADOR.StartTime:
                            // The start and end times are absolute times from cycleData, formatted
                            // by ToAbsTimeStr with the field's unit index.
                            chlValue[itemExport] = ToAbsTimeStr(cycleData.StartATime, unitIndex);
                            break;
                        // 加工文件名字
                        case ExportFieldTypeGALDADOR.ProcessName:
                            // ProcessName is the step file name taken from the Step object. In the
                            // step builder, the StepFileName field is read from dicSpecialValue
                            // instead.
                            chlValue[itemExport] = step.StepFileName;
                            break;

                        // 结束时间
                        case ExportFieldTypeGALDADOR.EndTime:
                            chlValue[itemExport] = ToAbsTimeStr(cycleData.EndATime, unitIndex);
                            break;
                    }
                }
                return chlValue;
            }
            catch (System.Exception err)
            {
                LogFile.LogErr(err.ToString());
                return chlValue;
            }
        }

        /// <summary>
        /// Step数据
        /// </summary>
        /// <param name="chl"></param>
        /// <param name="stepData"></param>
        /// <param name="step"></param>
        /// <param name="dicSpecialValue">特殊值，需外部传入</param>
        /// <returns></returns>
        private Dictionary<ExportFieldTypeGALDADOR, string> GetDicValueStepData(Channel chl, Common.Nda.Curve.StepParam stepData, Step step, Dictionary<ExportFieldTypeGALDADOR, string> dicSpecialValue)
        {
            // Builds one row for a completed step from stepData. Test_ID, Barcode, Remark and
            // StepFileName are looked up in dicSpecialValue, so the caller must supply them
            // whenever those fields are exported.
            Dictionary<ExportFieldTypeGALDADOR, string> chlValue = new Dictionary<ExportFieldTypeGALDADOR, string>();
            try
            {
                // 设备通道编号
                string data = chl.devUnitChl_ID_ToString();
                foreach (ExportFieldTypeGALDADOR itemExport in _exportStepFieldGALDADOR)
                {
                    int nRadio = GetStepRadioGALDADOR(itemExport);
                    Common.Unit.UnitIndex unitIndex = GetStepUnitGALDADOR(itemExport);

                    switch (itemExport)
                    {
                        // 当前通道编号
                        case ExportFieldTypeGALDADOR.Chl:
                            chlValue[itemExport] = data;
                            break;

                        // PC名称
                        case ExportFieldTypeGALDADOR.PC_Name:
                            chlValue[itemExport] = _strHostName;
                            break;

                        // 测试ID
                        case ExportFieldTypeGALDADOR.Test_ID:
                            chlValue[itemExport] = dicSpecialValue[itemExport];
                            break;

                        // 数据序号
                        case ExportFieldTypeGALDADOR.seqID:
                            // seqID writes StepIndex as plain text, while the StepIndex field
                            // passes the same number through GetValue with its ratio and unit. The
                            // two columns can therefore differ in format.
                            chlValue[itemExport] = stepData.StepIndex.ToString();
                            break;

                        // SN
                        case ExportFieldTypeGALDADOR.Barcode:
                            chlValue[itemExport] = dicSpecialValue[itemExport];
                            break;

                        // 当前工步个数
                        case ExportFieldTypeGALDADOR.StepIndex:
                            chlValue[itemExport] = GetValue(nRadio, unitIndex, stepData.StepIndex, 1);
                            break;

                        // 当前工步
                        case ExportFieldTypeGALDADOR.RealStepNo:
                            // RealStepNo is stepData.StepID, a different value from the StepIndex
                            // used by the seqID and StepIndex fields.
                            chlValue[itemExport] = GetValue(nRadio, unitIndex, stepData.StepID, 1);
                            break;

                        // Step类型
                        case ExportFieldTypeGALDADOR.StepType:
                            // The step type goes through StepNameTypeFullNameText, the same
                            // full-name text used in the record and step-set rows.
                            chlValue[itemExport] = StepNameTypeFullNameText(stepData.StepTypee);
                            break;

                        // 放电容量
                        case ExportFieldTypeGALDADOR.dcap:
                            chlValue[itemExport] = GetValue(nRadio, unitIndex, stepData.DCap, 1);
                            break;

                        // 充电能量
                        case ExportFieldTypeGALDADOR.ceng:
                            chlValue[itemExport] = GetValue(nRadio, unitIndex, stepData.CEng, 1);
                            break;

                        // 当前步时间
                        case ExportFieldTypeGALDADOR.StepTime:
                            chlValue[itemExport] = GetValue(nRadio, unitIndex, stepData.TestTime, 1);
                            break;

                        // 当前周期ID
                        case ExportFieldTypeGALDADOR.CycleID:
                            chlValue[itemExport] = stepData.CycleID.ToString();
                            break;

                        // 充电容量
                        case ExportFieldTypeGALDADOR.ccap:
                            chlValue[itemExport] = GetValue(nRadio, unitIndex, stepData.CCap, 1);
                            break;

                        // 放电能量
                        case ExportFieldTypeGALDADOR.deng:
                            chlValue[itemExport] = GetValue(nRadio, unitIndex, stepData.DEng, 1);
                            break;

                        // 起始电压
                        case ExportFieldTypeGALDADOR.startVolt:
                            // The start and end voltage and current are taken from stepData, each
                            // with a scale of 1.
                            chlValue[itemExport] = GetValue(nRadio, unitIndex, stepData.StartVolt, 1);
                            break;

                        // 终止电压
                        case ExportFieldTypeGALDADOR.endVolt:
                            chlValue[itemExport] = GetValue(nRadio, unitIndex, stepData.EndVolt, 1);
                            break;

                        // 开始时间
                        case ExportFieldTypeGALDADOR.StartTime:
                            chlValue[itemExport] = ToAbsTimeStr(stepData.StartATime, unitIndex);
                            break;

                        // 结束时间
                        case ExportFieldTypeGALDADOR.EndTime:
                            chlValue[itemExport] = ToAbsTimeStr(stepData.EndATime, unitIndex);
                            break;

                        // 备注
                        case ExportFieldTypeGALDADOR.Remark:
                            chlValue[itemExport] = dicSpecialValue[itemExport];
                            break;

                        // 起始电流
                        case ExportFieldTypeGALDADOR.start_current:
                            chlValue[itemExport] = GetValue(nRadio, unitIndex, stepData.StartCurr, 1);
                            break;

                        // 截至电流
                        case ExportFieldTypeGALDADOR.end_current:
                            chlValue[itemExport] = GetValue(nRadio, unitIndex, stepData.EndCurr, 1);
                            break;

                        // 容量
                        case ExportFieldTypeGALDADOR.cap:
                            chlValue[itemExport] = GetValue(nRadio, unitIndex, stepData.Cap, 1);
                            break;
                        // 加工文件名
                        case ExportFieldTypeGALDADOR.StepFileName:
                            chlValue[itemExport] = dicSpecialValue[itemExport];
                            break;
                    }
                }
                return chlValue;
            }
            catch (System.Exception err)
            {
                LogFile.LogErr(err.ToString());
                return chlValue;
            }
        }

        /// <summary>
        /// 记录点数据
        /// </summary>
        /// <returns></returns>
        private Dictionary<ExportFieldTypeGALDADOR, string> GetDicValueRecordData(Channel chl, Common.Ndc.NdcFile ndc, Step step, int stepIndex, int nCycle, Dictionary<ExportFieldTypeGALDADOR, string> dicSpecialValue)
        {
            // Builds one row for a single record point read from ndc. stepIndex and nCycle come
            // from the caller rather than from the file. The Test_ID, Barcode, Remark and
            // batterySn fields need entries in dicSpecialValue.
            Dictionary<ExportFieldTypeGALDADOR, string> chlValue = new Dictionary<ExportFieldTypeGALDADOR, string>();
            try
            {
                // 设备通道编号
                string data = chl.devUnitChl_ID_ToString();

                // 记录点序列纪录号
                uint dataID = ndc.SeqID(true);

                // The file version decides, for each field below, whether the reading is
                // multiplied by an NDC scale.
                Common.Ndc.NdcDefine.NdcVer ver = ndc.NdcVersion;

                foreach (ExportFieldTypeGALDADOR itemExport in _exportRecordFieldGALDADOR)
                {
                    // Seek back to record 0 before every field, because the BedPress, BedTemp,
                    // CurrentLocation and MoveSpeed cases leave the reader on record 1. Without
                    // this reset, every field after one of those in _exportRecordFieldGALDADOR
                    // would read the wrong record. With it, the output does not depend on field
                    // order.
                    ndc.Seek(0, dataID);

                    // For files that are not in plus format, nNDCScale stays 1. For plus files,
                    // GetNDCScale picks a factor per field, which is applied only to voltage,
                    // current, capacity, energy and the four test totals. Power, times and the
                    // record-1 fields are never multiplied by it.
                    double nNDCScale = 1;
                    if (Common.Ndc.NdcDefine.IsPlus(ver))
                    {
                        nNDCScale = GetNDCScale(itemExport);
                    }

                    int nRadio = GetRecordRadioGALDADOR(itemExport);
                    Common.Unit.UnitIndex unitIndex = GetRecordUnitGALDADOR(itemExport);

                    switch (itemExport)
                    {
                        // 当前通道编号
                        case ExportFieldTypeGALDADOR.Chl:
                            chlValue[itemExport] = data;
                            break;

                        // PC名称
                        case ExportFieldTypeGALDADOR.PC_Name:
                            chlValue[itemExport] = _strHostName;
                            break;

                        // 测试ID
                        case ExportFieldTypeGALDADOR.Test_ID:
                            chlValue[itemExport] = dicSpecialValue[itemExport];
                            break;

                        // 记录点序数
                        case ExportFieldTypeGALDADOR.RecordID:
                            // RecordID is the sequence number read before the loop, the same
                            // dataID passed to every Seek call.
                            chlValue[itemExport] = dataID.ToString();
                            break;

                        // SN
                        case ExportFieldTypeGALDADOR.Barcode:
                            chlValue[itemExport] = dicSpecialValue[itemExport];
                            break;

                        // 所属工步
                        case ExportFieldTypeGALDADOR.StepIndex:
                            chlValue[itemExport] = stepIndex.ToString();
                            break;

                        // 真正工步
                        case ExportFieldTypeGALDADOR.RealStepNo:
                            // RealStepNo reads the step ID from the record itself, while StepIndex
                            // above comes from the stepIndex argument.
                            chlValue[itemExport] = ndc.StepID().ToString();
                            break;

                        // 当前时间
                        case ExportFieldTypeGALDADOR.recordTime:
                            // recordTime is the test time stored in the record. absTime below is
                            // the record's own absolute timestamp, and UploadTime is the time of
                            // export.
                            chlValue[itemExport] = GetValue(nRadio, unitIndex, ndc.TestTime(), 1);
                            break;

                        // 电压
                        case ExportFieldTypeGALDADOR.volt:
                            chlValue[itemExport] = GetValue(nRadio, unitIndex, ndc.VoltF() * nNDCScale, 1);
                            break;

                        // 电流
                        case ExportFieldTypeGALDADOR.curr:
                            chlValue[itemExport] = GetValue(nRadio, unitIndex, ndc.CurrF() * nNDCScale, 1);
                            break;

                        // 容量
                        case ExportFieldTypeGALDADOR.cap:
                            chlValue[itemExport] = GetValue(nRadio, unitIndex, ndc.CapF() * nNDCScale, 1);
                            break;

                        // 能量
                        case ExportFieldTypeGALDADOR.eng:
                            chlValue[itemExport] = GetValue(nRadio, unitIndex, ndc.EngF() * nNDCScale, 1);
                            break;

                        // 功率
                        case ExportFieldTypeGALDADOR.pow:
                            chlValue[itemExport] = GetValue(nRadio, unitIndex, ndc.Pow(), 1);
                            break;

                        // 绝对时间
                        case ExportFieldTypeGALDADOR.absTime:
                            chlValue[itemExport] = ToAbsTimeStr(ndc.ATime(), unitIndex);
                            break;

                        // 说明
                        case ExportFieldTypeGALDADOR.Remark:
                            chlValue[itemExport] = dicSpecialValue[itemExport];
                            break;

                        // 循环号
                        case ExportFieldTypeGALDADOR.CycleID:
                            chlValue[itemExport] = nCycle.ToString();
                            break;

                        // 步名称
                        case ExportFieldTypeGALDADOR.StepType:
                            // The stored step type is cast to Common.StepType.type before its full
                            // name is looked up.
                            chlValue[itemExport] = StepNameTypeFullNameText((Common.StepType.type)ndc.StepType());
                            break;

                        // 辅助温度
                        case ExportFieldTypeGALDADOR.AuxTemp:
                            // AuxTemp and AuxVolt make the same GetSingleAuxData call with ndc and
                            // dataID. The only inputs that change per field are unitIndex and
                            // nRadio, and GetAuxValue then formats the result with them.
                            chlValue[itemExport] = GetAuxValue(GetSingleAuxData(ndc, dataID, unitIndex), nRadio, unitIndex);
                            break;

                        // 上传时间
                        case ExportFieldTypeGALDADOR.UploadTime:
                            chlValue[itemExport] = ToAbsTimeStr(DateTime.Now, unitIndex);
                            break;

                        // 总时间
                        case ExportFieldTypeGALDADOR.TotalTime:
                            chlValue[itemExport] = GetValue(nRadio, unitIndex, ndc.TotalTime(), 1);
                            break;

                        // 电池SN
                        case ExportFieldTypeGALDADOR.batterySn:
                            chlValue[itemExport] = dicSpecialValue[itemExport];
                            break;

                        // Test充电容量
                        case ExportFieldTypeGALDADOR.Total_chg_capacity_of_test:
                            // The four test totals for charge and discharge capacity and energy
                            // are read from the record and multiplied by nNDCScale, like the
                            // instantaneous readings.
                            chlValue[itemExport] = GetValue(nRadio, unitIndex, ndc.TotalCCapF() * nNDCScale, 1);
                            break;

                        // Test放电容量
                        case ExportFieldTypeGALDADOR.Total_Dchg_capacity_of_test:
                            chlValue[itemExport] = GetValue(nRadio, unitIndex, ndc.TotalDCapF() * nNDCScale, 1);
                            break;

                        // Test充电能量
                        case ExportFieldTypeGALDADOR.Total_chg_energy_of_test:
                            chlValue[itemExport] = GetValue(nRadio, unitIndex, ndc.TotalCEngF() * nNDCScale, 1);
                            break;

                        // Test放电能量
                        case ExportFieldTypeGALDADOR.Total_Dchg_energy_of_test:
                            chlValue[itemExport] = GetValue(nRadio, unitIndex, ndc.TotalDEngF() * nNDCScale, 1);
                            break;

                        // 辅助电压
                        case ExportFieldTypeGALDADOR.AuxVolt:
                            chlValue[itemExport] = GetAuxValue(GetSingleAuxData(ndc, dataID, unitIndex), nRadio, unitIndex);
                            break;

                        // 压力
                        case ExportFieldTypeGALDADOR.BedPress:
                            {
                                ndc.Seek(1, dataID);
                                // Pressure is taken from the top 16 bits of the record-1
                                // charge-capacity value: the value is cast to long, shifted right
                                // by 48 and cut to a short. For example, 0x0012_0000_0000_0000
                                // gives 0x12, which is 18.
                                short press = (short)((long)ndc.CCap() >> 48);
                                chlValue[itemExport] = GetValue(nRadio, unitIndex, press, 1);
                            }
                            break;

                        // 温度
                        case ExportFieldTypeGALDADOR.BedTemp:
                            {
                                ndc.Seek(1, dataID);
                                // Temperature reads the same record-1 capacity value but casts it
                                // straight to short, which for an integral value keeps the low 16
                                // bits. For example, 0x0012_0000_0000_0019 gives 0x19, which is
                                // 25, so pressure and temperature share one stored value.
                                short temp = (short)(ndc.CCap());
                                chlValue[itemExport] = GetValue(nRadio, unitIndex, temp, 1);
                            }
                            break;


                        // 当前位置
                        case ExportFieldTypeGALDADOR.CurrentLocation:
                            {
                                ndc.Seek(1, dataID);
                                // The record-1 energy value is not used as a number. Its bytes
                                // from BitConverter.GetBytes are reinterpreted as a double
                                // starting at offset 0, so the stored bit pattern itself is the
                                // position.
                                double dat = BitConverter.ToDouble(BitConverter.GetBytes(ndc.DEng()), 0);
                                chlValue[itemExport] = GetValue(nRadio, unitIndex, dat, 1);
                            }
                            break;

                        // 移动速度
                        case ExportFieldTypeGALDADOR.MoveSpeed:
                            ndc.Seek(1, dataID);
                            // Move speed is the record-1 current-step-range value, read as a float
                            // and passed with a scale of 1.
                            chlValue[itemExport] = GetValue(nRadio, unitIndex, ndc.CurStepRangeF(), 1);
                            break;
                    }
                }
                return chlValue;
            }
            catch (System.Exception err)
            {
                LogFile.LogErr(err.ToString());
                return chlValue;
            }
        }

        /// <summary>
        /// Builds one row for a device log entry. Unlike the other builders, it looks up no ratio
        /// or unit per field and formats every time with seconds as the unit. ndc may be null, and
        /// the SMBus lookups are then skipped.
        /// </summary>
        private Dictionary<ExportFieldTypeGALDADOR, string> GetDicValueLogData(Channel chl, Common.Ndc.LogData logItem, Common.Ndc.NdcFile ndc, Dictionary<ExportFieldTypeGALDADOR, string> dicSpecialValue)
        {
            Dictionary<ExportFieldTypeGALDADOR, string> chlValue = new Dictionary<ExportFieldTypeGALDADOR, string>();
            try
            {
                // 设备通道编号
                string data = chl.devUnitChl_ID_ToString();

                foreach (ExportFieldTypeGALDADOR itemExport in _exportLogFieldGALDADOR)
                {
                    switch (itemExport)
                    {
                        // 当前通道编号
                        case ExportFieldTypeGALDADOR.Chl:
                            chlValue[itemExport] = data;
                            break;

                        // PC名称
                        case ExportFieldTypeGALDADOR.PC_Name:
                            chlValue[itemExport] = _strHostName;
                            break;

                        // 测试ID
                        case ExportFieldTypeGALDADOR.Test_ID:
                            chlValue[itemExport] = dicSpecialValue[itemExport];
                            break;

                        // 序号
                        case ExportFieldTypeGALDADOR.Data_No:
                            // Data_No is the log entry's own index.
                            chlValue[itemExport] = logItem.LogIndex.ToString();
                            break;

                        // 时间
                        case ExportFieldTypeGALDADOR.DateTime:
                            chlValue[itemExport] = ToAbsTimeStr(logItem.Time, Common.Unit.UnitIndex.s);
                            break;

                        // SN
                        case ExportFieldTypeGALDADOR.Barcode:
                            chlValue[itemExport] = dicSpecialValue[itemExport];
                            break;

                        // 事件码
                        case ExportFieldTypeGALDADOR.LogCode:
                            // Plus-format logs print the code in decimal, and older logs print it
                            // as 0x followed by eight upper-case hex digits. For example, code 26
                            // gives "26" or "0x0000001A".
                            if (Common.Ndc.NdcDefine.IsPlus((Common.Ndc.NdcDefine.NdcVer)logItem.NdcVersion))
                            {
                                chlValue[itemExport] = String.Format("{0}", logItem.LogCode);
                            }
                            else
                            {
                                chlValue[itemExport] = String.Format("0x{0:X8}", logItem.LogCode);
                            }
                            break;

                        // 事件等级
                        case ExportFieldTypeGALDADOR.Level:
                            {
                                // The level stays empty when the code is in neither the matching
                                // log dictionary nor, for older logs, the SMBus table of ndc. Plus
                                // logs never consult SMBus.
                                string strLevel = string.Empty;
                                if (Common.Ndc.NdcDefine.IsPlus((Common.Ndc.NdcDefine.NdcVer)logItem.NdcVersion))
                                {
                                    // Plus logs look up the code in DicLogsPlus and export the
                                    // level enum as its integer value.
                                    if (Common.DevLog.GetInstance().DicLogsPlus.ContainsKey(logItem.LogCode))
                                    {
                                        strLevel = ((int)Common.DevLog.GetInstance().DicLogsPlus[logItem.LogCode].LogLeaverr).ToString();
                                    }
                                }
                                else
                                {
                                    if (Common.DevLog.GetInstance().DicLogs.ContainsKey(logItem.LogCode))
                                    {
                                        strLevel = ((int)Common.DevLog.GetInstance().DicLogs[logItem.LogCode].LogLeaverr).ToString();
                                    }
                                    else if (ndc != null && ndc.Smbus.Exists(logItem.LogCode))
                                    {
                                        strLevel = ((int)DevLogItem.LogLeaver.Null).ToString(); // an SMBus signal log is informational: the lowest level of the device-log scale used just above
                                    }
                                }
                                chlValue[itemExport] = strLevel;
                            }
                            break;

                        // 事件代码
                        case ExportFieldTypeGALDADOR.Event:
                            {
                                // Plus logs are described with their five stored values and older
                                // logs with CEng, DEng, Volt and Curr. Each set is passed, with
                                // the configured language, to the Text method of the matching
                                // dictionary entry.
                                string strLogText = string.Empty;
                                uint nLogCode = logItem.LogCode;
                                if (Common.Ndc.NdcDefine.IsPlus((Common.Ndc.NdcDefine.NdcVer)logItem.NdcVersion))
                                {
                                    if (Common.DevLog.GetInstance().DicLogsPlus.ContainsKey(nLogCode))
                                    {
                                        strLogText = Common.DevLog.GetInstance().DicLogsPlus[nLogCode].Text(nLogCode, _sysConfig.Language, logItem.Value1, logItem.Value2, logItem.Value3, logItem.Value4, logItem.Value5,
                                            SystemSet.StartMode.Undefine);
                                    }
                                    else
                                    {
                                        // An unknown plus code is shown as the undefined-log text,
                                        // a full-width colon and the code in decimal.
                                        strLogText = String.Format("{0}：{1}", Common.Resource.Resource.undefineLog, nLogCode);
                                    }
                                }
                                else
                                {
                                    if (Common.DevLog.GetInstance().DicLogs.ContainsKey(nLogCode))
                                    {
                                        strLogText = Common.DevLog.GetInstance().DicLogs[nLogCode].Text(nLogCode, _sysConfig.Language, logItem.CEng, logItem.DEng, logItem.Volt, logItem.Curr, true,
                                            Common.WorkType.type.None, SystemSet.StartMode.Undefine);
                                    }
                                    else
                                    {
                                        // For an older code that is not in DicLogs, the SMBus text
                                        // of ndc is tried first, using the entry's RealID.
                                        if (ndc != null && ndc.Smbus.Exists(logItem.LogCode))
                                        {
                                            strLogText = ndc.SmbusStingValue(logItem.LogCode, logItem.RealID);
                                        }

                                        // If SMBus gave nothing or only blank text, the fallback
                                        // shows the undefined-log text and the code in upper-case
                                        // hex without padding, so 26 becomes 0x1A.
                                        if (string.IsNullOrWhiteSpace(strLogText))
                                        {
                                            strLogText = String.Format("{0}：0x{1:X}", Common.Resource.Resource.undefineLog, nLogCode);
                                        }
                                    }
                                }
                                chlValue[itemExport] = strLogText;
                            }
                            break;

                        // 上传时间
                        case ExportFieldTypeGALDADOR.UploadTime:
                            // UploadTime is the moment of export, not a time taken from the log
                            // entry.
                            chlValue[itemExport] = ToAbsTimeStr(DateTime.Now, Common.Unit.UnitIndex.s);
                            break;
                    }
                }
                return chlValue;
            }
            catch (System.Exception err)
            {
                LogFile.LogErr(err.ToString());
                return chlValue;
            }
        }

        /// <summary>
        /// StepSet
        /// </summary>
        /// <returns></returns>
        private Dictionary<ExportFieldTypeGALDADOR, string> GetDicValueStepSetData(Channel chl, Common.StepItem stepItem, Step step, string startTime, string endTime, Dictionary<ExportFieldTypeGALDADOR, string> dicSpecialValue)
        {
            // Builds one row for a step definition from the step file. The start and end times
            // arrive as strings already formatted by the caller, and the limit values come from
            // stepItem.Limit. A null Limit makes the first limit field throw, and the catch then
            // returns only what was filled before it.
            Dictionary<ExportFieldTypeGALDADOR, string> chlValue = new Dictionary<ExportFieldTypeGALDADOR, string>();
            try
            {
                // 设备通道编号
                string data = chl.devUnitChl_ID_ToString();
                Common.StepLimitItem limit = stepItem.Limit;
                foreach (ExportFieldTypeGALDADOR itemExport in _exportStepSetFieldGALDADOR)
                {
                    int nRadio = GetStepSetRadioGALDADOR(itemExport);
                    Common.Unit.UnitIndex unitIndex = GetStepSetUnitGALDADOR(itemExport);

                    switch (itemExport)
                    {
                        // 通道
                        case ExportFieldTypeGALDADOR.Chl:
                            chlValue[itemExport] = data;
                            break;

                        // PC名称
                        case ExportFieldTypeGALDADOR.PC_Name:
                            chlValue[itemExport] = _strHostName;
                            break;

                        // 测试ID
                        case ExportFieldTypeGALDADOR.Test_ID:
                            chlValue[itemExport] = dicSpecialValue[itemExport];
                            break;

                        // 数据序号
                        case ExportFieldTypeGALDADOR.Data_No:
                            // Data_No and StepID both export stepItem.StepID.
                            chlValue[itemExport] = stepItem.StepID.ToString();
                            break;

                        // SN
                        case ExportFieldTypeGALDADOR.Barcode:
                            chlValue[itemExport] = dicSpecialValue[itemExport];
                            break;

                        // 工步ID
                        case ExportFieldTypeGALDADOR.StepID:
                            chlValue[itemExport] = stepItem.StepID.ToString();
                            break;

                        // 工步类型
                        case ExportFieldTypeGALDADOR.StepType:
                            chlValue[itemExport] = StepNameTypeFullNameText(stepItem.StepTypee);
                            break;

                        // 工步时间
                        case ExportFieldTypeGALDADOR.StepTime:
                            // The time, current and power limits are passed straight to GetValue.
                            // The voltage limit is a string and is formatted only when it holds
                            // non-blank text, otherwise the value is left empty.
                            chlValue[itemExport] = GetValue(nRadio, unitIndex, limit.limitTime, 1);
                            break;

                        // 电压
                        case ExportFieldTypeGALDADOR.volt:
                            string vol = "";
                            if (!string.IsNullOrWhiteSpace(limit.limitVolt))
                            {
                                vol = GetValue(nRadio, unitIndex, limit.limitVolt, 1);
                            }
                            chlValue[itemExport] = vol;
                            break;

                        // 电流
                        case ExportFieldTypeGALDADOR.curr:
                            chlValue[itemExport] = GetValue(nRadio, unitIndex, limit.limitCurr, 1);
                            break;

                        // 功率
                        case ExportFieldTypeGALDADOR.pow:
                            chlValue[itemExport] = GetValue(nRadio, unitIndex, limit.limitPow, 1);
                            break;

                        // 开始时间
                        case ExportFieldTypeGALDADOR.StartTime:
                            // The start and end times are written exactly as the caller formatted
                            // them.
                            chlValue[itemExport] = startTime;
                            break;

                        // 结束时间
                        case ExportFieldTypeGALDADOR.EndTime:
                            chlValue[itemExport] = endTime;
                            break;

                        // 备注
                        case ExportFieldTypeGALDADOR.Remark:
                            // Remark comes from the Step object here, whereas the step and record
                            // rows read Remark from dicSpecialValue.
                            chlValue[itemExport] = step.Remark;
                            break;

                        // 电池SN
                        case ExportFieldTypeGALDADOR.batterySn:
                            chlValue[itemExport] = dicSpecialValue[itemExport];
                            break;

                        // 循环起始步
                        case ExportFieldTypeGALDADOR.StartStepID:
                            // The cycle start step is worked out from stepItem by
                            // GetCycleStartStep.
                            chlValue[itemExport] = GetCycleStartStep(stepItem);
                            break;
                    }
                }
                return chlValue;
            }
            catch (System.Exception err)
            {
                LogFile.LogErr(err.ToString());
                return chlValue;
            }
        }
        #endregion

        #endregion

        #endregion
    }
}
