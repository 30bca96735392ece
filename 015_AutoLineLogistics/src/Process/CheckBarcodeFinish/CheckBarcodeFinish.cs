/*
 * Decides whether every started channel of a fixture has finished and had its data uploaded,
 * reading the BTS MySQL database and the channel's NDC data file. CheckAllChlFinish wraps
 * CheckFinishFlag and logs changes of the formation name and of per-channel test IDs.
 * CheckFinishFlag loops over the fixture's channel configs, skips channels that
 * EliminationNoStartChl reports as not started, and passes the rest to CheckSingleChlDataUpload.
 * That method caches finished channels in fix.ListUploadChl, tracks test IDs in
 * fix.Temp_ComparedChlTestID, and calls CheckFinish, which scans the NDC log records for a
 * completion entry newer than any data entry. The fixture object carries all state between polling
 * passes.
 */
using System;
using System.Collections.Generic;
using Common;
using static Common.AutoLineConfigEnum;
using static Common.AutoLinePlusConfig;
using static Common.Log;
using Common.Ndc;
using Common.Resource;
using System.IO;
using System.Linq;
using static Common.ValueValidate;
using AutoLineLogistics.Static;
using AutoLineLogistics.Offer;
using AutoLineLogistics.Offer.GetDevFixID;

namespace AutoLineLogistics.Process.CheckBarcodeFinish
{
    /// <summary>
    /// 判断通道测试是否已完成
    /// </summary>
    public static class CheckBarcodeFinish
    {
        /// <summary>
        /// 检查所有通道是否完成
        /// </summary>
        /// <param name="fix">夹具状态</param>
        /// <returns>是否完成</returns>
        public static bool CheckAllChlFinish(FixStatusPlus fix)
        {
            // 比较化成名变化
            if (fix.Temp_ComparedFormationName != fix.FormationName)
            {
                // Storing the name makes the change log appear once per new formation name instead
                // of on every poll.
                fix.Temp_ComparedFormationName = fix.FormationName;
                LogFile.LogHit(string.Format("夹具{0} 最新化成名:{1}", fix.FixtureID, fix.FormationName));
            }
            // 比较TestID的变化
            bool IsAllFinish = CheckFinishFlag(fix);
            if (fix.Temp_ComparedChlTestID_IsVariety)
            {
                fix.Temp_ComparedChlTestID_IsVariety = false;
                var Temp_ComparedChlTestID = fix.Temp_ComparedChlTestID.Select(kvp => kvp.Key + "_" + kvp.Value.ToString());
                LogFile.LogHit(string.Format("夹具{0} 最新通道_测试ID:{1}", fix.FixtureID, String.Join(",", Temp_ComparedChlTestID)));
            }
            // 返回结果
            return IsAllFinish;
        }

