using System;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics;
using System.ServiceModel;
using BatMes.Service;
using BatMes.Service.Interface;
using BatMes.Service.SDK;
using BatMes.Service.Model;
using Common;
using Newtonsoft.Json;
using Killall = Common.Process.Killall;
using Nda = Common.Nda;
using Ndc = Common.Ndc;
using UnitIndex = Common.Unit.UnitIndex;
using Dbc = GARRAVEX.Net;
using CellTest.Common;
using CellTest.Contract.Model.Request;
using CellTest.Contract.Model.Response;
using NPOI.SS.Formula.Functions;
using CellTest.Contract;
using Com.ATL.PIEF;
using Com.ATL.PIEF.Services.Step;
using Com.ATL.PIEF.Types;
using MES;
using NPOI.Util;

namespace AutoLine
{
    public partial class AutoLine
    {
        #region 变量、方法

        #region 数据库数据导出

        private bool SZHXExportSqlData(FixtureStatus fix)
        {
            try
            {
                // FixtureID is 1-based, while GetlistFixtureConfig takes a 0-based index.
                List<FixtureConfig> fixChlConfigList = GetlistFixtureConfig(fix.FixtureID - 1);
                if (fixChlConfigList == null)
                {
                    return false;
                }
                // The target database is checked before the tables. All five layer tables must
                // pass their checks before any channel is exported, or nothing is sent.
                if (!MySqlHelper.DataBaseExists(_config.ExportSqlIP, _config.ExportSqlUserName, _config.ExportSqlPwd, _config.ExportSqlPort, _config.ExportSqlDbName, "utf8"))
                {
                    SendTip(fix.FixtureID, Common.Log.Leaver.X, _config.ExportSqlDbName + " " + Common.Resource.Resource.Databasenotexist);
                    return false;
                }
                if (!CheckSqlTableSZHX(ExportLayerTypeSZHX.CycleLayer))
                {
                    return false;
                }
                if (!CheckSqlTableSZHX(ExportLayerTypeSZHX.StepLayer))
                {
                    return false;
                }
                if (!CheckSqlTableSZHX(ExportLayerTypeSZHX.RecordLayer))
                {
                    return false;
                }
                if (!CheckSqlTableSZHX(ExportLayerTypeSZHX.Log))
                {
                    return false;
                }
                if (!CheckSqlTableSZHX(ExportLayerTypeSZHX.StepSet))
                {
                    return false;
                }

                for (int chlIndex = 0; chlIndex < fixChlConfigList.Count; chlIndex++)
                {
                    //判断当前通道是否有启动
                    FixtureConfig fixChlConfig = fixChlConfigList[chlIndex];
                    if (EliminationNoStartChl(fix, fixChlConfig))
                    {
                        //寻找通道
                        Common.Channel chl = LookForChl(fix.FixtureID, fixChlConfig, false);
                        if (chl == null)
                        {
                            // If the channel lookup fails, the export of the whole fixture stops.
                            // An NDC path or open failure below only skips the channel with
                            // continue.
                            return false;
                        }
                        
                        SendTip(fix.FixtureID, Common.Log.Leaver.I, string.Format(Common.Resource.Resource1.chlExportToDataBase, chl.ToString()));
                        //生成Ndc文件对象
                        Ndc.NdcFile ndc = new Ndc.NdcFile();
                        //获取测试ID
                        uint testID = GetTestID(fix, fixChlConfig);
                        //获取NDC路径
                        if (fix.DicMainNdcPath.ContainsKey(fixChlConfig.Index))
                        {
                            ndc.FilePathMain = fix.DicMainNdcPath[fixChlConfig.Index];
                        }
                        else
                        {
                            string ndcPath = "";
                            string localTempPath = "";
                            //根据testID获取NDC路径
                            if (!GetNDCFilePath(chl, testID, ref ndcPath, ref localTempPath))
                            {
                                fix.Errorr = string.Format(Common.Resource.Resource1.getNdcPathErr, chl.ToString());
                                SendTip(fix.FixtureID, Common.Log.Leaver.X, fix.Errorr);
                                // This channel is skipped and the export goes on with the next
                                // one. The last error text stays in fix.Errorr.
                                continue;
                            }
                            ndc.FilePathMain = ndcPath;
                        }
                        // This is called before OpenFile, with the main path already set on ndc.
                        BTSDALib.BTSData.AddMoveNdcFile(chl, ndc, null, true);
                        if (!ndc.OpenFile(true))
                        {
                            fix.Errorr = string.Format(Common.Resource.Resource1.chlOpenNdcFailed, fixChlConfig.Remark);
                            SendTip(fix.FixtureID, Common.Log.Leaver.X, fix.Errorr);
                            LogFile.LogErr(fix.Errorr);
                            continue;
                        }

                        string barcode = Common.MySql.GetBarcode(chl);

                        string startTime = Common.MySql.GetStartTime(chl.SvrIP, (byte)chl.DevType, chl.DevID, chl.UnitID, chl.ChlID, testID,
                            GetStepSetUnitSZHX(ExportFieldTypeSZHX.StartTime) == Common.Unit.UnitIndex.mtimestamp ? true : false);
                        string chlEndTime = GetChlEndTime(GetStepSetUnitSZHX(ExportFieldTypeSZHX.EndTime), testID, ndc, chl);

                        // The return value is not used. Step info below is read with chl.RtTestID,
                        // while the step list uses testID.
                        Common.MySql.GetCurrTestID(((Network.OnLine)_client).SvrIP, (byte)chl.DevType, chl.DevID, chl.UnitID, chl.ChlID);
                        //获取工步信息
                        Common.Step step = Common.MySql.GetStepChlInfo(chl.SvrIP, (byte)chl.DevType, chl.DevID, chl.UnitID, chl.ChlID, chl.RtTestID);
                        listStep = Common.MySql.GetStepInfo(chl.SvrIP, (byte)chl.DevType, chl.DevID, chl.UnitID, chl.ChlID, testID);
                        
                        //获取辅助通道
                        Dbc.DBCDecode.GetChlDBCdata(chl.SvrIP, (byte)chl.DevType, chl.DevID, chl.UnitID, chl.ChlID, step.ListDbc, step.Smbus, step.CusVarGroup, chl.RtTestID);
                        //解析工步值
                        Proto.ProtoStep.Decode(listStep, chl.ChgCurrRange, chl.DevType, step, false);
                        // The DBC, SMBus and custom-variable groups are filled by GetChlDBCdata
                        // before they are copied onto the NDC object, so records decoded later can
                        // resolve auxiliary channels.
                        ndc.ListDbc = step.ListDbc;
                        ndc.Smbus = step.Smbus;
                        ndc.CusVarGroup = step.CusVarGroup;
                        Ndc.NdcFile.CycleStatisticsCnd cycleStatisticsCnd = new Ndc.NdcFile.CycleStatisticsCnd();
                        cycleStatisticsCnd.CycleMode.CycleMode = Nda.Curve.CycleMode.Standard;
                        cycleStatisticsCnd.CCStep = true;
                        cycleStatisticsCnd.DCStep = true;
                        cycleStatisticsCnd.RestStep = true;
                        // Auxiliary voltage and temperature, end temperature and total
                        // capacity/energy are turned off in the cycle statistics, so those values
                        // are not produced for the export.
                        cycleStatisticsCnd.Aux = false;//导出数据到数据库不需要统计辅助电压温度
                        cycleStatisticsCnd.EndTemp = false;
                        cycleStatisticsCnd.StatisticsTotalCapAndEng = false;
                        List<Nda.Curve.CycleParam> listCp = ndc.CycleStatisticsEx(cycleStatisticsCnd);
                        //设置统计特有变量
                        uint setID = GetLastReqIDSZHX(_stepsetTableNameSZHX, testID, GetStepSetFieldNameSZHX(ExportFieldTypeSZHX.Test_ID),
                            GetStepSetFieldNameSZHX(ExportFieldTypeSZHX.Data_No), GetStepSetFieldNameSZHX(ExportFieldTypeSZHX.Chl),
                            chl.devUnitChl_ID_ToString(), GetStepSetFieldNameSZHX(ExportFieldTypeSZHX.PC_Name), _strHostName);
                        uint logID = GetLastReqIDSZHX(_logTableNameSZHX, testID, GetLogFieldNameSZHX(ExportFieldTypeSZHX.Test_ID),
                            GetLogFieldNameSZHX(ExportFieldTypeSZHX.Data_No), GetLogFieldNameSZHX(ExportFieldTypeSZHX.Chl),
                            chl.devUnitChl_ID_ToString(), GetLogFieldNameSZHX(ExportFieldTypeSZHX.PC_Name), _strHostName);
                        uint cycleID = GetLastReqIDSZHX(_cycleTableNameSZHX, testID, GetCycleFieldNameSZHX(ExportFieldTypeSZHX.Test_ID),
                            GetCycleFieldNameSZHX(ExportFieldTypeSZHX.seqID), GetCycleFieldNameSZHX(ExportFieldTypeSZHX.Chl),
                            chl.devUnitChl_ID_ToString(), GetCycleFieldNameSZHX(ExportFieldTypeSZHX.PC_Name), _strHostName);
                        uint stepID = GetLastReqIDSZHX(_stepTableNameSZHX, testID, GetStepFieldNameSZHX(ExportFieldTypeSZHX.Test_ID),
                            GetStepFieldNameSZHX(ExportFieldTypeSZHX.seqID), GetStepFieldNameSZHX(ExportFieldTypeSZHX.Chl),
                            chl.devUnitChl_ID_ToString(), GetStepFieldNameSZHX(ExportFieldTypeSZHX.PC_Name), _strHostName);
                        uint recordID = GetLastReqIDSZHX(_recordTableNameSZHX, testID, GetRecordFieldNameSZHX(ExportFieldTypeSZHX.Test_ID),
                            GetRecordFieldNameSZHX(ExportFieldTypeSZHX.RecordID), GetRecordFieldNameSZHX(ExportFieldTypeSZHX.Chl),
                            chl.devUnitChl_ID_ToString(), GetRecordFieldNameSZHX(ExportFieldTypeSZHX.PC_Name), _strHostName);
                        // The last stored record sequence number is pulled back by 20, so the
                        // newest 20 records already in the table are read and sent again on every
                        // export. Example: if the table's highest stored record is 150, records
                        // from 130 onward are re-sent. When the stored value is 20 or less, it is
                        // left as it is and the record loop starts from that value.
                        if (recordID > 20)//自动保留20个数据
                        {
                            recordID -= 20;
                        }
                        //判断设置的数据数据库中的存储单位
                        Dictionary<ExportFieldTypeSZHX, string> dic_Sqldata = GetStepParam(
                            _exportSpecialFieldSZHX.ToList(),
                            chl.SvrIP, (byte)chl.DevType, chl.DevID, chl.UnitID, chl.ChlID, testID);
                        // Barcode and Test_ID overwrite whatever GetStepParam returned for those
                        // keys. The same dictionary is shared by all rows built below.
                        dic_Sqldata[ExportFieldTypeSZHX.Barcode] = barcode;
                        dic_Sqldata[ExportFieldTypeSZHX.Test_ID] = testID.ToString();
                        List<string> listCycleStr = new List<string>();
                        List<string> listStepStr = new List<string>();
                        List<string> listRecordStr = new List<string>();
                        List<string> listLogStr = new List<string>();
                        List<string> listSetStr = new List<string>();
                        //获取Cycle数据
                        foreach (Nda.Curve.CycleParam cycle in listCp)
                        {
                            uint currCycle = cycle.CycleID;
                            // Cycle, step and record filters compare against different last-stored
                            // IDs, so the step loop below still runs for cycles that are already
                            // stored. Its own stepID and recordID checks decide what is new within
                            // an old cycle.
                            if (currCycle > cycleID)
                            {
                                Dictionary<ExportFieldTypeSZHX, string> dicRead = GetDicValueCycleData(chl, cycle, step, dic_Sqldata);
                                string temp = GetSqlData(ExportLayerTypeSZHX.CycleLayer, dicRead);
                                // Rows for which GetSqlData returns empty or whitespace are
                                // dropped without any report.
                                if (!string.IsNullOrWhiteSpace(temp))
                                {
                                    listCycleStr.Add(temp);
                                }

                            }
                            foreach (Nda.Curve.StepParam stepparam in cycle.ListStep)
                            {
                                //解析Step数据
                                uint currStep = (uint)stepparam.StepIndex;
                                if (currStep > stepID)
                                {
                                    Dictionary<ExportFieldTypeSZHX, string> dicRead = GetDicValueStepData(chl, stepparam, step, dic_Sqldata);
                                    string temp = GetSqlData(ExportLayerTypeSZHX.StepLayer, dicRead);
                                    if (!string.IsNullOrWhiteSpace(temp))
                                    {
                                        listStepStr.Add(temp);
                                    }

                                }
                                // StartSeqID..EndSeqID is inclusive. If EndSeqID were
                                // uint.MaxValue, the loop counter would wrap around and the loop
                                // would never end.
                                for (uint localInxex = stepparam.StartSeqID; localInxex <= stepparam.EndSeqID; localInxex++)
                                {
                                    //解析Record数据
                                    if (localInxex >= recordID)
                                    {
                                        // The NDC cursor is moved to each record before it is
                                        // read. GetDicValueRecordData is expected to read from the
                                        // current position of ndc.
                                        ndc.Seek(0, localInxex);
                                        // currCycle and currStep are taken from the enclosing
                                        // loops, so each record is labelled with the cycle and
                                        // step whose range holds it.
                                        Dictionary<ExportFieldTypeSZHX, string> dicRead = GetDicValueRecordData(chl, ndc, step, (int)currStep, (int)currCycle, dic_Sqldata);
                                        string temp = GetSqlData(ExportLayerTypeSZHX.RecordLayer, dicRead);
                                        if (!string.IsNullOrWhiteSpace(temp))
                                        {
                                            listRecordStr.Add(temp);
                                        }
                                    }

                                }
                            }
                        }
                        //获取Log数据
                        List<Ndc.LogData> listLogData = Ndc.NdcFile.GetLogData(ndc);
                        foreach (var log in listLogData)
                        {
                            // This uses >=, so the log entry whose index equals the last stored
                            // log ID is read and sent again on each run.
                            if (log.LogIndex >= logID)
                            {
                                Dictionary<ExportFieldTypeSZHX, string> dicRead = GetDicValueLogData(chl, log, ndc, dic_Sqldata);
                                string temp = GetSqlData(ExportLayerTypeSZHX.Log, dicRead);
                                if (!string.IsNullOrWhiteSpace(temp))
                                {
                                    listLogStr.Add(temp);
                                }

                            }
                        }
                        //获取工步设置
                        uint index = 0;
                        foreach (Common.StepItem setItem in step.ListStep)
                        {
                            index++;
                            // Once the channel has an end time, every step-setting row is sent
                            // again, whatever setID says, so the final run rewrites all settings
                            // along with the end time. Before that, only the settings whose
                            // 1-based position in step.ListStep is greater than setID are sent.
                            // Example: with setID = 3 and five steps, steps 4 and 5 are sent.
                            if (index > setID || !string.IsNullOrWhiteSpace(chlEndTime))
                            {
                                Dictionary<ExportFieldTypeSZHX, string> dicRead = GetDicValueStepSetData(chl, setItem, step, startTime, chlEndTime, dic_Sqldata);
                                string temp = GetSqlData(ExportLayerTypeSZHX.StepSet, dicRead);
                                if (!string.IsNullOrWhiteSpace(temp))
                                {
                                    listSetStr.Add(temp);
                                }
                            }
                        }


                        //上传数据
                        string headCycleStr = GetSqlHead(_exportCycleFieldSZHX.ToList(), _cycleTableNameSZHX, ExportLayerTypeSZHX.CycleLayer);
                        string headStepStr = GetSqlHead(_exportStepFieldSZHX.ToList(), _stepTableNameSZHX, ExportLayerTypeSZHX.StepLayer);
                        string headRecordStr = GetSqlHead(_exportRecordFieldSZHX.ToList(), _recordTableNameSZHX, ExportLayerTypeSZHX.RecordLayer);
                        string headLogStr = GetSqlHead(_exportLogFieldSZHX.ToList(), _logTableNameSZHX, ExportLayerTypeSZHX.Log);
                        string headSetStr = GetSqlHead(_exportStepSetFieldSZHX.ToList(), _stepsetTableNameSZHX, ExportLayerTypeSZHX.StepSet);
                        // The layers are uploaded in a fixed order: cycle, step, record, log, step
                        // set. A failure in one layer returns false for the whole fixture. Layers
                        // already uploaded for this channel stay stored, and the channels after it
                        // are not exported.
                        if (listCycleStr.Count > 0)
                        {
                            if (!UploadDataToSqlSZHX(headCycleStr, listCycleStr))
                            {
                                SendTip(fix.FixtureID, Common.Log.Leaver.X, string.Format("{0} {1} {2} {3}",
                                    Common.Resource.Resource.chl,
                                    chl.devUnitChl_ID_ToString(),
                                    GetExportLayerTypeText(ExportLayerTypeSZHX.CycleLayer),
                                    Common.Resource.Resource.upDatabaseFailed));
                                return false;
                            }
                            listCycleStr.Clear();
                        }
                        if (listStepStr.Count > 0)
                        {
                            if (!UploadDataToSqlSZHX(headStepStr, listStepStr))
                            {
                                SendTip(fix.FixtureID, Common.Log.Leaver.X, string.Format("{0} {1} {2} {3}",
                                    Common.Resource.Resource.chl,
                                    chl.devUnitChl_ID_ToString(),
                                    GetExportLayerTypeText(ExportLayerTypeSZHX.StepLayer),
                                    Common.Resource.Resource.upDatabaseFailed));
                                return false;
                            }
                            listStepStr.Clear();
                        }
                        if (listRecordStr.Count > 0)
                        {
                            if (!UploadDataToSqlSZHX(headRecordStr, listRecordStr))
                            {
                                SendTip(fix.FixtureID, Common.Log.Leaver.X, string.Format("{0} {1} {2} {3}",
                                    Common.Resource.Resource.chl,
                                    chl.devUnitChl_ID_ToString(),
                                    GetExportLayerTypeText(ExportLayerTypeSZHX.RecordLayer),
                                    Common.Resource.Resource.upDatabaseFailed));
                                return false;
                            }
                            listRecordStr.Clear();
                        }
                        if (listLogStr.Count > 0)
                        {
                            if (!UploadDataToSqlSZHX(headLogStr, listLogStr))
                            {
                                SendTip(fix.FixtureID, Common.Log.Leaver.X, string.Format("{0} {1} {2} {3}",
                                    Common.Resource.Resource.chl,
                                    chl.devUnitChl_ID_ToString(),
                                    GetExportLayerTypeText(ExportLayerTypeSZHX.Log),
                                    Common.Resource.Resource.upDatabaseFailed));
                                return false;
                            }
                            listLogStr.Clear();
                        }
                        if (listSetStr.Count > 0)
                        {
                            if (!UploadDataToSqlSZHX(headSetStr, listSetStr))
                            {
                                SendTip(fix.FixtureID, Common.Log.Leaver.X, string.Format("{0} {1} {2} {3}",
                                    Common.Resource.Resource.chl,
                                    chl.devUnitChl_ID_ToString(),
                                    GetExportLayerTypeText(ExportLayerTypeSZHX.StepSet),
                                    Common.Resource.Resource.upDatabaseFailed));
                                return false;
                            }
                            listSetStr.Clear();
                        }
                    }
                }
                // True also covers channels skipped for NDC path or open errors, and the case
                // where no channel was started.
                return true;
            }
            catch (Exception ex)
            {
                // Any exception is only written to the log file, and no tip is sent to the
                // operator for it.
                LogFile.LogErr(ex.ToString());
                return false;
            }
        }

