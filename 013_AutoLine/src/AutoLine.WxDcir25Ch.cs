/*
 * Builds the WX DCIR export data for one fixture. ExportWxDcir25Ch walks the fixture's channel
 * configs and skips channels that were not started. For each remaining channel it computes DCIR
 * values with ExportSinglePriralor8Ch, records them on the fixture, and appends one DCIR_Data row
 * to listResult. It also calls ReadWxDcirSteps, which appends one DCIR_STEP_Data row per run of
 * records sharing a step ID to listCurve. ExportWxDcir25ChStep then writes listCurve to a
 * workbook, so it must run after ExportWxDcir25Ch has filled that list. Both export methods catch
 * every exception, send a tip, log it and return false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Common;
using Common.BTSJudgOKNG;
using Common.Ndc;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;

namespace AutoLine
{
    /// <summary>
    /// 无锡 DCIR 25 通道导出 (ExportWxDcir25Ch 的三步中的前两步): 各通道的 DCIR 结果与工步数据
    /// </summary>
    public partial class AutoLine
    {
        /// <summary>
        /// 逐个启动的通道算 DCIR (ExportSinglePriralor8Ch, 即 NdcFile.SeekDCIR 取 V1/V2/I1/I2), 填夹具的测试结果、
        /// 上传数据和两张导出表; 通道失败时仍占一行 (NG), 与 ExportPriralor8Ch 相同
        /// </summary>
        private bool ExportWxDcir25Ch(FixtureStatus fix, List<FixtureConfig> listFixtureConfig, List<DCIR_STEP_Data> listCurve, List<DCIR_Data> listResult)
        {
            try
            {
                // The DCR_CP judge limits (as ExportSinglePriralor8Ch judges by them) are the NCRMIN/NCRMAX columns
                double dLow = 0, dUp = 0;
                // Without a DCR_CP judge entry both limits stay 0, and a value that does not parse
                // also leaves its limit at 0. Entry [0] is read as the low limit and [1] as the
                // high limit.
                if (_config.BTSjudg.ContainsKey(BTSJudgOKNG.type.DCR_CP))
                {
                    double.TryParse(_config.BTSjudg[BTSJudgOKNG.type.DCR_CP][0], out dLow);
                    double.TryParse(_config.BTSjudg[BTSJudgOKNG.type.DCR_CP][1], out dUp);
                }
                foreach (FixtureConfig item in listFixtureConfig)
                {
                    // A channel rejected here adds nothing to any list: no DCIR params, no test
                    // result, no step rows and no result row.
                    if (!EliminationNoStartChl(fix, item))
                    {
                        continue;
                    }
                    DcrParam parm = ExportSinglePriralor8Ch(fix, item);
                    // Both fixture lists grow by one per started channel on each call, in config
                    // order.
                    fix.ListDcirParams.Add(parm);
                    FormationResult result = new FormationResult();
                    result.ChlNo = item.ChlID;
                    result.strBarcode = parm.Barcode;
                    result.TestResult = parm.Result;
                    fix.ListTestResult.Add(result);

                    // Runs after the DCIR params are known, so the step rows carry the channel's
                    // barcode. The returned time of the last record becomes PROC_DATE_E, and it is
                    // empty when the data file cannot be used.
                    string strEnd = ReadWxDcirSteps(fix, item, parm, listCurve);
                    // A channel counts as OK only when an OK code is configured and equals the
                    // result. Otherwise, including when no OK code exists, DEFECT is set to
                    // "DCIR".
                    bool bOK = _config.DicJudgResults.ContainsKey(BTSJudgOKNGResult.type.OK) && parm.Result == _config.DicJudgResults[BTSJudgOKNGResult.type.OK];
                    DCIR_Data data = new DCIR_Data();
                    data.CELL_ID = parm.Barcode;
                    // TYPE_NO: the product/recipe (formation name), EQUIP_NO: device_unit of the channel
                    data.TYPE_NO = fix.FormationName;
                    data.EQUIP_NO = parm.DevID + "_" + parm.UnitID;
                    data.TRAY_ID = fix.TrayCodeWnd.TrayCode;
                    data.CHANNEL = item.ChlID.ToString();
                    data.VT1 = parm.V1;
                    data.VT2 = parm.V2;
                    // DCHG_TIME: the pulse between the V1 and V2 points, CHG_TIME: the time up to V1 (seconds)
                    data.DCHG_TIME = Math.Round((parm.V2Time - parm.V1Time) / 1000.0, 3);
                    data.CHG_TIME = Math.Round(parm.V1Time / 1000.0, 3);
                    data.END_CURR = parm.I1;
                    data.TEMPERATURE = parm.Temp;
                    // C_DCIR ("拟合 DCIR 容量"): DCIR scaled by the discharged capacity (mΩ·Ah)
                    data.C_DCIR = Math.Round(parm.DCIR * parm.DischargeCapacity / 1000.0, 5);
                    data.DELTA_V = parm.DV;
                    data.CAPACITY = parm.DischargeCapacity;
                    data.DEFECT = bOK ? string.Empty : "DCIR";
                    data.PROC_DATE_S = parm.TestTime;
                    data.PROC_DATE_E = strEnd;
                    // The update time is the moment of export, not the time of the test.
                    data.UPT_DATE = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                    // NCR and DCIR carry the same value.
                    data.NCR = parm.DCIR;
                    data.NCRMAX = dUp;
                    data.NCRMIN = dLow;
                    data.DCIR = parm.DCIR;
                    data.NG_OK = parm.Result;
                    listResult.Add(data);
                }
                // Returns true even when no channel was started and both lists stayed empty.
                return true;
            }
            catch (Exception ex)
            {
                // An exception stops the remaining channels. Rows already added to the fixture
                // lists, listCurve and listResult are kept.
                SendTip(fix.FixtureID, Common.Log.Leaver.Error, string.Format(Common.Resource.ResourceN.fixMethodExceptMsgFormat, fix.FixtureID, "ExportWxDcir25Ch", ex.Message));
                LogFile.LogErr(string.Format("夹具{0} ExportWxDcir25Ch函数异常消息{1}", fix.FixtureID, ex));
                return false;
            }
        }

        /// <summary>
        /// 通道数据文件中每个工步的结束记录加入 listCurve; 返回最后一条记录的时间 (打不开时为空)
        /// </summary>
        private string ReadWxDcirSteps(FixtureStatus fix, FixtureConfig item, DcrParam parm, List<DCIR_STEP_Data> listCurve)
        {
            // When there is no channel, or no main data file path for this config index, the
            // method adds no step rows and returns an empty end time.
            Channel chl = LookForChl(fix.FixtureID, item, false);
            if (chl == null || !fix.DicMainNdcPath.ContainsKey(item.Index))
            {
                return string.Empty;
            }
            NdcFile ndc = new NdcFile();
            ndc.FilePathMain = fix.DicMainNdcPath[item.Index];
            BTSDALib.BTSData.AddMoveNdcFile(chl, ndc);
            try
            {
                // A file that fails to open also yields an empty end time; the finally block still
                // closes it.
                if (!ndc.OpenFile(true, false))
                {
                    return string.Empty;
                }
                uint nCount = ndc.DataCount(0, 0);
                string strLast = string.Empty;
                DCIR_STEP_Data last = null;
                // Records are numbered from 1 through the count, so the loop includes the last
                // record.
                for (uint i = 1; i <= nCount; i++)
                {
                    // Records that cannot be sought, or that are not OK, are skipped without
                    // ending the loop.
                    if (!ndc.Seek(0, i) || !ndc.IsOK())
                    {
                        continue;
                    }
                    uint nStep = ndc.StepID();
                    // A new row starts only when the step ID differs from the previous good
                    // record's ID. Step IDs 1, 1, 2, 2, 1 therefore give three rows (1, 2, 1),
                    // because a step that appears again later in the file gets a row of its own.
                    if (last == null || last.STEP_ID != nStep)
                    {
                        last = new DCIR_STEP_Data { CELL_ID = parm.Barcode, CHANNEL = item.ChlID.ToString(), STEP_ID = nStep };
                        listCurve.Add(last);
                    }
                    // a step row keeps its last record: end voltage/current/capacity and step time
                    last.STEP_TYPE = StepType.Text((StepType.type)ndc.StepType());
                    last.STEP_TIME = Math.Round(ndc.TestTime(Unit.UnitIndex.T_1ms) / 1000.0, 3);
                    last.VOLT = ndc.Volt(Unit.UnitIndex.V_1v);
                    last.CURR = ndc.Curr(Unit.UnitIndex.I_1mA);
                    last.CAP = ndc.Cap(Unit.UnitIndex.Cap);
                    // This is overwritten on every good record, so the end time returned is that
                    // of the last good record.
                    strLast = ndc.ATimeStr(false);
                    last.SYS_TIME = strLast;
                }
                return strLast;
            }
            finally
            {
                ndc.CloseFile();
            }
        }

        /// <summary>
        /// 工步数据写到 Step_{托盘}_{配方}.xlsx (与 Result 文件同目录, GetExportPath)
        /// </summary>
        private bool ExportWxDcir25ChStep(FixtureStatus fix, List<FixtureConfig> listFixtureConfig, List<DCIR_STEP_Data> listCurve)
        {
            try
            {
                string strFilePath;
                // Named like the Result workbook with "Step" as its type, as GetExportPath lays out
                if (!GetExportPath(fix, listFixtureConfig, "Step", out strFilePath))
                {
                    return false;
                }
                IWorkbook wk = new XSSFWorkbook();
                ISheet sheet = wk.CreateSheet("Step数据");
                // The header order must match the order in which each row's cells are filled
                // below.
                string[] head = { "CELL_ID", "CHANNEL", "STEP_ID", "STEP_TYPE", "STEP_TIME", "VOLT", "CURR", "CAPACITY", "SYS_TIME" };
                IRow row = sheet.CreateRow(0);
                for (int i = 0; i < head.Length; i++)
                {
                    row.CreateCell(i).SetCellValue(head[i]);
                }
                int nRow = 1;
                // Rows follow listCurve order: channel config order first, then step order within
                // each channel's file.
                foreach (DCIR_STEP_Data d in listCurve)
                {
                    row = sheet.CreateRow(nRow++);
                    int c = 0;
                    row.CreateCell(c++).SetCellValue(d.CELL_ID);
                    row.CreateCell(c++).SetCellValue(d.CHANNEL);
                    row.CreateCell(c++).SetCellValue(d.STEP_ID);
                    row.CreateCell(c++).SetCellValue(d.STEP_TYPE);
                    row.CreateCell(c++).SetCellValue(d.STEP_TIME);
                    row.CreateCell(c++).SetCellValue(d.VOLT);
                    row.CreateCell(c++).SetCellValue(d.CURR);
                    row.CreateCell(c++).SetCellValue(d.CAP);
                    row.CreateCell(c++).SetCellValue(d.SYS_TIME);
                }
                // Errors while saving fall into the catch below, and the method returns false.
                SaveExcel(wk, strFilePath);
                return true;
            }
            catch (Exception ex)
            {
                SendTip(fix.FixtureID, Common.Log.Leaver.Error, string.Format(Common.Resource.ResourceN.fixMethodExceptMsgFormat, fix.FixtureID, "ExportWxDcir25ChStep", ex.Message));
                LogFile.LogErr(string.Format("夹具{0} ExportWxDcir25ChStep函数异常消息{1}", fix.FixtureID, ex));
                return false;
            }
        }
    }
}