        /// <summary>
        /// 检查通道完成标记
        /// </summary>
        /// <param name="fix">夹具状态对象</param>
        /// <returns>true表示全部完成，false表示未全部完成</returns>
        public static bool CheckFinishFlag(FixStatusPlus fix)
        {
            string strLogFinishChl = "";
            try
            {
                AutoLineConfigPlus pCfg = ConfigVariable.Instance.ConfigPlus;
                List<FixtureConfig> listFix = pCfg.GetChlConfig(fix.FixtureID - 1);
                // Counts channels skipped as not started; if the count reaches the number of
                // configs, no channel was actually checked.
                int countLog = 0;
                foreach (FixtureConfig item in listFix)
                {
                    // 条码查询方式 剔除未启动通道
                    if (EliminationNoStartChl(fix, item) == false)
                    {
                        ushort logicDevID = DFPMore.GetZwjDevID(fix.FixtureID, item.DevID);
                        ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.信息, string.Format(
                           ResourceN.CheckCompletionFlagCullingChannelDeviceNumberUnitNumberChannelNumber, logicDevID, item.UnitID, item.ChlID));
                        countLog++;
                        continue;
                    }
                    // 检查单通道上传是否成功
                    bool res = CheckSingleChlDataUpload(fix, item, ref strLogFinishChl);
                    // Outside Debug mode, the first unfinished channel ends the pass with false,
                    // and later channels wait for the next call. Debug mode reports the channel
                    // and moves on, so the fixture can still come out complete.
                    if (!res)
                    {
                        // 通道数据未上传完成
                        if (fix.Modee == FixMode.Mode.Debug)
                        {
                            ushort devId = DFPMore.GetZwjDevID(fix.FixtureID, item.DevID);
                            ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.信息, string.Format(
                                ResourceN.DebugModeSingleChannelDataUploadFailuresInspectionChannelDeviceNumberUnitNumberChannelNumberAlsoDerived, devId, item.UnitID, item.ChlID));
                            continue;
                        }
                        return false;
                    }
                }
                // Example: 4 configs that are all skipped give 4 == 4 and return false, so a
                // fixture with nothing started waits for a retry instead of counting as done; an
                // empty config list gives 0 == 0 and also returns false.
                if (countLog == listFix.Count)
                {
                    ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.信息, Resource.ExaminationRevealedThatAllChannelsHadNoCompletionFlagTheServerMayBeExportedUnfinishedWaitingToRetry);
                    return false;
                }
                if (!string.IsNullOrWhiteSpace(strLogFinishChl))
                {
                    LogFile.LogHit(string.Format(Resource2.ExportM2AU2Send1, fix.FixtureID, strLogFinishChl));
                }
                // Reached when every channel that was not skipped passed, or was passed over in
                // Debug mode.
                return true;
            }
            catch (Exception e)
            {
                // Any exception is stored in fix.Errorr as well as shown as a tip, and the fixture
                // counts as not finished.
                fix.Errorr = string.Format(Resource1.Export1Send5, e.Message);
                ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.错误, fix.Errorr);
                LogFile.LogErr(e.ToString());
                return false;
            }
        }

        /// <summary>
        /// 循环检查NDC完成
        /// </summary>
        /// <param name="chl">通道</param>
        /// <param name="nTestID">测试Id</param>
        /// <param name="strErrCode">错误码</param>
        /// <returns>是否完成</returns>
        private static bool CheckFinish(Channel chl, uint nTestID, string strChl, string strFix, ref string strErrCode)
        {
            // Declared outside the try block so the finally block can close whatever file was
            // created.
            NdcFile pFile = null;
            try
            {
                // A blank channel label falls back to the channel's own string form for the
                // messages below.
                if (string.IsNullOrWhiteSpace(strChl))
                {
                    strChl = chl.ToString();
                }
                string strPath;
                // The NDC path for this channel and test ID comes from the BTS database; a failed
                // lookup is returned through strErrCode, which the caller shows as an error tip.
                if (Offer.OfferSql.MysqlBts.GetNDCFilePath(chl, nTestID, out strPath) == false)
                {
                    strErrCode = string.Format(Resource1.CompletionCheckFailedChannelChannel0PathFailedQueryToObtainNdc, strChl);
                    return false;
                }
                pFile = new NdcFile();
                pFile.FilePathMain = strPath;
                // Registers the file with the BTS data library before it is opened read-only
                // below.
                BTSDALib.BTSData.AddMoveNdcFile(chl, pFile, null, true);
                // 打开文件：只读方式
                if (!pFile.OpenFile(true))
                {
                    strErrCode = string.Format(Resource1.CompletionCheckFailedChannelChannel0FailedOpenData, strChl);
                    return false;
                }
                uint nDataCount = pFile.DataCount();
                bool bOnLine = false;             // 设备是否在线
                uint nMaxCompleteLogID = 0;           // 已完成Log
                bool bOpenDataOK = true;              // 数据是否打开正常
                uint nDataOpenFail = 0;               // 打开文件失败的问题
                uint nMaxDataLogID = 0;
                FileInfo fi = new System.IO.FileInfo(pFile.FullFilePathMain);
                // Log records live under their own key and are sought with one-based indexes,
                // hence i + 1 in the seek.
                uint logCount = pFile.DataCount(AuxKey.GetLogKey());
                for (uint i = 0; i < logCount; i++)
                {
                    pFile.Seek(AuxKey.GetLogKey(), i + 1);
                    if (pFile.IsOK())
                    {
                        uint code = pFile.LogCode();
                        // Log codes missing from this device type's DevLog table are ignored.
                        if (DevLog.GetInstance(chl.DevType).DicLogs.ContainsKey(code))
                        {
                            DevLogItem stuItem = DevLog.GetInstance(chl.DevType).DicLogs[code];
                            // A log at Error through ALARM level, or one with a listed code, marks
                            // a completion point; the highest sequence ID among them is kept.
                            if (stuItem.LogLeaverr >= DevLogItem.LogLeaver.Error && stuItem.LogLeaverr <= DevLogItem.LogLeaver.ALARM || stuItem.LogCode == 1 || stuItem.LogCode == 298 || stuItem.LogCode == 2 || stuItem.LogCode == 150)
                            {
                                nMaxCompleteLogID = ((nMaxCompleteLogID > pFile.SeqID(true)) ? nMaxCompleteLogID : pFile.SeqID(true));
                            }
                            // Logs with these codes mark data points; again, the highest sequence
                            // ID is kept.
                            if (stuItem.LogCode == 6 || stuItem.LogCode == 123 || stuItem.LogCode == 124)
                            {
                                nMaxDataLogID = ((nMaxDataLogID > pFile.SeqID(true)) ? nMaxDataLogID : pFile.SeqID(true));
                            }
                        }
                    }
                }
                // Data logged at or after the last completion point means the upload is not
                // finished. Example: completion at sequence 500 and data at 520 returns false,
                // while completion at 600 and data at 520 goes on.
                if (nMaxCompleteLogID <= nMaxDataLogID)
                {
                    LogFile.LogHit(string.Format(ResourceN.ChannelConnectionOccursTheCompletedLogSequenceNumberLogSequenceNumberSucceeding3ThatDataIsNotUploaded, strFix, strChl, nMaxCompleteLogID, nMaxDataLogID));
                    return false;
                }
                if (nMaxCompleteLogID == 0 && !bOnLine)
                {
                    LogFile.LogHit(string.Format(ResourceN.ChannelsOpenQueryLogLogNdcCodeFailsAndTheCurrentTimeNdcFileUpdateTime200SecondsThatDataIsNotUploaded, strFix, strChl, fi.LastWriteTime.ToString("yyyy-MM-dd HH:mm:ss")));
                    return false;
                }
                // 存在设备都不在线看,要检查前几条
                for (uint i = 0; i < Math.Min(nMaxCompleteLogID, 20); i++)
                {
                    pFile.Seek(0, nMaxCompleteLogID - i);
                    // 通道太旧的文件，会是乱码
                    if (pFile.IsOK() == false)
                    {
                        bOpenDataOK = false;
                        // Keeps the first unreadable sequence ID for the log message.
                        nDataOpenFail = nMaxCompleteLogID - i;
                        break;
                    }
                }
                if (!bOpenDataOK && !bOnLine)
                {
                    LogFile.LogHit(string.Format(ResourceN.OpenChannelDataNumberNdcFailedAndTheCurrentTimeNdcFileUpdateTime200SecondsThatDataIsNotUploaded, strFix, strChl, nDataOpenFail, fi.LastWriteTime.ToString("yyyy-MM-dd HH:mm:ss")));
                    return false;
                }
                if (!bOpenDataOK && bOnLine)
                {
                    LogFile.LogHit(string.Format(ResourceN.OpenChannelDataNumberNdcFailedHoweverTheCurrentTimeNdcFileUpdateTime200Seconds, strFix, strChl, nDataOpenFail, fi.LastWriteTime.ToString("yyyy-MM-dd HH:mm:ss")));
                }
                if (bOpenDataOK && nMaxCompleteLogID > 0)
                {
                    LogFile.LogHit(string.Format(Resource2.OpenChannelNdcContinuousQueryDataFile20ForwardHaveBeenUploaded, strFix, strChl));
                }
                // Reached once the checks above pass; the completion sequence ID and the total
                // data count are logged before returning true.
                LogFile.LogHit(string.Format(ResourceN.ChannelNumberQueryLogTheNumberOfPiecesOfDataTheDataThatHaveBeenUploaded, strFix, strChl, nMaxCompleteLogID, nDataCount));
                // 完成Log找到了, 数据完整,设备不在线
                return true;
            }
            catch (Exception e)
            {
                LogFile.LogErr(string.Format("CheckFinish {0}", e.ToString()));
            }
            finally
            {
                // Runs on every path, including the early returns, so the file is closed after any
                // attempt to open it.
                if (pFile != null) pFile.CloseFile();
            }
            // Only reached after an exception; strErrCode is left unchanged, so the caller shows
            // nothing beyond the error log entry.
            return false;
        }

        // 检查单通道上传是否成功
        private static bool CheckSingleChlDataUpload(FixStatusPlus fix, FixtureConfig item, ref string strLogFinishChl)
        {
            // 通道数据是否已经上传
            if (fix.ListUploadChl.Contains(item.Index)) return true;
            // 根据条码查找通道对象
            Channel chl = GetChannel.LookForChl(fix, item);
            // Channels already in fix.ListUploadChl returned true above without touching the
            // database or the file, so they are not checked again while they stay in that list.
            if (chl == null)
            {
                ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.错误, string.Format(Resource1.CheckFailedToUploadSingleChannelDataChannelDoesNotExist, item.Remark));
                return false;
            }
            // The test ID is recorded per channel label before it is validated, so a zero ID is
            // still logged as a change. A new label sets the flag through the first block, and a
            // changed ID sets it through the second.
            uint testID = GetTestIDClass.GetTestID(fix, item);//通道获取测试id
            #region 比较TestID变化
            // 没有比较表
            if (!fix.Temp_ComparedChlTestID.ContainsKey(item.Remark))
            {
                fix.Temp_ComparedChlTestID[item.Remark] = testID;
                fix.Temp_ComparedChlTestID_IsVariety = true;
            }
            // 有了，得看看TestID是否变化
            if (fix.Temp_ComparedChlTestID[item.Remark] != testID)
            {
                fix.Temp_ComparedChlTestID[item.Remark] = testID;
                fix.Temp_ComparedChlTestID_IsVariety = true;
            }
            #endregion
            if (testID == 0)
            {
                ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.错误, string.Format(Resource1.CheckFailedToUploadSingleChannelDataChannelAcquisitionFaledTestId, item.Remark));
                return false;
            }
            string strErrCode = string.Empty;
            // The fixture label for the log lines is the fixture resource text followed by the
            // fixture ID.
            bool isFinish = CheckFinish(chl, testID, item.Remark, Resource.fixture + fix.FixtureID.ToString(), ref strErrCode);
            if (!string.IsNullOrWhiteSpace(strErrCode))
            {
                ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.错误, strErrCode);
            }
            if (isFinish)
            {
                // Labels of channels finished in this pass collect here for the single summary log
                // in CheckFinishFlag.
                strLogFinishChl = strLogFinishChl + (item.Remark).ToString() + " ";
                fix.ListUploadChl.Add(item.Index);
                return true;
            }
            // LastFlushTime is shared by all channels of the fixture, so at most one not-uploaded
            // tip and one flush request go out every 10 seconds per fixture. The request goes to
            // the device of whichever channel is found unfinished first.
            if ((DateTime.Now - fix.LastFlushTime).TotalSeconds >= 10)
            {
                // 通道未完成
                ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.信息, String.Format(Resource2.DataIsNotUploaded, fix.FixtureID, item.Remark));
                ConfigVariable.Instance.Client.SendFlushDf(ConfigVariable.Instance.devType, chl.DevID);
                fix.LastFlushTime = DateTime.Now;
            }
            return false;
        }

        /// <summary>
        /// 转义SQL字符串
        /// </summary>
        private static string EscapeSql(string value)
        {
            if (value == null) return string.Empty;
            // Null becomes an empty string; otherwise each backslash and single quote is doubled,
            // so a'b becomes a''b.
            return value.Replace("\\", "\\\\").Replace("'", "''");
        }

        /// <summary>
        /// 条码查询方式 剔除未启动通道
        /// </summary>
        /// <param name="fix"></param>
        /// <param name="item"></param>
        /// <returns></returns>
        public static bool EliminationNoStartChl(FixStatusPlus fix, FixtureConfig item)
        {
            // Returns true only when the current formation name has a test record for this
            // channel's device UID, unit and channel. False means not started, and that includes
            // the case where a query throws.
            try
            {
                string strFormName = EscapeSql(fix.FormationName);
                Network.Client svr = ConfigVariable.Instance.Client;
                byte devType = (byte)ConfigVariable.Instance.devType;
                // The logical device ID is combined with the device type through MakeDevUid to
                // form the dev_uid used in both queries.
                ushort devID = DFPMore.GetZwjDevID(fix.FixtureID, item.DevID);
                // Servers at version 2048 or above keep test records in h_test tables named by the
                // suffixes from GetAllTableName; older servers use the single test_note table.
                if ((int)svr.SvrVersion >= 2048)
                {
                    var lsAllTable = MySql.GetAllTableName(svr.SvrIP);
                    foreach (var tableSuffix in lsAllTable)
                    {
                        var strSqlName = "select test_id from h_test" + tableSuffix + " where test_name ='" + strFormName + "' limit 1";
                        var setName = MySqlHelper.Execute(svr.SvrIP, strSqlName);
                        // The first table that holds the formation name decides the answer: true
                        // if it also has a row for this channel, false otherwise, and later tables
                        // are not searched. If no table holds the name, the method falls through
                        // to false.
                        if (setName.Count > 0)
                        {
                            string sqlH = "select test_id from h_test"
                                + tableSuffix
                                + " where test_name ='"
                                + strFormName
                                + "' AND dev_uid ="
                                + MakeDevUid(devType, devID)
                                + " AND unit_id="
                                + item.UnitID
                                + " AND chl_id="
                                + item.ChlID
                                + " LIMIT 1;";
                            var setLog = MySqlHelper.Execute(svr.SvrIP, sqlH);
                            if (setLog.Count > 0)
                            {
                                return true;
                            }
                            else
                            {
                                return false;
                            }
                        }
                    }
                }
                else
                {
                    string strSql = "SELECT test_id FROM test_note WHERE test_name='"
                        + strFormName
                        + "' AND dev_uid ="
                        + MakeDevUid(devType, devID)
                        + " AND unit_id="
                        + item.UnitID
                        + " AND chl_id="
                        + item.ChlID
                        + " LIMIT 1;";
                    var set = MySqlHelper.Execute(svr.SvrIP, strSql);
                    if (set.Count > 0)
                    {
                        return true;
                    }
                }
                return false;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("{0}：{1}", Resource.ExcludingChannelErrorDoesNotStart, ex.Message));
                return false;
            }
        }
    }
}