        #region 属性字段
        /// <summary>
        /// Maps an export field to its column name in the channel-status table. Fields not listed
        /// here return an empty string.
        /// </summary>
        private string GetChlStatusFieldNameSZHX(ExportFieldTypeSZHX t)
        {
            string type = string.Empty;
            switch (t)
            {
                case ExportFieldTypeSZHX.DevId:
                    type = "equiptCode";
                    break;
                case ExportFieldTypeSZHX.UnitId:
                    type = "channelNo";
                    break;
                case ExportFieldTypeSZHX.ChlId:
                    type = "channelCode";
                    break;
                case ExportFieldTypeSZHX.PC_Name:
                    type = "pcName";
                    break;
                case ExportFieldTypeSZHX.LocalIP:
                    type = "localIP";
                    break;
                case ExportFieldTypeSZHX.Barcode:
                    type = "packBarCode";
                    break;
                case ExportFieldTypeSZHX.SystemStatus:
                    type = "systemStatus";
                    break;
                case ExportFieldTypeSZHX.SolutionName:
                    type = "solutionName";
                    break;
                case ExportFieldTypeSZHX.ProjectName:
                    type = "projectName";
                    break;
                case ExportFieldTypeSZHX.ProjectNO:
                    type = "projectNO";
                    break;
                case ExportFieldTypeSZHX.StepID://工步ID
                    type = "stepNO";
                    break;
                case ExportFieldTypeSZHX.CycleGroupNo:
                    type = "cycleGroupNO";
                    break;
                case ExportFieldTypeSZHX.CycleCount:
                    type = "cycleCount";
                    break;
                case ExportFieldTypeSZHX.StepTime://工步时间
                    type = "stepTime";
                    break;
                case ExportFieldTypeSZHX.TotalTime:
                    type = "totalTime";
                    break;
                case ExportFieldTypeSZHX.BtsSysState:
                    type = "btsSysState";
                    break;
                case ExportFieldTypeSZHX.BtsRunMode:
                    type = "btsRunMode";
                    break;
                case ExportFieldTypeSZHX.BtsControlMode:
                    type = "btsControlMode";
                    break;
                case ExportFieldTypeSZHX.volt:
                    type = "voltage";
                    break;
                case ExportFieldTypeSZHX.curr:
                    type = "current";
                    break;
                case ExportFieldTypeSZHX.pow:
                    type = "power";
                    break;
                case ExportFieldTypeSZHX.cap:
                    type = "stepAH";
                    break;
                case ExportFieldTypeSZHX.TotalCap://总容量
                    type = "totalAH";
                    break;
                case ExportFieldTypeSZHX.eng:
                    type = "stepWH";
                    break;
                case ExportFieldTypeSZHX.TotalEng://总能量
                    type = "totalKWH";
                    break;
                case ExportFieldTypeSZHX.TotalChgCap://充电容量
                    type = "totalChargeAH";
                    break;
                case ExportFieldTypeSZHX.TotalDChgCap://放电容量
                    type = "totalDisChargeAH";
                    break;
                case ExportFieldTypeSZHX.TotalChgEng://充电能量
                    type = "totalChargeKWH";
                    break;
                case ExportFieldTypeSZHX.TotalDChgEng://放电能量
                    type = "totalDisChargeKWH";
                    break;
                case ExportFieldTypeSZHX.VolSet://电压设置
                    type = "voltageSetting";
                    break;
                case ExportFieldTypeSZHX.CurSet://电流设置
                    type = "currentSetting";
                    break;
                case ExportFieldTypeSZHX.MaxAuxVol://最大辅助电压
                    type = "maxSingleVoltage";
                    break;
                case ExportFieldTypeSZHX.MinAuxVol://最小辅助电压
                    type = "minSingleVoltage";
                    break;
                case ExportFieldTypeSZHX.MaxAuxTemp://最大辅助温度
                    type = "maxSingleTemperature";
                    break;
                case ExportFieldTypeSZHX.MinAuxTemp://最小辅助温度
                    type = "minSingleTemperature";
                    break;
                case ExportFieldTypeSZHX.absTime:
                    type = "transmitTime";
                    break;
                case ExportFieldTypeSZHX.AuxVolt:
                    type = "singleVoltage";
                    break;
                case ExportFieldTypeSZHX.AuxTemp:
                    type = "singleTemperature";
                    break;
                case ExportFieldTypeSZHX.StepType:
                    type = "step_name";
                    break;
            }
            return (string)type;
        }

