/*
 * Writes one history channel's ndc data as a row of the GARDELIX capacity table in an Access mdb
 * file. It first makes sure the table exists, then runs cycle statistics on the opened ndc file.
 * From that it collects the start and end values of the first ten steps and the sort capacity and
 * energy. The totals are graded against the per-location minimums, and the row is filled with
 * barcode, process name, times and channel label. An exception at any point is logged and reported
 * as false, and nothing is inserted then.
 */
using System;
using System.Collections.Generic;
using Common;
using Common.Nda.Curve;
using Common.Ndc;
using Network;
using StepType = Common.StepType;

namespace AutoLine
{
    /// <summary>
    /// 历史数据导出 mdb (006 HistoryResult.ExportMDB): 一个通道的 ndc 数据写入 GARDELIX 容量表
    /// </summary>
    public partial class AutoLine
    {
        /// <summary>
        /// 解析已打开的 ndc 文件, 在 MDBPath 的 capacity_table 插入该通道一行 (条码、工艺名、容量能量、判定、起止时间、前 10 个工步的起止电压电流与时间)
        /// </summary>
        // follows AnalyticThrowData_GARDELIX/InsertDataGARDELIX (AutoLine.GARDELIXUpData/GARDELIXAndQuabeDor) for one history channel: same table, step rule and capacity limits; the sort-file grading there needs a live fixture and is not applied
        public bool AnalyticThrowMDBData_GARDELIX(string MDBPath, Client client, NdcFile file, Channel chl, string strStartTime, string strEndTime)
        {
            try
            {
                const string tbName = "capacity_table";
                // If the table cannot be made, the method stops before reading the file.
                if (!AccessDbHelper.GARDELIXCreatAccess(MDBPath, tbName))
                {
                    return false;
                }
                // The statistics include charge, discharge and rest steps, leave aux data out, and
                // accumulate step capacity.
                NdcFile.CycleStatisticsCnd cyntd = new NdcFile.CycleStatisticsCnd();
                cyntd.AutolineAccStepCap = true;
                cyntd.CycleMode.CycleMode = CycleMode.charge;
                cyntd.CCStep = true; cyntd.DCStep = true; cyntd.RestStep = true; cyntd.Aux = false;

                Dictionary<string, object> row = new Dictionary<string, object>();
                double dCap = 0;
                double dEng = 0;
                uint stepint = 0;
                // The capacity and energy variables carry across all cycles, so a later matching
                // step overwrites an earlier one.
                foreach (CycleParam item in file.CycleStatisticsEx(cyntd))
                {
                    foreach (StepParam sp in item.ListStep)
                    {
                        // Simple-cycle entries are skipped entirely, so they neither take a Step
                        // number nor feed capacity.
                        if (sp.StepTypee == StepType.type.eSimpleCycle)
                        {
                            continue;
                        }
                        stepint++;
                        // Only the first ten counted steps get columns, such as Step3_STV; later
                        // steps still update capacity and energy.
                        if (stepint <= 10)
                        {
                            // Each value goes through SystemUnit.ToDisplayValue for its unit and
                            // is stored as text with 3 decimals.
                            row["Step" + stepint + "_STV"] = SystemUnit.ToDisplayValue(sp.StartVolt, Unit.UnitIndex.电压校准).ToString("f3");
                            row["Step" + stepint + "_SPV"] = SystemUnit.ToDisplayValue(sp.EndVolt, Unit.UnitIndex.电压校准).ToString("f3");
                            row["Step" + stepint + "_STI"] = SystemUnit.ToDisplayValue(sp.StartCurr, Unit.UnitIndex.电流).ToString("f3");
                            row["Step" + stepint + "_SPI"] = SystemUnit.ToDisplayValue(sp.EndCurr, Unit.UnitIndex.电流).ToString("f3");
                            row["Step" + stepint + "_SPT"] = SystemUnit.ToDisplayValue(sp.TestTime, Unit.UnitIndex.时间).ToString("f3");
                        }
                        // 同 GetGARDELIXUpData: StepOfSort 为空取最后一个放电工步的放电容量能量, 否则取该工步的容量能量
                        if (string.IsNullOrEmpty(Config.StepOfSort))
                        {
                            // Every discharge step overwrites the totals, so the last one wins;
                            // with no discharge step they stay 0.
                            if (StepType.IsDisCharge(sp.StepTypee))
                            {
                                dCap = Math.Round(SystemUnit.ToDisplayValue(sp.DCap, Unit.UnitIndex.容量), 3);
                                dEng = Math.Round(SystemUnit.ToDisplayValue(sp.DEng, Unit.UnitIndex.电能), 3);
                            }
                        }
                        else if (sp.StepID == Convert.ToInt32(Config.StepOfSort))
                        {
                            dCap = Math.Round(SystemUnit.ToDisplayValue(sp.Cap, Unit.UnitIndex.容量), 3);
                            dEng = Math.Round(SystemUnit.ToDisplayValue(sp.Eng, Unit.UnitIndex.电能), 3);
                        }
                    }
                }

                // 同 InsertDataGARDELIX: 库位 (DevID-1)*FixCountEachDev+ChlID 的容量/能量下限, 不足为 NG (E008/E007)
                int index = (chl.DevID - 1) * _config.FixCountEachDev + chl.ChlID;
                int nResult = 1;
                string strErrCode = string.Empty;
                MiniCellConfig.SortData_GARDELIX sort;
                if (_config.GARDELIX_Sortinfo != null && _config.GARDELIX_Sortinfo.TryGetValue(index, out sort))
                {
                    // A limit of -1 is skipped. When both limits fail, the codes join as
                    // "E008E007" and the result is 0.
                    if (sort.CapMin != -1 && dCap < sort.CapMin)
                    {
                        nResult = 0;
                        strErrCode += "E008";
                    }
                    if (sort.EngeryMin != -1 && dEng < sort.EngeryMin)
                    {
                        nResult = 0;
                        strErrCode += "E007";
                    }
                    // The setting columns are only written when a sort entry exists for this
                    // index.
                    row["SettingCapacity"] = (double)sort.CapMin;
                    row["SettingEnergy"] = (double)sort.EngeryMin;
                }
                // A blank end time is fetched from the database only when a client is given;
                // otherwise it stays blank.
                if (string.IsNullOrWhiteSpace(strEndTime) && client != null)
                {
                    strEndTime = Common.MySql.GetEndTime(client.SvrIP, (byte)chl.DevType, chl.DevID, chl.UnitID, chl.ChlID);
                }

                // Barcode and process name are read for the channel's current TestID.
                row["Barcode"] = Common.MySql.GetBarcode(chl, chl.TestID);
                row["ProcessName"] = Common.MySql.GetStepFileName(chl, chl.TestID);
                row["Capacity"] = dCap;
                row["Energy"] = dEng;
                row["Result"] = nResult;
                row["ErrorCode"] = strErrCode;
                row["Starttime"] = strStartTime;
                row["Endtime"] = strEndTime;
                // FDate is the insert time, formatted with the current culture.
                row["FDate"] = DateTime.Now.ToString();
                // 同 InsertDataGARDELIX: "#" + 两位设备号 + "_" + 通道号, 如 #03_7
                row["Channel"] = "#" + chl.DevID.ToString("00") + "_" + chl.ChlID;
                row["HostName"] = System.Net.Dns.GetHostName();
                row["flag"] = 0;
                // The method returns whatever the insert reports.
                return AccessDbHelper.Access_Mdb_Insert(MDBPath, tbName, row);
            }
            catch (Exception ex)
            {
                LogFile.LogErr("AnalyticThrowMDBData_GARDELIX()" + ex.ToString());
                return false;
            }
        }
    }
}
