/*
 * Exports the test data of each started channel of a fixture into five MySQL tables: cycle, step,
 * record, log and step set. It also maps each export field kind to that table's column name. The
 * export first checks that the database and all five tables exist. Then, for each channel, it
 * locates and opens the channel's data file, computes cycle statistics, reads the last exported ID
 * of each table, and builds row strings only for newer data. Rows are uploaded one table at a
 * time. The column-name mappers supply the key and sequence columns used for the last-ID queries,
 * and the export assigns the shared listStep field on every channel.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics;
using System.ServiceModel;
using BatMes.Service;
using BatMes.Service.SDK;
using BatMes.Service.Model;
using Common;
using Newtonsoft.Json;
using Nda = Common.Nda;
using Ndc = Common.Ndc;
using UnitIndex = Common.Unit.UnitIndex;
using Dbc = GARRAVEX.Net;
using NPOI.SS.Formula.Functions;
using Com.ATL.PIEF;
using NPOI.Util;

namespace AutoLine
{
    public partial class AutoLine
    {
        #region 变量、方法

        #region 数据库数据导出

        /// <summary>
        /// Returns false when the config list is null, the database or a table is missing, a
        /// started channel cannot be found, an upload fails or any exception is thrown. A channel
        /// whose data file path cannot be resolved, or whose file will not open, is only skipped
        /// with continue, so the method can still return true. An upload failure returns at once,
        /// so later channels of the fixture are not exported in that call.
        /// </summary>
        private bool SZHXExportSqlData(FixtureStatus fix)
        {
            try
            {
                // FixtureID is one-based here and the config lookup takes a zero-based index, so
                // fixture 1 reads config list 0.
                List<FixtureConfig> fixChlConfigList = GetlistFixtureConfig(fix.FixtureID - 1);
                if (fixChlConfigList == null)
                {
                    return false;
                }
                // The existence check uses the configured export host, credentials, port and
                // database name with the utf8 charset. A missing database raises a level X tip
                // before returning false.
                if (!MySqlHelper.DataBaseExists(_config.ExportSqlIP, _config.ExportSqlUserName, _config.ExportSqlPwd, _config.ExportSqlPort, _config.ExportSqlDbName, "utf8"))
                {
                    SendTip(fix.FixtureID, Common.Log.Leaver.X, _config.ExportSqlDbName + " " + Common.Resource.Resource.Databasenotexist);
                    return false;
                }
                // The tables are checked in the fixed order cycle, step, record, log, step set,
                // and the first failing check stops the export without a tip from this method.
                if (!CheckSqlTableGALDADOR(ExportLayerTypeGALDADOR.CycleLayer))
                {
                    return false;
                }
                if (!CheckSqlTableGALDADOR(ExportLayerTypeGALDADOR.StepLayer))
                {
                    return false;
                }
                if (!CheckSqlTableGALDADOR(ExportLayerTypeGALDADOR.RecordLayer))
                {
                    return false;
                }
                if (!CheckSqlTableGALDADOR(ExportLayerTypeGALDADOR.Log))
                {
                    return false;
                }
                if (!CheckSqlTableGALDADOR(ExportLayerTypeGALDADOR.StepSet))
                {
                    return false;
                }

                // Channels are processed in config-list order, and each is exported and uploaded
                // completely before the next one starts.
                for (int chlIndex = 0; chlIndex < fixChlConfigList.Count; chlIndex++)
                {
                    //判断当前通道是否有启动
                    FixtureConfig fixChlConfig = fixChlConfigList[chlIndex];
                    // Channels for which EliminationNoStartChl returns false are passed over
                    // without any tip or error.
                    if (EliminationNoStartChl(fix, fixChlConfig))
                    {
                        //寻找通道
                        Common.Channel chl = LookForChl(fix.FixtureID, fixChlConfig, false);
                        // Unlike a missing data file, a channel that cannot be located aborts the
                        // whole fixture export.
                        if (chl == null)
                        {
                            return false;
                        }
                        
                        // An information-level tip names the channel before its data is read.
                        SendTip(fix.FixtureID, Common.Log.Leaver.I, string.Format(Common.Resource.Resource1.chlExportToDataBase, chl.ToString()));
                        //生成Ndc文件对象
                        Ndc.NdcFile ndc = new Ndc.NdcFile();
                        //获取测试ID
                        uint testID = GetTestID(fix, fixChlConfig);
                        //获取NDC路径
                        if (fix.DicMainNdcPath.ContainsKey(fixChlConfig.Index))
                        {
                            // A main data file path cached in DicMainNdcPath under the config
                            // index takes precedence over looking the path up by test ID.
                            ndc.FilePathMain = fix.DicMainNdcPath[fixChlConfig.Index];
                        }
                        else
                        {
                            string ndcPath = "";
                            string localTempPath = "";
                            //根据testID获取NDC路径
                            if (!GetNDCFilePath(chl, testID, ref ndcPath, ref localTempPath))
                            {
                                // The error text is stored on fix.Errorr and shown as a tip, then
                                // the loop moves on to the next channel.
                                fix.Errorr = string.Format(Common.Resource.Resource1.getNdcPathErr, chl.ToString());
                                SendTip(fix.FixtureID, Common.Log.Leaver.X, fix.Errorr);
                                continue;
                            }
                            ndc.FilePathMain = ndcPath;
                        }
                        // The channel and data file object are passed to AddMoveNdcFile before the
                        // file is opened below.
                        BTSDALib.BTSData.AddMoveNdcFile(chl, ndc, null, true);
                        if (!ndc.OpenFile(true))
                        {
                            // This message is built from the config's Remark rather than the
                            // channel text, and it is written to the log file as well as shown as
                            // a tip.
                            fix.Errorr = string.Format(Common.Resource.Resource1.chlOpenNdcFailed, fixChlConfig.Remark);
                            SendTip(fix.FixtureID, Common.Log.Leaver.X, fix.Errorr);
                            LogFile.LogErr(fix.Errorr);
                            continue;
                        }

                        // The barcode read here overwrites the Barcode entry of the shared field
                        // dictionary further down.
                        string barcode = Common.MySql.GetBarcode(chl);

                        // The last argument is true only when the unit configured for the step-set
                        // StartTime column is mtimestamp. That asks GetStartTime for a millisecond
                        // timestamp form; any other unit gives false.
                        string startTime = Common.MySql.GetStartTime(chl.SvrIP, (byte)chl.DevType, chl.DevID, chl.UnitID, chl.ChlID, testID,
                            GetStepSetUnitGALDADOR(ExportFieldTypeGALDADOR.StartTime) == Common.Unit.UnitIndex.mtimestamp ? true : false);
                        // The end time is formatted with the unit configured for the step-set
                        // EndTime column. Whether it is blank later decides if every step-set row
                        // is sent again.
                        string chlEndTime = GetChlEndTime(GetStepSetUnitGALDADOR(ExportFieldTypeGALDADOR.EndTime), testID, ndc, chl);

                        // Step channel info is read with chl.RtTestID, while the step list on the
                        // next lines is read with the resolved testID.
                        Common.MySql.GetCurrTestID(((Network.OnLineEx)_client).SvrIP, (byte)chl.DevType, chl.DevID, chl.UnitID, chl.ChlID);
                        //获取工步信息
                        Common.Step step = Common.MySql.GetStepChlInfo(chl.SvrIP, (byte)chl.DevType, chl.DevID, chl.UnitID, chl.ChlID, chl.RtTestID);
                        // listStep is a class field, so it keeps this channel's step list after
                        // the method returns and is replaced by each started channel.
                        listStep = Common.MySql.GetStepInfo(chl.SvrIP, (byte)chl.DevType, chl.DevID, chl.UnitID, chl.ChlID, testID);
                        
                        //获取辅助通道
                        Dbc.DBCDecode.GetChlDBCdata(chl.SvrIP, (byte)chl.DevType, chl.DevID, chl.UnitID, chl.ChlID, step.ListDbc, step.Smbus, step.CusVarGroup, chl.RtTestID);
                        //解析工步值
                        Proto.ProtoStep.Decode(listStep, chl.ChgCurrRange, chl.DevType, step, false);
                        // The DBC list, SMBus data and custom variable group filled into step by
                        // the calls above are copied onto the data file object before statistics
                        // are computed from it.
                        ndc.ListDbc = step.ListDbc;
                        ndc.Smbus = step.Smbus;
                        ndc.CusVarGroup = step.CusVarGroup;
                        Ndc.NdcFile.CycleStatisticsCnd cycleStatisticsCnd = new Ndc.NdcFile.CycleStatisticsCnd();
                        // Standard cycle mode counts constant-current, discharge and rest steps.
                        // End temperature and total capacity and energy statistics are turned off
                        // along with aux.
                        cycleStatisticsCnd.CycleMode.CycleMode = Nda.Curve.CycleMode.Standard;
                        cycleStatisticsCnd.CCStep = true;
                        cycleStatisticsCnd.DCStep = true;
                        cycleStatisticsCnd.RestStep = true;
                        cycleStatisticsCnd.Aux = false;//导出数据到数据库不需要统计辅助电压温度
                        cycleStatisticsCnd.EndTemp = false;
                        cycleStatisticsCnd.StatisticsTotalCapAndEng = false;
                        // Each CycleParam in listCp carries a cycle ID and its step list, and each
                        // step carries a StartSeqID..EndSeqID range of record sequence numbers
                        // that the loops below walk.
                        List<Nda.Curve.CycleParam> listCp = ndc.CycleStatisticsEx(cycleStatisticsCnd);
                        //设置统计特有变量
                        uint setID = GetLastReqIDSZHX(_stepsetTableNameGALDADOR, testID, GetStepSetFieldNameGALDADOR(ExportFieldTypeGALDADOR.Test_ID),
                            GetStepSetFieldNameGALDADOR(ExportFieldTypeGALDADOR.Data_No), GetStepSetFieldNameGALDADOR(ExportFieldTypeGALDADOR.Chl),
                            chl.devUnitChl_ID_ToString(), GetStepSetFieldNameGALDADOR(ExportFieldTypeGALDADOR.PC_Name), _strHostName);
                        // Each GetLastReqIDSZHX call gets a table name and that table's own column
                        // names for test ID, sequence, channel and host, plus this channel's text
                        // and the host name. Step set and log use the Data_No column, cycle and
                        // step use seqID, and record uses RecordID. The results act as high-water
                        // marks, so only data past them is sent.
                        uint logID = GetLastReqIDSZHX(_logTableNameGALDADOR, testID, GetLogFieldNameGALDADOR(ExportFieldTypeGALDADOR.Test_ID),
                            GetLogFieldNameGALDADOR(ExportFieldTypeGALDADOR.Data_No), GetLogFieldNameGALDADOR(ExportFieldTypeGALDADOR.Chl),
                            chl.devUnitChl_ID_ToString(), GetLogFieldNameGALDADOR(ExportFieldTypeGALDADOR.PC_Name), _strHostName);
                        uint cycleID = GetLastReqIDSZHX(_cycleTableNameGALDADOR, testID, GetCycleFieldNameGALDADOR(ExportFieldTypeGALDADOR.Test_ID),
                            GetCycleFieldNameGALDADOR(ExportFieldTypeGALDADOR.seqID), GetCycleFieldNameGALDADOR(ExportFieldTypeGALDADOR.Chl),
                            chl.devUnitChl_ID_ToString(), GetCycleFieldNameGALDADOR(ExportFieldTypeGALDADOR.PC_Name), _strHostName);
                        uint stepID = GetLastReqIDSZHX(_stepTableNameGALDADOR, testID, GetStepFieldNameGALDADOR(ExportFieldTypeGALDADOR.Test_ID),
                            GetStepFieldNameGALDADOR(ExportFieldTypeGALDADOR.seqID), GetStepFieldNameGALDADOR(ExportFieldTypeGALDADOR.Chl),
                            chl.devUnitChl_ID_ToString(), GetStepFieldNameGALDADOR(ExportFieldTypeGALDADOR.PC_Name), _strHostName);
                        uint recordID = GetLastReqIDSZHX(_recordTableNameGALDADOR, testID, GetRecordFieldNameGALDADOR(ExportFieldTypeGALDADOR.Test_ID),
                            GetRecordFieldNameGALDADOR(ExportFieldTypeGALDADOR.RecordID), GetRecordFieldNameGALDADOR(ExportFieldTypeGALDADOR.Chl),
                            chl.devUnitChl_ID_ToString(), GetRecordFieldNameGALDADOR(ExportFieldTypeGALDADOR.PC_Name), _strHostName);
                        // A record mark above 20 is moved back by 20 so the last 20 records are
                        // sent again. For example, a mark of 150 becomes 130 and records from
                        // sequence 130 on are rebuilt. A mark of 20 or less is left as it is.
                        if (recordID > 20)//自动保留20个数据
                        {
                            recordID -= 20;
                        }
                        //判断设置的数据数据库中的存储单位
                        Dictionary<ExportFieldTypeGALDADOR, string> dic_Sqldata = GetStepParam(
                            _exportSpecialFieldGALDADOR.ToList(),
                            chl.SvrIP, (byte)chl.DevType, chl.DevID, chl.UnitID, chl.ChlID, testID);
                        // The special step parameters come back in the units set for the database.
                        // The barcode and test ID are added on top, and the dictionary is passed
                        // to every row builder below.
                        dic_Sqldata[ExportFieldTypeGALDADOR.Barcode] = barcode;
                        dic_Sqldata[ExportFieldTypeGALDADOR.Test_ID] = testID.ToString();
                        // Each list collects the finished row strings of one table for this
                        // channel.
                        List<string> listCycleStr = new List<string>();
                        List<string> listStepStr = new List<string>();
                        List<string> listRecordStr = new List<string>();
                        List<string> listLogStr = new List<string>();
                        List<string> listSetStr = new List<string>();
                        //获取Cycle数据
                        foreach (Nda.Curve.CycleParam cycle in listCp)
                        {
                            // The cycle number is kept because the record rows built inside this
                            // cycle take it as well.
                            uint currCycle = cycle.CycleID;
                            // Only cycles strictly past the stored mark are sent. With a stored
                            // cycleID of 3, cycles 4 and up become rows and cycle 3 is not
                            // repeated.
                            if (currCycle > cycleID)
                            {
                                Dictionary<ExportFieldTypeGALDADOR, string> dicRead = GetDicValueCycleData(chl, cycle, step, dic_Sqldata);
                                string temp = GetSqlData(ExportLayerTypeGALDADOR.CycleLayer, dicRead);
                                // A blank row string from GetSqlData is dropped, so a cycle or
                                // step can be passed over without any error.
                                if (!string.IsNullOrWhiteSpace(temp))
                                {
                                    listCycleStr.Add(temp);
                                }

                            }
                            // The steps are walked even when their cycle row was skipped, because
                            // steps and records are filtered by their own marks.
                            foreach (Nda.Curve.StepParam stepparam in cycle.ListStep)
                            {
                                //解析Step数据
                                uint currStep = (uint)stepparam.StepIndex;
                                // Step rows use the same strictly-greater rule, with StepIndex
                                // compared against the stored step mark.
                                if (currStep > stepID)
                                {
                                    Dictionary<ExportFieldTypeGALDADOR, string> dicRead = GetDicValueStepData(chl, stepparam, step, dic_Sqldata);
                                    string temp = GetSqlData(ExportLayerTypeGALDADOR.StepLayer, dicRead);
                                    if (!string.IsNullOrWhiteSpace(temp))
                                    {
                                        listStepStr.Add(temp);
                                    }

                                }
                                // The record range of a step is inclusive at both ends. Records
                                // from the adjusted recordID on (>=) are rebuilt, so the record at
                                // the mark itself is sent again.
                                for (uint localInxex = stepparam.StartSeqID; localInxex <= stepparam.EndSeqID; localInxex++)
                                {
                                    //解析Record数据
                                    if (localInxex >= recordID)
                                    {
                                        // The data file is positioned at the record's sequence
                                        // number before GetDicValueRecordData is given ndc,
                                        // together with the current step and cycle numbers.
                                        ndc.Seek(0, localInxex);
                                        Dictionary<ExportFieldTypeGALDADOR, string> dicRead = GetDicValueRecordData(chl, ndc, step, (int)currStep, (int)currCycle, dic_Sqldata);
                                        string temp = GetSqlData(ExportLayerTypeGALDADOR.RecordLayer, dicRead);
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
                        // The log entries come from the opened data file object, not from the
                        // database.
                        foreach (var log in listLogData)
                        {
                            // Logs use >= against the stored mark, so the log entry at logID is
                            // built again on every export.
                            if (log.LogIndex >= logID)
                            {
                                Dictionary<ExportFieldTypeGALDADOR, string> dicRead = GetDicValueLogData(chl, log, ndc, dic_Sqldata);
                                string temp = GetSqlData(ExportLayerTypeGALDADOR.Log, dicRead);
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
                            // The index is one-based, so step setting n is compared against a
                            // stored count such as setID 5.
                            index++;
                            // With setID 5 and eight step settings, only settings 6 to 8 are sent
                            // while the end time is blank. Once the channel has an end time, all
                            // eight are sent again together with the start and end times.
                            if (index > setID || !string.IsNullOrWhiteSpace(chlEndTime))
                            {
                                Dictionary<ExportFieldTypeGALDADOR, string> dicRead = GetDicValueStepSetData(chl, setItem, step, startTime, chlEndTime, dic_Sqldata);
                                string temp = GetSqlData(ExportLayerTypeGALDADOR.StepSet, dicRead);
                                if (!string.IsNullOrWhiteSpace(temp))
                                {
                                    listSetStr.Add(temp);
                                }
                            }
                        }


                        //上传数据
                        string headCycleStr = GetSqlHead(_exportCycleFieldGALDADOR.ToList(), _cycleTableNameGALDADOR, ExportLayerTypeGALDADOR.CycleLayer);
                        // The headers for all five tables are built from the configured field
                        // lists and table names even when a table has no rows, and each header is
                        // paired with its row list for upload.
                        string headStepStr = GetSqlHead(_exportStepFieldGALDADOR.ToList(), _stepTableNameGALDADOR, ExportLayerTypeGALDADOR.StepLayer);
                        string headRecordStr = GetSqlHead(_exportRecordFieldGALDADOR.ToList(), _recordTableNameGALDADOR, ExportLayerTypeGALDADOR.RecordLayer);
                        string headLogStr = GetSqlHead(_exportLogFieldGALDADOR.ToList(), _logTableNameGALDADOR, ExportLayerTypeGALDADOR.Log);
                        string headSetStr = GetSqlHead(_exportStepSetFieldGALDADOR.ToList(), _stepsetTableNameGALDADOR, ExportLayerTypeGALDADOR.StepSet);
                        // Uploads run in the order cycle, step, record, log, step set, and only
                        // for non-empty lists. A failure shows a tip naming the channel and table
                        // and returns false, after any earlier tables of this channel were already
                        // sent.
                        if (listCycleStr.Count > 0)
                        {
                            if (!UploadDataToSqlGALDADOR(headCycleStr, listCycleStr))
                            {
                                SendTip(fix.FixtureID, Common.Log.Leaver.X, string.Format("{0} {1} {2} {3}",
                                    Common.Resource.Resource.chl,
                                    chl.devUnitChl_ID_ToString(),
                                    GetExportLayerTypeText(ExportLayerTypeGALDADOR.CycleLayer),
                                    Common.Resource.Resource.upDatabaseFailed));
                                return false;
                            }
                            // Each row list is emptied after a successful upload.
                            listCycleStr.Clear();
                        }
                        if (listStepStr.Count > 0)
                        {
                            // A step upload failure stops here, so the record, log and step-set
                            // rows of this channel are not sent.
                            if (!UploadDataToSqlGALDADOR(headStepStr, listStepStr))
                            {
                                SendTip(fix.FixtureID, Common.Log.Leaver.X, string.Format("{0} {1} {2} {3}",
                                    Common.Resource.Resource.chl,
                                    chl.devUnitChl_ID_ToString(),
                                    GetExportLayerTypeText(ExportLayerTypeGALDADOR.StepLayer),
                                    Common.Resource.Resource.upDatabaseFailed));
                                return false;
                            }
                            listStepStr.Clear();
                        }
                        if (listRecordStr.Count > 0)
                        {
                            // The record rows include the re-sent last 20 records and the record
                            // at the mark, because of the earlier back-off and the >= comparison.
                            if (!UploadDataToSqlGALDADOR(headRecordStr, listRecordStr))
                            {
                                SendTip(fix.FixtureID, Common.Log.Leaver.X, string.Format("{0} {1} {2} {3}",
                                    Common.Resource.Resource.chl,
                                    chl.devUnitChl_ID_ToString(),
                                    GetExportLayerTypeText(ExportLayerTypeGALDADOR.RecordLayer),
                                    Common.Resource.Resource.upDatabaseFailed));
                                return false;
                            }
                            listRecordStr.Clear();
                        }
                        if (listLogStr.Count > 0)
                        {
                            // Log rows include the entry at the stored log mark, because the
                            // filter uses >=.
                            if (!UploadDataToSqlGALDADOR(headLogStr, listLogStr))
                            {
                                SendTip(fix.FixtureID, Common.Log.Leaver.X, string.Format("{0} {1} {2} {3}",
                                    Common.Resource.Resource.chl,
                                    chl.devUnitChl_ID_ToString(),
                                    GetExportLayerTypeText(ExportLayerTypeGALDADOR.Log),
                                    Common.Resource.Resource.upDatabaseFailed));
                                return false;
                            }
                            listLogStr.Clear();
                        }
                        if (listSetStr.Count > 0)
                        {
                            // When the channel has an end time, this upload carries every step
                            // setting of the channel, not only the new ones.
                            if (!UploadDataToSqlGALDADOR(headSetStr, listSetStr))
                            {
                                SendTip(fix.FixtureID, Common.Log.Leaver.X, string.Format("{0} {1} {2} {3}",
                                    Common.Resource.Resource.chl,
                                    chl.devUnitChl_ID_ToString(),
                                    GetExportLayerTypeText(ExportLayerTypeGALDADOR.StepSet),
                                    Common.Resource.Resource.upDatabaseFailed));
                                return false;
                            }
                            listSetStr.Clear();
                        }
                    }
                }
                // Reached after every config entry has been processed or skipped, including the
                // skipped channels with path or open errors.
                return true;
            }
            catch (Exception ex)
            {
                // Any exception in any channel is written to the error log in full and ends the
                // whole export with false.
                LogFile.LogErr(ex.ToString());
                return false;
            }
        }

        #region 属性字段
        /// <summary>
        /// Maps a field kind to its column name for channel status data. Kinds with no case return
        /// an empty string.
        /// </summary>
        private string GetChlStatusFieldNameGALDADOR(ExportFieldTypeGALDADOR t)
        {
            string type = string.Empty;
            switch (t)
            {
                case ExportFieldTypeGALDADOR.DevId:
                    // The device, unit and channel IDs go to equiptCode, channelNo and
                    // channelCode.
                    type = "equiptCode";
                    break;
                case ExportFieldTypeGALDADOR.UnitId:
                    type = "channelNo";
                    break;
                case ExportFieldTypeGALDADOR.ChlId:
                    type = "channelCode";
                    break;
                case ExportFieldTypeGALDADOR.PC_Name:
                    type = "pcName";
                    break;
                case ExportFieldTypeGALDADOR.LocalIP:
                    type = "localIP";
                    break;
                case ExportFieldTypeGALDADOR.Barcode:
                    type = "packBarCode";
                    break;
                case ExportFieldTypeGALDADOR.SystemStatus:
                    type = "systemStatus";
                    break;
                case ExportFieldTypeGALDADOR.SolutionName:
                    type = "solutionName";
                    break;
                case ExportFieldTypeGALDADOR.ProjectName:
                    type = "projectName";
                    break;
                case ExportFieldTypeGALDADOR.ProjectNO:
                    type = "projectNO";
                    break;
                case ExportFieldTypeGALDADOR.StepID://工步ID
                    type = "stepNO";
                    break;
                case ExportFieldTypeGALDADOR.CycleGroupNo:
                    type = "cycleGroupNO";
                    break;
                case ExportFieldTypeGALDADOR.CycleCount:
                    type = "cycleCount";
                    break;
                case ExportFieldTypeGALDADOR.StepTime://工步时间
                    type = "stepTime";
                    break;
                case ExportFieldTypeGALDADOR.TotalTime:
                    type = "totalTime";
                    break;
                case ExportFieldTypeGALDADOR.BtsSysState:
                    type = "btsSysState";
                    break;
                case ExportFieldTypeGALDADOR.BtsRunMode:
                    type = "btsRunMode";
                    break;
                case ExportFieldTypeGALDADOR.BtsControlMode:
                    type = "btsControlMode";
                    break;
                case ExportFieldTypeGALDADOR.volt:
                    type = "voltage";
                    break;
                case ExportFieldTypeGALDADOR.curr:
                    type = "current";
                    break;
                case ExportFieldTypeGALDADOR.pow:
                    type = "power";
                    break;
                case ExportFieldTypeGALDADOR.cap:
                    // Per-step capacity and energy map to stepAH and stepWH, while the totals map
                    // to totalAH and totalKWH.
                    type = "stepAH";
                    break;
                case ExportFieldTypeGALDADOR.TotalCap://总容量
                    type = "totalAH";
                    break;
                case ExportFieldTypeGALDADOR.eng:
                    type = "stepWH";
                    break;
                case ExportFieldTypeGALDADOR.TotalEng://总能量
                    type = "totalKWH";
                    break;
                case ExportFieldTypeGALDADOR.TotalChgCap://充电容量
                    type = "totalChargeAH";
                    break;
                case ExportFieldTypeGALDADOR.TotalDChgCap://放电容量
                    type = "totalDisChargeAH";
                    break;
                case ExportFieldTypeGALDADOR.TotalChgEng://充电能量
                    type = "totalChargeKWH";
                    break;
                case ExportFieldTypeGALDADOR.TotalDChgEng://放电能量
                    type = "totalDisChargeKWH";
                    break;
                case ExportFieldTypeGALDADOR.VolSet://电压设置
                    type = "voltageSetting";
                    break;
                case ExportFieldTypeGALDADOR.CurSet://电流设置
                    type = "currentSetting";
                    break;
                case ExportFieldTypeGALDADOR.MaxAuxVol://最大辅助电压
                    // The auxiliary minimum and maximum voltage and temperature are named as
                    // single voltage and temperature columns here.
                    type = "maxSingleVoltage";
                    break;
                case ExportFieldTypeGALDADOR.MinAuxVol://最小辅助电压
                    type = "minSingleVoltage";
                    break;
                case ExportFieldTypeGALDADOR.MaxAuxTemp://最大辅助温度
                    type = "maxSingleTemperature";
                    break;
                case ExportFieldTypeGALDADOR.MinAuxTemp://最小辅助温度
                    type = "minSingleTemperature";
                    break;
                case ExportFieldTypeGALDADOR.absTime:
                    // absTime maps to transmitTime in this table but to abs_time in the record
                    // table.
                    type = "transmitTime";
                    break;
                case ExportFieldTypeGALDADOR.AuxVolt:
                    type = "singleVoltage";
                    break;
                case ExportFieldTypeGALDADOR.AuxTemp:
                    type = "singleTemperature";
                    break;
                case ExportFieldTypeGALDADOR.StepType:
                    // StepType maps to step_name here and to step_type in the step and record
                    // tables.
                    type = "step_name";
                    break;
            }
            // The cast is on a value that is already a string. An unmapped kind yields
            // string.Empty.
            return (string)type;
        }

        /// <summary>
        /// Maps a field kind to its cycle-table column. Test_ID, seqID, Chl and PC_Name give the
        /// key columns that the export passes to GetLastReqIDSZHX for the cycle mark.
        /// </summary>
        private string GetCycleFieldNameGALDADOR(ExportFieldTypeGALDADOR t)
        {
            string type = string.Empty;
            switch (t)
            {
                case ExportFieldTypeGALDADOR.Chl:
                    type = "chl_id";
                    break;
                case ExportFieldTypeGALDADOR.PC_Name:
                    type = "computer_name";//计算机名称
                    break;
                case ExportFieldTypeGALDADOR.Test_ID:
                    type = "test_id";
                    break;
                case ExportFieldTypeGALDADOR.seqID:
                    // seq_id is the column whose last stored value becomes cycleID, the threshold
                    // that cycle numbers must exceed.
                    type = "seq_id";
                    break;
                case ExportFieldTypeGALDADOR.Barcode:
                    type = "barcode";
                    break;
                case ExportFieldTypeGALDADOR.CycleID://循环号
                    type = "cycle_id";
                    break;
                case ExportFieldTypeGALDADOR.ccap://当前充电容量
                    type = "charge_capacity";
                    break;
                case ExportFieldTypeGALDADOR.dcap://放电容量
                    type = "discharge_capacity";
                    break;
                case ExportFieldTypeGALDADOR.ceng://充电能量
                    type = "charge_energy";
                    break;
                case ExportFieldTypeGALDADOR.deng://放电能量
                    type = "discharge_energy";
                    break;
                case ExportFieldTypeGALDADOR.StartTime://工步开始时间
                    type = "start_time";
                    break;
                case ExportFieldTypeGALDADOR.ProcessName://循环工序号
                    // ProcessName maps to pn_code, the same column name that batterySn maps to in
                    // the record table.
                    type = "pn_code";
                    break;
                case ExportFieldTypeGALDADOR.EndTime://工步结束时间
                    type = "end_time";
                    break;
            }
            // Kinds without a case, such as RecordID or Data_No, return an empty string for the
            // cycle table.
            return (string)type;
        }

        /// <summary>
        /// Maps a field kind to its step-table column. The key columns chl_id, computer_name,
        /// test_id, seq_id and barcode are shared with the cycle table.
        /// </summary>
        private string GetStepFieldNameGALDADOR(ExportFieldTypeGALDADOR t)
        {
            string type = string.Empty;
            switch (t)
            {
                case ExportFieldTypeGALDADOR.Chl:
                    type = "chl_id";
                    break;
                case ExportFieldTypeGALDADOR.PC_Name:
                    type = "computer_name";//计算机名称
                    break;
                case ExportFieldTypeGALDADOR.Test_ID:
                    type = "test_id";
                    break;
                case ExportFieldTypeGALDADOR.seqID:
                    // The last stored seq_id becomes stepID, and the StepIndex of a step must
                    // exceed it for the step to be exported.
                    type = "seq_id";
                    break;
                case ExportFieldTypeGALDADOR.Barcode:
                    type = "barcode";
                    break;
                case ExportFieldTypeGALDADOR.StepIndex://工步号
                    // StepIndex goes to step_num and RealStepNo to step_id, so step_id does not
                    // hold the step index.
                    type = "step_num";
                    break;
                case ExportFieldTypeGALDADOR.RealStepNo://实际的工步号
                    type = "step_id";
                    break;
                case ExportFieldTypeGALDADOR.StepType://工步类型
                    type = "step_type";
                    break;
                case ExportFieldTypeGALDADOR.dcap://放电容量
                    type = "discharge_capacity";
                    break;
                case ExportFieldTypeGALDADOR.ceng://充电能量
                    type = "charge_energy";
                    break;
                case ExportFieldTypeGALDADOR.StepTime://工步时间 ms
                    type = "step_time";
                    break;
                case ExportFieldTypeGALDADOR.CycleID://循环号
                    type = "cycle_id";
                    break;
                case ExportFieldTypeGALDADOR.ccap://充电容量
                    type = "charge_capacity";
                    break;
                case ExportFieldTypeGALDADOR.deng://放电能量
                    type = "discharge_energy";
                    break;
                case ExportFieldTypeGALDADOR.startVolt:
                    type = "start_voltage";
                    break;
                case ExportFieldTypeGALDADOR.endVolt:
                    type = "end_voltage";
                    break;
                case ExportFieldTypeGALDADOR.StartTime:
                    type = "start_time";
                    break;
                case ExportFieldTypeGALDADOR.EndTime:
                    type = "end_time";
                    break;
                case ExportFieldTypeGALDADOR.Remark:
                    type = "remark";
                    break;
                case ExportFieldTypeGALDADOR.start_current:
                    type = "start_current";
                    break;
                case ExportFieldTypeGALDADOR.cap:
                    // Step capacity goes to capacity, while charge and discharge capacities keep
                    // their own columns.
                    type = "capacity";
                    break;
                case ExportFieldTypeGALDADOR.StepFileName://步骤文件名
                    type = "step_file";
                    break;
                case ExportFieldTypeGALDADOR.end_current:
                    type = "end_current";
                    break;
            }
            // Unmapped kinds give an empty column name for the step table.
            return (string)type;
        }

        /// <summary>
        /// Maps a field kind to its record-table column. RecordID, not seqID, maps to seq_id here,
        /// and the export uses that for the record mark.
        /// </summary>
        private string GetRecordFieldNameGALDADOR(ExportFieldTypeGALDADOR t)
        {
            string type = string.Empty;
            switch (t)
            {
                case ExportFieldTypeGALDADOR.Chl:
                    type = "chl_id";
                    break;
                case ExportFieldTypeGALDADOR.PC_Name:
                    type = "computer_name";//计算机名称
                    break;
                case ExportFieldTypeGALDADOR.Test_ID:
                    type = "test_id";
                    break;
                case ExportFieldTypeGALDADOR.RecordID:
                    // The last seq_id stored for this channel, test and host becomes recordID
                    // before the back-off by 20.
                    type = "seq_id";
                    break;
                case ExportFieldTypeGALDADOR.Barcode:
                    type = "barcode";
                    break;
                case ExportFieldTypeGALDADOR.StepIndex://工步号
                    type = "step_num";
                    break;
                case ExportFieldTypeGALDADOR.RealStepNo://实际的工步号
                    type = "step_id";
                    break;
                case ExportFieldTypeGALDADOR.recordTime:
                    type = "record_time";
                    break;
                case ExportFieldTypeGALDADOR.volt:
                    type = "voltage";
                    break;
                case ExportFieldTypeGALDADOR.curr:
                    type = "current";
                    break;
                case ExportFieldTypeGALDADOR.cap:
                    type = "capacity";
                    break;
                case ExportFieldTypeGALDADOR.eng:
                    type = "energy";
                    break;
                case ExportFieldTypeGALDADOR.pow:
                    type = "power";
                    break;
                case ExportFieldTypeGALDADOR.absTime:
                    type = "abs_time";
                    break;
                case ExportFieldTypeGALDADOR.Remark:
                    type = "remark";
                    break;
                case ExportFieldTypeGALDADOR.CycleID://循环号
                    type = "cycle_id";
                    break;
                case ExportFieldTypeGALDADOR.StepType://工步类型
                    type = "step_type";
                    break;
                case ExportFieldTypeGALDADOR.AuxTemp://辅助温度
                    type = "aux_temperature";
                    break;
                case ExportFieldTypeGALDADOR.UploadTime://上传时间
                    type = "upload_time";
                    break;
                case ExportFieldTypeGALDADOR.TotalTime://总时间 ms
                    // The total time column name carries a millisecond suffix.
                    type = "total_time_ms";
                    break;
                case ExportFieldTypeGALDADOR.batterySn://电池编码
                    // batterySn maps to pn_code in the record table.
                    type = "pn_code";
                    break;
                case ExportFieldTypeGALDADOR.Total_chg_capacity_of_test://总充电容量
                    // The whole-test charge and discharge totals use the plain charge_capacity,
                    // discharge_capacity, charge_energy and discharge_energy column names.
                    type = "charge_capacity";
                    break;
                case ExportFieldTypeGALDADOR.Total_Dchg_capacity_of_test://总放电容量
                    type = "discharge_capacity";
                    break;
                case ExportFieldTypeGALDADOR.Total_chg_energy_of_test://总充电能量
                    type = "charge_energy";
                    break;
                case ExportFieldTypeGALDADOR.Total_Dchg_energy_of_test://总放电能量
                    type = "discharge_energy";
                    break;
                case ExportFieldTypeGALDADOR.AuxVolt://辅助电压
                    type = "aux_voltage";
                    break;
                case ExportFieldTypeGALDADOR.BedPress://压床压力
                    // The press bed pressure, temperature, position and speed fields map to
                    // columns with a plc prefix, and the speed column name begins with a capital
                    // E.
                    type = "plc_pressure";
                    break;
                case ExportFieldTypeGALDADOR.BedTemp://压床温度
                    type = "plc_temperature";
                    break;
                case ExportFieldTypeGALDADOR.CurrentLocation://压床位置
                    type = "plc_electric_machinery_position";
                    break;
                case ExportFieldTypeGALDADOR.MoveSpeed://压床移动速度
                    type = "plc_Electric_machinery_speed";
                    break;
            }
            // Unmapped kinds give an empty column name for the record table.
            return (string)type;
        }

        /// <summary>
        /// Maps a field kind to its log-table column. Data_No maps to seq_id, which the export
        /// reads back as logID.
        /// </summary>
        private string GetLogFieldNameGALDADOR(ExportFieldTypeGALDADOR t)
        {
            string type = string.Empty;
            switch (t)
            {
                case ExportFieldTypeGALDADOR.Chl:
                    type = "chl_id";
                    break;
                case ExportFieldTypeGALDADOR.PC_Name:
                    type = "computer_name";//计算机名称
                    break;
                case ExportFieldTypeGALDADOR.Test_ID:
                    type = "test_id";
                    break;
                case ExportFieldTypeGALDADOR.Data_No:
                    type = "seq_id";
                    break;
                case ExportFieldTypeGALDADOR.DateTime:
                    // DateTime maps to timestamp and Level maps to class in the log table.
                    type = "timestamp";
                    break;
                case ExportFieldTypeGALDADOR.Barcode:
                    type = "barcode";
                    break;
                case ExportFieldTypeGALDADOR.LogCode:
                    type = "code";
                    break;
                case ExportFieldTypeGALDADOR.Level:
                    type = "class";
                    break;
                case ExportFieldTypeGALDADOR.Event:
                    type = "event";
                    break;
                case ExportFieldTypeGALDADOR.UploadTime://上传时间
                    type = "upload_time";
                    break;
            }
            // Unmapped kinds give an empty column name for the log table.
            return (string)type;
        }
        #endregion
        #endregion
        #endregion
    }
}