        /// <summary>
        /// Maps an export field to its column name in the cycle table. Unlisted fields return an
        /// empty string. The last-ID lookup needs the Test_ID, seqID, Chl and PC_Name entries.
        /// </summary>
        private string GetCycleFieldNameSZHX(ExportFieldTypeSZHX t)
        {
            string type = string.Empty;
            switch (t)
            {
                case ExportFieldTypeSZHX.Chl:
                    type = "chl_id";
                    break;
                case ExportFieldTypeSZHX.PC_Name:
                    type = "computer_name";//计算机名称
                    break;
                case ExportFieldTypeSZHX.Test_ID:
                    type = "test_id";
                    break;
                case ExportFieldTypeSZHX.seqID:
                    type = "seq_id";
                    break;
                case ExportFieldTypeSZHX.Barcode:
                    type = "barcode";
                    break;
                case ExportFieldTypeSZHX.CycleID://循环号
                    type = "cycle_id";
                    break;
                case ExportFieldTypeSZHX.ccap://当前充电容量
                    type = "charge_capacity";
                    break;
                case ExportFieldTypeSZHX.dcap://放电容量
                    type = "discharge_capacity";
                    break;
                case ExportFieldTypeSZHX.ceng://充电能量
                    type = "charge_energy";
                    break;
                case ExportFieldTypeSZHX.deng://放电能量
                    type = "discharge_energy";
                    break;
                case ExportFieldTypeSZHX.StartTime://工步开始时间
                    type = "start_time";
                    break;
                case ExportFieldTypeSZHX.ProcessName://循环工序号
                    type = "pn_code";
                    break;
                case ExportFieldTypeSZHX.EndTime://工步结束时间
                    type = "end_time";
                    break;
            }
            return (string)type;
        }

