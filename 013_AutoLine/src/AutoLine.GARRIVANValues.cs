/*
 * Turns channel, step and test data into display strings and writes them into a styled .xlsx
 * workbook, as one partial part of the AutoLine class. Lookup methods read step parameters, cutoff
 * values, end times and auxiliary readings from MySQL queries or from an NdcFile reader. Most of
 * them catch every exception, log it and return an empty string, list or dictionary instead of
 * throwing. Numeric fields pass through GetValue with a ratio, a unit index and a scale, so every
 * field is formatted the same way. ExportGARRIVAN drives the export: it checks the fixture has
 * finished and its data was gathered, registers cell styles, lays out merges, widths and frozen
 * rows, hands the sheet to the write handler, saves the file and marks the fixture exported.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using Network;
using Common;
using Common.Resource;
using Common.Ndc;
using Common.Nda;
using System.Windows.Forms;
using System.IO;
using NPOI.HSSF;
using NPOI.HSSF.Record;
using System.Net;
using NPOI.XSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.Model;
using NPOI.OpenXmlFormats.Spreadsheet;
using NPOI;
using NPOI.OpenXmlFormats;
using NPOI.SS.Util;
using BTSDALib;
using BtsExcel = BTSDALib.Export.BtsExcel;

using BorderStyle = NPOI.SS.UserModel.BorderStyle;
using HorizontalAlignment = NPOI.SS.UserModel.HorizontalAlignment;
namespace AutoLine
{
    public partial class AutoLine
    {

        /// <summary>
        /// First cell of the sheet's top row, created during export and kept on the instance rather
        /// than in a local.
        /// </summary>
        private XSSFCell _cell;

        private TestNoteChlInfo info;
        /// <summary>
        /// Host name that GetLocalIp resolves; it must be set before that call, since it goes
        /// straight to Dns.GetHostEntry, which throws on null.
        /// </summary>
        string _strHostName;
        /// <summary>
        /// Configuration that ExportGARRIVAN reads for EXCELExportPath, the folder the workbook is
        /// saved into.
        /// </summary>
        AutoLineSysConfig _config;
        #region 数据格式
        /// <summary>
        /// Fills a dictionary with the batterySn (batch_no), Remark (info) and StepFileName
        /// (step_name) fields asked for in listGetType, read from one channel's test record. Only
        /// these three field types are handled, and any other requested type is left out of the
        /// result. A zero nTestID means the channel's current test, and a negative nModifyIndex
        /// means no specific modification record. A missing table, an empty query or an error
        /// yields an empty or partly filled dictionary, never null.
        /// </summary>
        public Dictionary<ExportFieldTypeGALDADOR, string> GetStepParam(List<ExportFieldTypeGALDADOR> listGetType, string strSvrIP,
                                           byte btDevType, ushort sDevID, byte btUnitID, int nChlID, uint nTestID = 0, int nModifyIndex = -1)
        {
            Dictionary<ExportFieldTypeGALDADOR, string> DicResult = new Dictionary<ExportFieldTypeGALDADOR, string>();
            try
            {
                // An empty request returns before any database access, including the current test
                // ID lookup.
                int nFlds = listGetType.Count;
                if (nFlds <= 0)
                {
                    return DicResult;
                }

                // Zero stands for the running test; the resolved ID is then used by both query
                // branches below.
                if (nTestID == 0)
                {
                    nTestID = MySql.GetCurrTestID(strSvrIP, btDevType, (int)sDevID, (int)btUnitID, nChlID);
                }

                // The server version picks the schema: version 8 and later query a history or
                // modification table, while older servers query test_note and choose a row by its
                // position.
                Common.Version.ServerVersion nSvrVer = MySql.GetSvrVersion(strSvrIP);
                if (nSvrVer >= Common.Version.ServerVersion.Sys8)//8.0
                {
                    String strPostfix;
                    // A non-negative modify index reads the modification table directly, so no
                    // table-name lookup is done. Otherwise the history table suffix is looked up
                    // for this test, and a blank suffix means there is nothing to read.
                    if (nModifyIndex >= 0)
                    {
                        strPostfix = "test_modify";
                    }
                    else
                    {
                        strPostfix = MySql.LookForTableName(strSvrIP, (DevType.type)btDevType, (int)sDevID, (int)btUnitID, nChlID, nTestID);
                        if (string.IsNullOrWhiteSpace(strPostfix))
                        {
                            return DicResult;
                        }
                        // The looked-up suffix is appended to h_test to form the full table name.
                        strPostfix = "h_test" + strPostfix;
                    }

                    // The filter narrows the rows to one device, unit, channel and test; for
                    // example, unit 2, channel 3 and test 7 give "... and unit_id = 2 and chl_id =
                    // 3 and test_id = 7".
                    String strSql = "select * from " + strPostfix +
                                    " where  dev_uid = " + ValueValidate.MakeDevUid(btDevType, (int)sDevID) + " and unit_id = " + btUnitID.ToString() +
                                    " and chl_id = " + nChlID.ToString() + " and test_id = " + nTestID.ToString();
                    // Only the modification-table path narrows by modify_index, which selects a
                    // single modification record.
                    if (nModifyIndex >= 0)
                    {
                        strSql += " and modify_index = " + nModifyIndex.ToString();
                    }

                    DataView dv = Common.MySqlHelper.Execute(strSvrIP, strSql);
                    // When no row matches, the dictionary is returned empty rather than filled
                    // with blanks.
                    if (dv.Count <= 0)
                    {
                        return DicResult;
                    }

                    // This branch reads only the first returned row. The batch_no and info text
                    // passes through Utf8ToUnicode for the server version, while step_name is
                    // taken as stored.
                    for (int i = 0; i < nFlds; ++i)
                    {
                        ExportFieldTypeGALDADOR x = listGetType[i];
                        if (x == ExportFieldTypeGALDADOR.batterySn)
                        {
                            DicResult[x] = MySql.Utf8ToUnicode(Sql.ParseStr(dv, 0, "batch_no"), nSvrVer);
                        }
                        else if (x == ExportFieldTypeGALDADOR.Remark)
                        {
                            DicResult[x] = MySql.Utf8ToUnicode(Sql.ParseStr(dv, 0, "info"), nSvrVer);
                        }
                        else if (x == ExportFieldTypeGALDADOR.StepFileName)
                        {
                            DicResult[x] = Sql.ParseStr(dv, 0, "step_name");
                        }
                    }
                }
                else
                {
                    // The older schema builds a select list of just the requested columns, in the
                    // order they appear in listGetType.
                    StringBuilder strBufSql = new StringBuilder("select ");
                    List<string> listField = new List<string>();
                    for (int i = 0; i < nFlds; ++i)
                    {
                        ExportFieldTypeGALDADOR x = listGetType[i];
                        if (x == ExportFieldTypeGALDADOR.batterySn)
                        {
                            listField.Add("batch_no");
                        }
                        else if (x == ExportFieldTypeGALDADOR.Remark)
                        {
                            listField.Add("info");
                        }
                        else if (x == ExportFieldTypeGALDADOR.StepFileName)
                        {
                            listField.Add("step_name");
                        }
                    }

                    // If none of the requested types maps to a column, no query is sent, because
                    // the select list would be empty.
                    if (listField.Count == 0)
                    {
                        return DicResult;
                    }

                    strBufSql.Append(string.Join(" , ", listField));
                    strBufSql.Append(" from test_note where dev_uid = ");
                    strBufSql.Append(ValueValidate.MakeDevUid(btDevType, (int)sDevID));
                    strBufSql.Append(" and unit_id = " + btUnitID.ToString());
                    strBufSql.Append(" and chl_id = " + nChlID.ToString());
                    strBufSql.Append(" and test_id = " + nTestID.ToString());
                    // Ordering by pair_id gives row positions a meaning, so the index below can
                    // pick records by position.
                    strBufSql.Append(" order by pair_id asc");
                    DataView dv = Common.MySqlHelper.Execute(strSvrIP, strBufSql.ToString());

                    // The default row is the last one. A modify index from 1 to Count-1 picks the
                    // row at modify index minus one. With 5 rows, a modify index of -1, 0 or 5
                    // gives row 4, and 2 gives row 1.
                    int nMaxRowID = dv.Count;
                    int nRowIndex = nMaxRowID - 1;
                    if (nModifyIndex > 0 && nModifyIndex < nMaxRowID)
                    {
                        nRowIndex = nModifyIndex - 1;
                    }
                    // With no rows, nRowIndex is -1, and the count check returns the empty
                    // dictionary before any row is read.
                    if (nMaxRowID <= 0 || nMaxRowID <= nRowIndex)
                    {
                        return DicResult;
                    }
                    // batch_no and info come from the chosen row and are converted for the server
                    // version; step_name is read from row 0.
                    for (int i = 0; i < nFlds; ++i)
                    {
                        ExportFieldTypeGALDADOR x = listGetType[i];
                        if (x == ExportFieldTypeGALDADOR.batterySn)
                        {
                            DicResult[x] = MySql.Utf8ToUnicode(Sql.ParseStr(dv, nRowIndex, "batch_no"), nSvrVer);
                        }
                        else if (x == ExportFieldTypeGALDADOR.Remark)
                        {
                            DicResult[x] = MySql.Utf8ToUnicode(Sql.ParseStr(dv, nRowIndex, "info"), nSvrVer);
                        }
                        else if (x == ExportFieldTypeGALDADOR.StepFileName)
                        {
                            DicResult[x] = Sql.ParseStr(dv, 0, "step_name");
                        }
                    }
                }
                return DicResult;
            }
            catch (Exception ex)
            {
                // Query and parsing errors are logged, and any fields filled before the failure
                // are still returned.
                LogFile.LogErr(ex.ToString());
                return DicResult;
            }
        }

        /// <summary>
        /// Formats each auxiliary value with GetValue at scale 1 and joins the results with commas.
        /// An empty list yields an empty string. A formatting failure is logged and also yields an
        /// empty string, because ret is assigned only after every value has been formatted.
        /// </summary>
        public string GetAuxValue(List<double> listAuxValue, int radio, Unit.UnitIndex unit)
        {
            string ret = string.Empty;
            try
            {
                int Count = listAuxValue.Count;
                List<string> listValue = new List<string>();
                for (int i = 0; i < Count; i++)
                {
                    listValue.Add(GetValue(radio, unit, listAuxValue[i], 1));
                }
                if (listValue.Count > 0)
                {
                    ret = string.Join(",", listValue);
                }
                return ret;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return ret;
            }
        }

        /// <summary>
        /// Collects, for record nSeq, every auxiliary reading whose unit type matches unitIndex. It
        /// seeks the reader to each aux key in turn and lets GetAuxValue append the matching values
        /// to one shared list. Keys whose seek fails are skipped, so the list can be shorter than
        /// the aux count, and one key can add several values.
        /// </summary>
        private List<double> GetSingleAuxData(NdcFile ndc, uint nSeq, Unit.UnitIndex unitIndex)
        {
            List<double> listAuxValue = new List<double>();
            try
            {
                // The two custom item lists are fetched once and reused for every aux key.
                int nAuxCount = ndc.GetAuxCount();
                List<DataFlag.CustomItem> listCustomItem = ndc.GetAllCustom();
                List<DataFlag.CustomDItem> listCustomDItem = ndc.GetAllCustomD();
                if (nAuxCount <= 0)
                {
                    return listAuxValue;
                }

                for (int i = 0; i < nAuxCount; ++i)
                {
                    long nAuxKey = ndc.GetAuxKey(i);
                    // Seek moves the reader to this aux key at the same sequence number, so the
                    // values read below belong to the same record.
                    ndc.Seek(nAuxKey, nSeq);
                    if (!ndc.IsOK())
                    {
                        continue;
                    }

                    // The boolean result is not used here; the values are taken from the shared
                    // list.
                    GetAuxValue(ndc, nAuxKey, listCustomItem, listCustomDItem, Unit.GetUnitType(unitIndex), listAuxValue);
                }

                // Seeks back to key 0 at nSeq, so the reader is left on the main channel data of
                // the same record rather than on the last aux key.
                ndc.Seek(0, nSeq);

                return listAuxValue;
            }
            catch (Exception e)
            {
                LogFile.LogErr(e.ToString());
                return listAuxValue;
            }
        }

        /// <summary>
        /// Appends to ListValue every value of the current aux key whose unit type equals ut; the
        /// reader must already be positioned on that key. It returns whether ListValue holds any
        /// value at all. Because the list is shared across keys, that count includes values
        /// appended for earlier keys.
        /// </summary>
        private bool GetAuxValue(NdcFile ndc, long nAuxKey, List<DataFlag.CustomItem> listCustomItem,
                                 List<DataFlag.CustomDItem> listCustomDItem, Unit.type ut, List<double> ListValue)
        {
            try
            {
                // Plus-format files carry one aux type per key: the key's aux type is shifted by
                // 1000 into the AuxDataType enumeration, so a key type of 3 becomes 1003.
                if (NdcDefine.IsPlus(ndc.NdcVersion))
                {
                    AuxDataType.type nAuxType = (AuxDataType.type)(AuxKey.GetAuxType(nAuxKey) + 1000);
                    // A key whose unit type differs returns false, even when ListValue already
                    // holds values from earlier keys.
                    if (AuxDataType.UnitType(nAuxType) != ut)
                    {
                        return false;
                    }

                    double dValue = Common.Nda.Curve.Curve.GetAuxValue(ndc, nAuxType, (int)AuxKey.GetNdcDataType(nAuxKey));

                    ListValue.Add(dValue);
                }
                else
                {
                    // Older files map the key's data flag to a list of aux types; an unknown flag
                    // or an empty list contributes nothing.
                    DataFlag.type dt = ndc.AuxDataFlag(nAuxKey);
                    if (!AuxDataType.DicAuxDatas.ContainsKey(dt) || AuxDataType.DicAuxDatas[dt].Length == 0)
                    {
                        return false;
                    }

                    // Each aux type is converted to its data type before the unit comparison, and
                    // every match appends one value.
                    foreach (AuxDataType.type nAuxType in AuxDataType.DicAuxDatas[dt])
                    {
                        if (AuxDataType.UnitType(AuxDataType.TypeToDataType(nAuxType)) != ut)
                        {
                            continue;
                        }

                        double dValue = Common.Nda.Curve.Curve.GetAuxValue(ndc, nAuxType, (int)AuxKey.GetNdcDataType(nAuxKey));

                        ListValue.Add(dValue);
                    }

                    UInt32 nAuxID = (UInt32)AuxKey.GetAuxID(nAuxKey);
                    // Custom items bound to this key whose unit matches add one value each, read
                    // by custom type and data type.
                    foreach (DataFlag.CustomItem item in listCustomItem)
                    {
                        if (item.AuxID != nAuxKey)
                        {
                            continue;
                        }
                        if (DataFlag.GetUnitType(item.T) != ut)
                        {
                            continue;
                        }
                        ListValue.Add(ndc.GetCustomValue(item.CustomType, DataFlag.ToDataType(item.T)));
                    }

                    // Custom double items are converted from their own unit to the base unit
                    // before being added, so they share a scale with the other values in the list.
                    foreach (DataFlag.CustomDItem item in listCustomDItem)
                    {
                        if (item.AuxID != nAuxKey)
                        {
                            continue;
                        }
                        if (DataFlag.GetUnitType(item.T) != ut)
                        {
                            continue;
                        }
                        ListValue.Add(SystemUnit.ToBaseValue(ndc.GetCustomD(item.CustomType), DataFlag.GetUnit(item.T)));
                    }
                }

                if (ListValue.Count == 0)
                {
                    return false;
                }

                return true;
            }
            catch (Exception e)
            {
                LogFile.LogErr(e.ToString());
                return false;
            }
        }
        #endregion

        #region 测试项数据
        /// <summary>
        /// Returns the start step ID from a cycle step's limit; non-cycle steps and cycle steps
        /// without a limit give an empty string.
        /// </summary>
        public string GetCycleStartStep(StepItem stepItem)
        {
            string ret = string.Empty;
            if (stepItem.StepTypee == StepType.type.cycle)
            { 
                if(stepItem.Limit != null){
                    ret = stepItem.Limit.startStepID;
                }         
            }
            return ret;
        }

        /// <summary>
        /// Resolves _strHostName and returns the last IPv4 (InterNetwork) address in the returned
        /// list, or an empty string if there is none. There is no try block, so a DNS failure
        /// propagates to the caller.
        /// </summary>
        public string GetLocalIp()
        {
            string ret = string.Empty;
            IPAddress[] addr = Dns.GetHostEntry(_strHostName).AddressList;
            foreach (IPAddress ip in addr)
            {
                if (ip.AddressFamily.ToString() == "InterNetwork")
                {
                    ret = ip.ToString();
                }
            }
            return ret;
        }
        /// <summary>
        /// Maps the channel's work type to a fixed state word. protect, tampDown and waittoprotect
        /// all report protect, and any work type not listed returns an empty string. The words are
        /// returned exactly as written here.
        /// </summary>
        public string GetSysState(Channel chl)
        {
            try
            {
                string sysState = string.Empty;
                WorkType.type type = chl.WorkTypee;
                if (type == WorkType.type.running)
                {
                    sysState = "running";
                }
                else if (type == WorkType.type.stoped)
                {
                    sysState = "stop";
                }
                else if (type == WorkType.type.protect || type == WorkType.type.tampDown || type == WorkType.type.waittoprotect)
                {
                    sysState = "protect";
                }
                else if (type == WorkType.type.paused)
                {
                    sysState = "pause";
                }
                else if (type == WorkType.type.finish)
                {
                    sysState = "finish";
                }
                else if (type == WorkType.type.synCtrl)
                {
                    sysState = "synCtrl";
                }
                else if (type == WorkType.type.ligth)
                {
                    sysState = "ligth";
                }
                else if (type == WorkType.type.waittoTimeOut)
                {
                    sysState = "waitTimeOut";
                }
                else if (type == WorkType.type.waittoStart)
                {
                    sysState = "waitStart";
                }
                return sysState;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return string.Empty;
            }
        }
        /// <summary>
        /// Classifies the step as charge, discharge, SIM or pulse, in that order, and anything else
        /// as the resource rest text. Because of that order, a step that counts as charge never
        /// reaches the later tests.
        /// </summary>
        public string GetBtsRunMode(Channel chl)
        {
            string BtsRunMode = string.Empty;
            try
            {
                if (StepType.IsCharge(chl.StepType))
                {
                    BtsRunMode = Resource.chg;
                }
                else if (StepType.IsDisCharge(chl.StepType))
                {
                    BtsRunMode = Resource.dchg;
                }
                else if (chl.StepType == StepType.type.SIM)
                {
                    BtsRunMode = Resource.SIM;
                }
                else if (chl.StepType == StepType.type.pulse)
                {
                    BtsRunMode = Resource.pulse;
                }
                else
                {
                    BtsRunMode = Resource.Letstand;
                }
                return BtsRunMode;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return string.Empty;
            }
        }
        /// <summary>
        /// Derives the control mode by removing the charge or the discharge text from the step
        /// type's display text, checking the charge text first. Step types whose text contains
        /// neither give an empty string.
        /// </summary>
        public string GetBtsControlMode(Channel chl)
        {
            string BtsControlMode = string.Empty;
            try
            {
                string strSkepType = StepType.Text(chl.StepType);
                if (strSkepType.IndexOf(Resource.chg) != -1)
                {
                    BtsControlMode = strSkepType.Replace(Resource.chg, "");
                }
                else if (strSkepType.IndexOf(Resource.dchg) != -1)
                {
                    BtsControlMode = strSkepType.Replace(Resource.dchg, "");
                }
                return BtsControlMode;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return string.Empty;
            }
        }

        /// <summary>
        /// Device types below V80 use 0 instead of the channel total. That 0 is still formatted by
        /// GetValue, so the result is a formatted zero rather than an empty string.
        /// </summary>
        public string GetTotalCap(Channel chl, int radio, Unit.UnitIndex unitIndex, double dCurrScale)
        {
            string TotalCap = string.Empty;
            try
            {
                double dTotalCap = 0;
                if (chl.DevType >= DevType.type.V80)
                {
                    dTotalCap = chl.TotalCap;
                }
                TotalCap = GetValue(radio, unitIndex, dTotalCap, dCurrScale);
                return TotalCap;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return TotalCap;
            }
        }
        /// <summary>
        /// Follows the same rule as GetTotalCap, but uses the channel's total energy.
        /// </summary>
        public string GetTotalEng(Channel chl, int radio, Unit.UnitIndex unitIndex, double dCurrScale)
        {
            string TotalEng = string.Empty;
            try
            {
                double dTotalCap = 0;
                if (chl.DevType >= DevType.type.V80)
                {
                    dTotalCap = chl.TotalEng;
                }
                TotalEng = GetValue(radio, unitIndex, dTotalCap, dCurrScale);
                return TotalEng;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return TotalEng;
            }
        }
        /// <summary>
        /// 电压CC，电流CC
        /// </summary>
        /// <param name="chl"></param>
        /// <returns></returns>
        public string GetCutoffValue(Channel chl, ExportFieldTypeGALDADOR t, int radio, Unit.UnitIndex unitIndex)
        {
            // Only charge and discharge steps have a cutoff, so other step types return empty. The
            // step list is reloaded from the server and decoded, and then the running step is
            // found by its ID and type.
            string strCutoffVoltOrCurr = string.Empty;
            try
            {
                if (StepType.IsCharge(chl.StepType) || StepType.IsDisCharge(chl.StepType))
                {
                    List<SqlStep> listSql = MySql.GetStepInfo(_client.SvrIP, (byte)chl.DevType, chl.DevID,
                        chl.UnitID, chl.ChlID, 0);
                    Step step = MySql.GetStepChlInfo(_client.SvrIP, (byte)chl.DevType, chl.DevID,
                        chl.UnitID, chl.ChlID, 0);
                    // Range lookups write into a copy, so the caller's channel keeps its own
                    // ranges and parallel channel list.
                    Channel CopyChl = new Channel(chl);
                    MySql.GetChlRange(CopyChl.SvrIP, CopyChl);
                    CopyChl.ListStepRange = MySql.GetCurStepRange(CopyChl.SvrIP, CopyChl);
                    CopyChl.ParallChls = MySql.GetParalChls(CopyChl.SvrIP, CopyChl);
                    // Before decoding, each parallel channel takes the copy's charge and discharge
                    // current ranges and has the copy's step ranges appended to its own.
                    foreach (Common.Channel item in CopyChl.ParallChls)
                    {
                        item.ChgCurrRange = CopyChl.ChgCurrRange;
                        item.DchgCurrRange = CopyChl.DchgCurrRange;
                        item.ListStepRange.AddRange(CopyChl.ListStepRange);
                    }
                    // Decoding fills step.ListStep from the raw step rows, using the copy's
                    // parallel charge range.
                    Proto.ProtoStep.Decode(listSql, CopyChl.ChgParalRange, chl.DevType, step, false);

                    // The step must match both the channel's current step ID and its step type; if
                    // none does, the result stays empty.
                    StepItem stepItem = step.ListStep.Find(p => p.StepID == (long)chl.StepID && p.StepTypee == chl.StepType);
                    if (stepItem == null)
                    {
                        return strCutoffVoltOrCurr;
                    }
                    // TryParse leaves dValue at 0 when the limit text is not a number, so an
                    // unparsable cutoff is formatted as zero. Field types other than VolSet and
                    // CurSet return empty.
                    double dValue = 0;
                    if (t == ExportFieldTypeGALDADOR.VolSet)
                    {
                        double.TryParse(stepItem.Limit.cutoffVolt, out dValue);
                        strCutoffVoltOrCurr = GetValue(radio, unitIndex, dValue, 1.0);
                    }
                    else if (t == ExportFieldTypeGALDADOR.CurSet)
                    {
                        double.TryParse(stepItem.Limit.cutoffCurr, out dValue);
                        strCutoffVoltOrCurr = GetValue(radio, unitIndex, dValue, 1.0);
                    }
                }
                return strCutoffVoltOrCurr;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return strCutoffVoltOrCurr;
            }
        }

        /// <summary>
        /// 获取辅助通道
        /// </summary>
        /// <returns></returns>
        public List<float> GetAuxVol(Channel chl)
        {
            // Collects VoltF from every auxiliary channel whose type is in the voltage aux set, in
            // list order; a channel without such aux channels gives an empty list.
            List<float> listCustomVol = new List<float>();
            try
            {
                foreach (AuxChl ch in chl.ListAuxChl)
                {
                    //电压辅助 全部Volt
                    if (ChlType.VoltAuxType.Contains(ch.ChlType))
                    {
                        listCustomVol.Add(ch.VoltF);
                    }
                }
                return listCustomVol;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return listCustomVol;
            }
        }
        /// <summary>
        /// Applies the same filtering for temperature aux types and returns the raw short Temp
        /// values without any scaling.
        /// </summary>
        public List<short> GetAuxTemp(Channel chl)
        {
            List<short> listCustomTemp = new List<short>();
            try
            {
                foreach (AuxChl ch in chl.ListAuxChl)
                {
                    if (ChlType.TempAuxType.Contains(ch.ChlType))
                    {
                        listCustomTemp.Add(ch.Temp);
                    }
                }
                return listCustomTemp;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return listCustomTemp;
            }

        }
        /// <summary>
        /// Formats each element from its ToString text through GetValue's string overload at
        /// dCurrScale, then joins the results with commas. This lets float voltages and short
        /// temperatures share one formatter. An empty list gives an empty string.
        /// </summary>
        public string GetAuxString<T>(int radio, Unit.UnitIndex unitIndex, double dCurrScale, List<T> listVol)
        {
            string ret = string.Empty;
            try
            {
                List<string> listValue = new List<string>();
                foreach (var it in listVol)
                {
                    listValue.Add(GetValue(radio, unitIndex, it.ToString(), dCurrScale));
                }
                if (listValue.Count > 0)
                {
                    ret = string.Join(",", listValue);
                }
                return ret;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return ret;
            }
        }
        #endregion

        /// <summary>
        /// Returns the channel's end time for nTestID, preferring the database value. If the
        /// database has none and the test is no longer current, or is current but finished, the end
        /// time comes from the last record of the NdcFile. A blank end time for a current test that
        /// has not finished is returned unchanged.
        /// </summary>
        public string GetChlEndTime(Unit.UnitIndex unitIndex, uint nTestID, NdcFile ndc, Channel chl)
        {
            try
            {
                //容量小于0.1但能量大于0.1
                Boolean bLortEng = (unitIndex == Unit.UnitIndex.CapOrEng);

                // bLortEng is true only for the CapOrEng unit index and is passed through to the
                // end-time query.
                string strEndTime = MySql.GetEndTime(chl.SvrIP, (byte)chl.DevType, chl.DevID, chl.UnitID, chl.ChlID, nTestID, bLortEng);
                if (string.IsNullOrWhiteSpace(strEndTime))
                {
                    // The channel's real-time test ID is used when it is known; zero means it must
                    // be read from the database. For example, asking for test 5 while test 6 runs
                    // takes the end time from the file.
                    uint nCurTestID = chl.RtTestID;
                    if (nCurTestID == 0)
                    {
                        nCurTestID = MySql.GetCurrTestID(chl.SvrIP, (byte)chl.DevType, (int)chl.DevID, (int)chl.UnitID, chl.ChlID);
                    }
                    if (nCurTestID != nTestID || (nCurTestID == nTestID && chl.WorkTypee == WorkType.type.finish))
                    { //已经完成，用ndc结束时间作为结束时间
                        // Seeking key 0 to DataCount puts the reader on the last record, whose
                        // absolute time is formatted for the unit index.
                        ndc.Seek(0, ndc.DataCount());
                        return ToAbsTimeStr(ndc.ATime(), unitIndex);
                    }
                }
                return strEndTime;
            }
            catch (Exception e)
            {
                LogFile.LogErr(e.ToString());
                return string.Empty;
            }
        }

        #region 数据写入
        /// <summary>
        /// Exports one fixture. It returns without writing when the fixture has not finished or its
        /// data could not be gathered; otherwise it builds and saves a workbook and marks the
        /// fixture exported. Errors are only logged, so after a failure Exported stays as it was
        /// and ExportErrCnt is not reset.
        /// </summary>
        private void ExportGARRIVAN(FixtureStatus fix)
        {
            try
            {
                // Fixture IDs are one-based, while the config lookup takes a zero-based index.
                List<FixtureConfig> listFixtureConfig = GetlistFixtureConfig(fix.FixtureID - 1);
                if (!CheckFinsh(fix, listFixtureConfig))
                {
                    return;
                }

                if (!GetExportDataGARRIVAN(fix))
                {
                    return;
                }

                #region 导出数据
                // The file name carries a timestamp down to the second, and the export folder is
                // created before saving if it does not exist.
                String strFileName = "充放电测试数据表_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".xlsx";
                string dir = _config.EXCELExportPath + "\\" + strFileName;
                if (!Directory.Exists(_config.EXCELExportPath))
                {
                    Directory.CreateDirectory(_config.EXCELExportPath);
                }
                using (FuncTime test = new FuncTime("ExportGARRIVAN", 100))
                {
                    // Each style below is registered in this workbook's styles table. PutStyle
                    // returns the style's index, and the fields keep that index as a uint, not the
                    // style object.
                    IWorkbook book = new XSSFWorkbook();

                    NPOI.ExtendedProperties extendedProperties = ((XSSFWorkbook)book).GetProperties().ExtendedProperties;
                    CT_ExtendedProperties properties2 = extendedProperties.GetUnderlyingProperties();
                    // These document properties only change the file's metadata, not any cell
                    // content.
                    properties2.Application = "NDCTest";
                    //设置xlsx公司名
                    properties2.Company = "BRAMEDOR";

                    //设置创建者
                    ((XSSFWorkbook)book).Package.GetPackageProperties().SetCreatorProperty("author");
                    ((XSSFWorkbook)book).Package.GetPackageProperties().SetDescriptionProperty("描述信息");
                    //设置标题信息
                    ((XSSFWorkbook)book).Package.GetPackageProperties().SetTitleProperty("标题信息");
                    //设置主题信息
                    ((XSSFWorkbook)book).Package.GetPackageProperties().SetSubjectProperty("主题信息");
                    //设置最后保存者信息
                    ((XSSFWorkbook)book).Package.GetPackageProperties().SetLastModifiedByProperty("最后保存者信息");
                    //设置版本号信息
                    ((XSSFWorkbook)book).Package.GetPackageProperties().SetVersionProperty("版本号");
                    //设置类别信息
                    ((XSSFWorkbook)book).Package.GetPackageProperties().SetCategoryProperty("类别");
                    //类置Office 主题内容状态信息
                    ((XSSFWorkbook)book).Package.GetPackageProperties().SetContentStatusProperty("内容状态");

                    //基础格式
                    StylesTable m_style = ((XSSFWorkbook)book).GetStylesSource();
                    // Despite its name, this date style has thin borders on all four sides, as
                    // does every style below except rightside.
                    XSSFCellStyle dateStyle_noborder = (XSSFCellStyle)m_style.CreateCellStyle();
                    dateStyle_noborder.Alignment = HorizontalAlignment.Center;
                    dateStyle_noborder.FillForegroundColor = 8;
                    dateStyle_noborder.VerticalAlignment = VerticalAlignment.Center;
                    IDataFormat format = book.CreateDataFormat();
                    // Date cells show a year-month-day pattern, while the stored cell value stays
                    // a date number.
                    dateStyle_noborder.DataFormat = format.GetFormat("yyyy年M月d日");
                    //边框类型，下左右上
                    dateStyle_noborder.BorderBottom = BorderStyle.Thin;
                    dateStyle_noborder.BorderTop = BorderStyle.Thin;
                    dateStyle_noborder.BorderLeft = BorderStyle.Thin;
                    dateStyle_noborder.BorderRight = BorderStyle.Thin;

                    //边框颜色
                    dateStyle_noborder.BottomBorderColor = 8;
                    dateStyle_noborder.TopBorderColor = 8;
                    dateStyle_noborder.LeftBorderColor = 8;
                    dateStyle_noborder.RightBorderColor = 8;
                    //字体
                    IFont titleFont = book.CreateFont();
                    titleFont.FontHeightInPoints = 11;

                    titleFont.FontName = "宋体";//宋体

                    dateStyle_noborder.SetFont(titleFont);

                    _DateTimeStyle = (uint)m_style.PutStyle(dateStyle_noborder);
                    #endregion
                    //基础格式
                    XSSFCellStyle DoubleStyle1 = (XSSFCellStyle)m_style.CreateCellStyle();
                    DoubleStyle1.Alignment = HorizontalAlignment.Center;
                    DoubleStyle1.FillForegroundColor = 8;
                    DoubleStyle1.VerticalAlignment = VerticalAlignment.Center;
                    // Four decimal places: 3.14159 shows as 3.1416.
                    DoubleStyle1.DataFormat = (short)m_style.PutNumberFormat("0.0000");
                    //边框类型，下左右上
                    DoubleStyle1.BorderBottom = BorderStyle.Thin;
                    DoubleStyle1.BorderTop = BorderStyle.Thin;
                    DoubleStyle1.BorderLeft = BorderStyle.Thin;
                    DoubleStyle1.BorderRight = BorderStyle.Thin;

                    //边框颜色
                    DoubleStyle1.BottomBorderColor = 8;
                    DoubleStyle1.TopBorderColor = 8;
                    DoubleStyle1.LeftBorderColor = 8;
                    DoubleStyle1.RightBorderColor = 8;
                    DoubleStyle1.SetFont(titleFont);

                    _DoubleStyle1 = (uint)m_style.PutStyle(DoubleStyle1);
                    #region 基础格式
                    // This fetches the same workbook's styles table again, so DoubleStyle2 is
                    // registered in the same table as the other styles.
                    StylesTable m_styles = ((XSSFWorkbook)book).GetStylesSource();
                    XSSFCellStyle DoubleStyle2 = (XSSFCellStyle)m_styles.CreateCellStyle();
                    DoubleStyle2.Alignment = HorizontalAlignment.Center;
                    DoubleStyle2.FillForegroundColor = 8;
                    DoubleStyle2.VerticalAlignment = VerticalAlignment.Center;
                    // One decimal place: 3.14159 shows as 3.1.
                    DoubleStyle2.DataFormat = (short)m_style.PutNumberFormat("0.0");
                    //边框类型，下左右上
                    DoubleStyle2.BorderBottom = BorderStyle.Thin;
                    DoubleStyle2.BorderTop = BorderStyle.Thin;
                    DoubleStyle2.BorderLeft = BorderStyle.Thin;
                    DoubleStyle2.BorderRight = BorderStyle.Thin;

                    //边框颜色
                    DoubleStyle2.BottomBorderColor = 8;
                    DoubleStyle2.TopBorderColor = 8;
                    DoubleStyle2.LeftBorderColor = 8;
                    DoubleStyle2.RightBorderColor = 8;
                    //字体
                    IFont DoubleStyle2Font = book.CreateFont();
                    // DoubleStyle2 gets its own font with the same size and face as titleFont
                    // instead of sharing that font.
                    DoubleStyle2Font.FontHeightInPoints = 11;

                    DoubleStyle2Font.FontName = "宋体";//宋体

                    DoubleStyle2.SetFont(DoubleStyle2Font);

                    _DoubleStyle2 = (uint)m_styles.PutStyle(DoubleStyle2);
                    #endregion

                    #region 基础格式
                    // Header style: bold 11-point text, centred both ways, with borders.
                    XSSFCellStyle headStyle = (XSSFCellStyle)m_style.CreateCellStyle();
                    headStyle.Alignment = HorizontalAlignment.Center;
                    headStyle.FillForegroundColor = 8;
                    headStyle.VerticalAlignment = VerticalAlignment.Center;

                    //边框类型，下左右上
                    headStyle.BorderBottom = BorderStyle.Thin;
                    headStyle.BorderTop = BorderStyle.Thin;
                    headStyle.BorderLeft = BorderStyle.Thin;
                    headStyle.BorderRight = BorderStyle.Thin;

                    //边框颜色
                    headStyle.BottomBorderColor = 8;
                    headStyle.TopBorderColor = 8;
                    headStyle.LeftBorderColor = 8;
                    headStyle.RightBorderColor = 8;
                    IFont fontStyle = book.CreateFont();//创建一个字体样式对象
                    fontStyle.FontHeightInPoints = 11;//字体大小
                    fontStyle.Boldweight = (short)FontBoldWeight.Bold;
                    fontStyle.FontName = "宋体";//宋体
                    headStyle.SetFont(fontStyle);//将字体样式赋给样式对象
                    _headStyle = (uint)m_style.PutStyle(headStyle);

                    // Bold 26-point style; unlike the others, it sets no vertical alignment.
                    XSSFCellStyle headStyleno = (XSSFCellStyle)m_style.CreateCellStyle();
                    headStyleno.Alignment = HorizontalAlignment.Center;
                    headStyleno.FillForegroundColor = 8;

                    //边框类型，下左右上
                    headStyleno.BorderBottom = BorderStyle.Thin;
                    headStyleno.BorderTop = BorderStyle.Thin;
                    headStyleno.BorderLeft = BorderStyle.Thin;
                    headStyleno.BorderRight = BorderStyle.Thin;

                    //边框颜色
                    headStyleno.BottomBorderColor = 8;
                    headStyleno.TopBorderColor = 8;
                    headStyleno.LeftBorderColor = 8;
                    headStyleno.RightBorderColor = 8;
                    IFont fontStyleno = book.CreateFont();//创建一个字体样式对象
                    fontStyleno.FontHeightInPoints = 26;//字体大小
                    fontStyleno.Boldweight = (short)FontBoldWeight.Bold;
                    fontStyleno.FontName = "宋体";//宋体
                    headStyleno.SetFont(fontStyleno);//将字体样式赋给样式对象
                    _headStyleno = (uint)m_style.PutStyle(headStyleno);

                    // Plain 11-point style, centred both ways, with borders.
                    XSSFCellStyle defaultStyle = (XSSFCellStyle)m_style.CreateCellStyle();
                    defaultStyle.Alignment = HorizontalAlignment.Center;
                    defaultStyle.FillForegroundColor = 8;
                    defaultStyle.VerticalAlignment = VerticalAlignment.Center;

                    //边框类型，下左右上
                    defaultStyle.BorderBottom = BorderStyle.Thin;
                    defaultStyle.BorderTop = BorderStyle.Thin;
                    defaultStyle.BorderLeft = BorderStyle.Thin;
                    defaultStyle.BorderRight = BorderStyle.Thin;

                    //边框颜色
                    defaultStyle.BottomBorderColor = 8;
                    defaultStyle.TopBorderColor = 8;
                    defaultStyle.LeftBorderColor = 8;
                    defaultStyle.RightBorderColor = 8;
                    IFont defaultStyleFont = book.CreateFont();//创建一个字体样式对象
                    defaultStyleFont.FontHeightInPoints = 11;//字体大小
                    defaultStyleFont.FontName = "宋体";//宋体
                    defaultStyle.SetFont(defaultStyleFont);//将字体样式赋给样式对象
                    _default = (uint)m_style.PutStyle(defaultStyle);

                    // Right-aligned style with no borders and no font set, so every other setting
                    // is the workbook default.
                    XSSFCellStyle rightside = (XSSFCellStyle)m_style.CreateCellStyle();
                    rightside.Alignment = HorizontalAlignment.Right;
                    _rightside = (uint)m_style.PutStyle(rightside);
                    #endregion

                    int shid = 0;
                    XSSFSheet sheet = book.CreateSheet() as XSSFSheet;
                    book.SetSheetName(shid++, "充放电测试数据");
                    // A null sheet ends the export without saving, and the fixture is not marked
                    // exported.
                    if (sheet == null)
                    {
                        LogFile.LogErr("sheet in null");
                        return;
                    }
                    IRow row1 = sheet.CreateRow(0);
                    _cell = row1.CreateCell(0) as XSSFCell;
                    // The merges lay out the top band and the header rows; they must stay
                    // consistent with the column layout that the write handler fills in.
                    MergeCells(sheet, 1, 1, 1, 38);
                    MergeCells(sheet, 2, 3, 1, 1);
                    MergeCells(sheet, 2, 3, 2, 2);
                    MergeCells(sheet, 2, 2, 3, 5);
                    MergeCells(sheet, 2, 2, 6, 9);
                    MergeCells(sheet, 2, 2, 10, 16);
                    MergeCells(sheet, 2, 2, 17, 20);
                    MergeCells(sheet, 2, 2, 21, 27);
                    MergeCells(sheet, 2, 3, 28, 28);
                    MergeCells(sheet, 2, 3, 29, 29);
                    MergeCells(sheet, 2, 2, 30, 32);
                    MergeCells(sheet, 2, 2, 33, 35);
                    MergeCells(sheet, 2, 2, 36, 38);
                    // Columns 0 to 37 get a width of 18 characters, since widths are given in
                    // 1/256 of a character. Columns 0 and 1 are then widened to 24 and 30
                    // characters.
                    for (int col = 0; col < 38; col++)
                    {
                        sheet.SetColumnWidth(col, 18 * 256);
                    }
                    sheet.SetColumnWidth(0, 24 * 256);
                    sheet.SetColumnWidth(1, 30 * 256);
                    // Freezes rows 0 to 2 so they stay visible while scrolling; no columns are
                    // frozen.
                    sheet.CreateFreezePane(0, 3);

                    // NPOI 2.4.1 (NuGet) has no write-sheet event on CT_SheetData: the rows are
                    // written here, after the merges and column widths, through the normal API.
                    GARRIVAN_fnSheetData_OnWriteSheet(this, new BtsExcel.EventWriteSheet(sheet, 0));
                                                                             //生成表格
                    using (FuncTime tt = new FuncTime("SaveExcel", 10))
                    {
                        // SaveExcel writes the workbook to dir. The fixture tip is sent and the
                        // fixture is marked exported only after this call returns.
                        SaveExcel(book, dir);
                    }
                    SendTip(fix.FixtureID, Common.Log.Leaver.MultiFixture, Resource.Export0Send2);
                    // A successful export clears the fixture's error count and sets Exported.
                    fix.ExportErrCnt = 0;
                    fix.Exported = true;
                }
            }
            catch (Exception ex)
            {
                // Any failure while building or saving is only logged here; ExportErrCnt is left
                // unchanged.
                LogFile.LogErr("ExportGARRIVAN" + ex.ToString());
            }
        }
        #endregion
    }
}