        /// <summary>
        /// Maps an export field to its column name in the step table. cap and ccap are different
        /// columns here: capacity and charge_capacity.
        /// </summary>
        private string GetStepFieldNameSZHX(ExportFieldTypeSZHX t)
        {
            string type = string.Empty;
            switch (t)
            {
                case ExportFieldTypeSZHX.Chl:
                    type = "chl_id";
                    break;
                case ExportFieldTypeSZHX.PC_Name:
                    type = "computer_name";//计算机名称
                    break;
                case ExportFieldTypeSZHX.Test_ID:
                    type = "test_id";
                    break;
                case ExportFieldTypeSZHX.seqID:
                    type = "seq_id";
                    break;
                case ExportFieldTypeSZHX.Barcode:
                    type = "barcode";
                    break;
                case ExportFieldTypeSZHX.StepIndex://工步号
                    type = "step_num";
                    break;
                case ExportFieldTypeSZHX.RealStepNo://实际的工步号
                    type = "step_id";
                    break;
                case ExportFieldTypeSZHX.StepType://工步类型
                    type = "step_type";
                    break;
                case ExportFieldTypeSZHX.dcap://放电容量
                    type = "discharge_capacity";
                    break;
                case ExportFieldTypeSZHX.ceng://充电能量
                    type = "charge_energy";
                    break;
                case ExportFieldTypeSZHX.StepTime://工步时间 ms
                    type = "step_time";
                    break;
                case ExportFieldTypeSZHX.CycleID://循环号
                    type = "cycle_id";
                    break;
                case ExportFieldTypeSZHX.ccap://充电容量
                    type = "charge_capacity";
                    break;
                case ExportFieldTypeSZHX.deng://放电能量
                    type = "discharge_energy";
                    break;
                case ExportFieldTypeSZHX.startVolt:
                    type = "start_voltage";
                    break;
                case ExportFieldTypeSZHX.endVolt:
                    type = "end_voltage";
                    break;
                case ExportFieldTypeSZHX.StartTime:
                    type = "start_time";
                    break;
                case ExportFieldTypeSZHX.EndTime:
                    type = "end_time";
                    break;
                case ExportFieldTypeSZHX.Remark:
                    type = "remark";
                    break;
                case ExportFieldTypeSZHX.start_current:
                    type = "start_current";
                    break;
                case ExportFieldTypeSZHX.cap:
                    type = "capacity";
                    break;
                case ExportFieldTypeSZHX.StepFileName://步骤文件名
                    type = "step_file";
                    break;
                case ExportFieldTypeSZHX.end_current:
                    type = "end_current";
                    break;
            }
            return (string)type;
        }

        /// <summary>
        /// Maps an export field to its column name in the record table. RecordID maps to seq_id,
        /// which the last-ID lookup uses. The test-total fields share the names charge_capacity and
        /// similar used by the cycle and step tables.
        /// </summary>
        private string GetRecordFieldNameSZHX(ExportFieldTypeSZHX t)
        {
            string type = string.Empty;
            switch (t)
            {
                case ExportFieldTypeSZHX.Chl:
                    type = "chl_id";
                    break;
                case ExportFieldTypeSZHX.PC_Name:
                    type = "computer_name";//计算机名称
                    break;
                case ExportFieldTypeSZHX.Test_ID:
                    type = "test_id";
                    break;
                case ExportFieldTypeSZHX.RecordID:
                    type = "seq_id";
                    break;
                case ExportFieldTypeSZHX.Barcode:
                    type = "barcode";
                    break;
                case ExportFieldTypeSZHX.StepIndex://工步号
                    type = "step_num";
                    break;
                case ExportFieldTypeSZHX.RealStepNo://实际的工步号
                    type = "step_id";
                    break;
                case ExportFieldTypeSZHX.recordTime:
                    type = "record_time";
                    break;
                case ExportFieldTypeSZHX.volt:
                    type = "voltage";
                    break;
                case ExportFieldTypeSZHX.curr:
                    type = "current";
                    break;
                case ExportFieldTypeSZHX.cap:
                    type = "capacity";
                    break;
                case ExportFieldTypeSZHX.eng:
                    type = "energy";
                    break;
                case ExportFieldTypeSZHX.pow:
                    type = "power";
                    break;
                case ExportFieldTypeSZHX.absTime:
                    type = "abs_time";
                    break;
                case ExportFieldTypeSZHX.Remark:
                    type = "remark";
                    break;
                case ExportFieldTypeSZHX.CycleID://循环号
                    type = "cycle_id";
                    break;
                case ExportFieldTypeSZHX.StepType://工步类型
                    type = "step_type";
                    break;
                case ExportFieldTypeSZHX.AuxTemp://辅助温度
                    type = "aux_temperature";
                    break;
                case ExportFieldTypeSZHX.UploadTime://上传时间
                    type = "upload_time";
                    break;
                case ExportFieldTypeSZHX.TotalTime://总时间 ms
                    type = "total_time_ms";
                    break;
                case ExportFieldTypeSZHX.batterySn://电池编码
                    type = "pn_code";
                    break;
                case ExportFieldTypeSZHX.Total_chg_capacity_of_test://总充电容量
                    type = "charge_capacity";
                    break;
                case ExportFieldTypeSZHX.Total_Dchg_capacity_of_test://总放电容量
                    type = "discharge_capacity";
                    break;
                case ExportFieldTypeSZHX.Total_chg_energy_of_test://总充电能量
                    type = "charge_energy";
                    break;
                case ExportFieldTypeSZHX.Total_Dchg_energy_of_test://总放电能量
                    type = "discharge_energy";
                    break;
                case ExportFieldTypeSZHX.AuxVolt://辅助电压
                    type = "aux_voltage";
                    break;
                case ExportFieldTypeSZHX.BedPress://压床压力
                    type = "plc_pressure";
                    break;
                case ExportFieldTypeSZHX.BedTemp://压床温度
                    type = "plc_temperature";
                    break;
                case ExportFieldTypeSZHX.CurrentLocation://压床位置
                    type = "plc_electric_machinery_position";
                    break;
                case ExportFieldTypeSZHX.MoveSpeed://压床移动速度
                    type = "plc_Electric_machinery_speed";
                    break;
            }
            return (string)type;
        }

        /// <summary>
        /// Maps an export field to its column name in the log table. Data_No maps to seq_id, which
        /// both the log and step-set last-ID lookups pass in.
        /// </summary>
        private string GetLogFieldNameSZHX(ExportFieldTypeSZHX t)
        {
            string type = string.Empty;
            switch (t)
            {
                case ExportFieldTypeSZHX.Chl:
                    type = "chl_id";
                    break;
                case ExportFieldTypeSZHX.PC_Name:
                    type = "computer_name";//计算机名称
                    break;
                case ExportFieldTypeSZHX.Test_ID:
                    type = "test_id";
                    break;
                case ExportFieldTypeSZHX.Data_No:
                    type = "seq_id";
                    break;
                case ExportFieldTypeSZHX.DateTime:
                    type = "timestamp";
                    break;
                case ExportFieldTypeSZHX.Barcode:
                    type = "barcode";
                    break;
                case ExportFieldTypeSZHX.LogCode:
                    type = "code";
                    break;
                case ExportFieldTypeSZHX.Level:
                    type = "class";
                    break;
                case ExportFieldTypeSZHX.Event:
                    type = "event";
                    break;
                case ExportFieldTypeSZHX.UploadTime://上传时间
                    type = "upload_time";
                    break;
            }
            return (string)type;
        }
        #endregion
        #endregion
        #endregion
    }
}
