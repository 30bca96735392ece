/*
 * Counts a channel's NG results since its last unlock, across the monthly output statistics
 * tables, and resets that unlock time. It also builds output insert or update statements for
 * callers to run, raises popup tip events, and refreshes the language of worker threads. Fixture
 * numbers are mapped to keys in the disable map, and fixture running state is checked. A
 * background export thread picks an export routine by start mode. That thread shares the fixture's
 * Exporting flag and a lock-guarded list of fixture IDs being exported with StartExportThread,
 * which checks that list first.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading;
using Common;
using static Common.Log;
using Common.Resource;
using static Common.SystemSet;

namespace AutoLine
{
    /// <summary>
    /// 自动线类
    /// </summary>
    public partial class AutoLine
    {
        /// <summary>
        /// 返回通道NG总数
        /// </summary>
        /// <returns>返回通道NG总数</returns>
        public int TotalCountQueryTable(FixtureStatus fix, Channel chl, List<int> listOkValue)
        {
            // The window start is the newest update_time for this channel in the NG table, and the
            // window end is now. Matching rows are counted in each statistics table for that month
            // or later. The result is 0 when there is no NG row, the time cannot be parsed, or no
            // statistics table exists; it is -1 only when an exception is caught.
            try
            {
                string strSqlDelete = "";
                int nTotalCounNG = 0;
                string strTestStartTime = "";
                // Sorting by update_time descending makes row 0 the latest unlock time for the
                // channel, which is the only row read below.
                strSqlDelete = string.Format("select * from {0} where dev_id = '{1}' AND unit_id = '{2}' AND chl_id = '{3}' ORDER BY update_time DESC", m_strNgTableName, chl.DevID, chl.UnitID, chl.ChlID);
                DataView dv = MySqlHelper.Execute(this._client.SvrIP, strSqlDelete);
                if (dv.Count < 0)
                {
                    SendTip(fix.FixtureID, Leaver.MES, m_strNgTableName + Common.Resource.Resource.dbSelectTimeFailed);
                    LogFile.LogErr(string.Format("TotalCountQueryTable: sql语句:{0},  数据库表查询时间失败！！！", strSqlDelete));
                    return 0;
                }
                else if (dv.Count == 0)
                {
                    return 0;
                }
                else
                {
                    strTestStartTime = Sql.ParseStr(dv, 0, "update_time");
                    DateTime nameTime;
                    // The parse result is ignored; a failed parse leaves DateTime.MinValue (year
                    // 1, month 1), which the next check treats as a bad time format.
                    DateTime.TryParse(strTestStartTime, out nameTime);
                    int nYear = nameTime.Year;
                    int nMonth = nameTime.Month;
                    if (nYear == 1 && nMonth == 1)
                    {
                        SendTip(fix.FixtureID, Leaver.MES, m_strNgTableName + Common.Resource.Resource.dbSelectTimeFormatFailed);
                        LogFile.LogErr(string.Format("TotalCountQueryTable: sql语句:{0},  数据库表查询时间格式错误！！！", strSqlDelete));
                        return 0;
                    }
                    else
                    {
                        //比较并记录相同时间段的数据（如果不一样也会有相同数据数据，这样统计结果就超了）
                        string strNowTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                        /////////////////////////////////获取数据表名//////////////////////////////////
                        strSqlDelete = "SHOW TABLES LIKE 'outputstatistics_%'";
                        // Every table name matching the pattern is returned here, one name per row
                        // in column 0, and each one is filtered in the loop below.
                        dv = MySqlHelper.Execute(this._client.SvrIP, strSqlDelete);
                        if (dv.Count <= 0)
                        {
                            SendTip(fix.FixtureID, Leaver.MES, Common.Resource.Resource.outputstatistics);
                            LogFile.LogErr(string.Format("TotalCountQueryTable: sql语句:{0},  没有所记录表！！！", strSqlDelete));
                            return 0;
                        }

                        for (int i = 0; i < dv.Count; i++)
                        {
                            string strGetTableName = dv[i][0].ToString();
                            // The suffix is a four-digit year followed by a two-digit zero-padded
                            // month, so month 3 becomes "03"; the fixed width lets the comparison
                            // below order tables by month.
                            string strNameA = "outputstatistics_" + string.Format("{0:D4}{1:D2}", nYear, nMonth);

                            // A case-insensitive string comparison keeps the table for the start
                            // month and every name that sorts after it; tables for earlier months
                            // are skipped, because their rows fall before the window start.
                            if (string.Compare(strGetTableName, strNameA, true) >= 0)
                            {
                                // Rows count as NG when their result is not one of the listOkValue
                                // codes, joined with commas into the NOT IN list, and upd_dt lies
                                // between the unlock time as read from the database and the
                                // current time.
                                strSqlDelete = String.Format("select * from {0} where dev_id = '{1}' AND unit_id = '{2}' AND chl_id = '{3}' AND result not in ({4}) AND (upd_dt between '{5}' and '{6}')", strGetTableName, chl.DevID, chl.UnitID, chl.ChlID, string.Join(",", listOkValue), strTestStartTime, strNowTime);
                                DataView dvNum = MySqlHelper.Execute(this._client.SvrIP, strSqlDelete);
                                if (dvNum.Count < 0)
                                {
                                    SendTip(fix.FixtureID, Leaver.Software, strGetTableName + Common.Resource.Resource.dbTableNotExist);
                                    LogFile.LogHit(string.Format("TotalCountQueryTable: sql语句:{0},  数据库表不存在，跳过查询！！！", strSqlDelete));
                                    continue;
                                }
                                else
                                {
                                    // Each matching row is one NG record, so the view's row count
                                    // is added straight to the running total.
                                    nTotalCounNG = nTotalCounNG + dvNum.Count;
                                }
                            }
                        }
                    }
                    return nTotalCounNG;
                }
            }
            catch (Exception ex)
            {
                SendTip(fix.FixtureID, Leaver.MES, Common.Resource.Resource.TotalCountQueryTable);
                LogFile.LogErr("TotalCountQueryTable: 返回查询“chlExceptionCountNG”表语句:" + ex.ToString());
            }
            return -1;
        }
        /// <summary>
        /// 更新解锁通道时间
        /// </summary>
        public void UpdateTableTimeValue(UInt16 sDevId, byte bUnitId, Int32 iChlId)
        {
            try
            {
                // This writes the current time as the channel's update_time, which
                // TotalCountQueryTable uses as its window start, so after this call the channel's
                // NG count starts again from zero. Failures and exceptions are only logged;
                // nothing is returned or rethrown.
                string strSqlUpdate = String.Format("update {0} set update_time = '{1}' where dev_id = '{2}' and unit_id = '{3}' and chl_id = '{4}'", m_strNgTableName, System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), sDevId, bUnitId, iChlId);
                if (MySqlHelper.ExecuteNonQuery(this._client.SvrIP, strSqlUpdate) < 0)
                {
                    LogFile.LogErr(string.Format("UpdateTableTimeValue: sql语句:{0},  更新解锁通道表的时间失败！！！", strSqlUpdate));
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr("UpdateTableTimeValue: 更新解锁通道表的时间异常:" + ex.ToString());

            }
        }

        /// <summary>
        /// Nothing is executed here except the lookup. One statement is appended to listSql for the
        /// caller to run, keyed by formation name and barcode: an update of result when a row
        /// exists, otherwise a full insert.
        /// </summary>
        private void SaveToOutputSingle(string strTableName, string strFormation, int nFixID, int nChlIndexInFix, string strBarcode, string strStartTime, Channel chl, UInt32 nTestID, int btResult, List<String> listSql)
        {
            // Both key values are escaped once and reused in the lookup and in whichever statement
            // is built, so both use the same text.
            string strFormationText = EscapeSqlText_OutputSingleAndPopupTip(strFormation);
            string strBarcodeText = EscapeSqlText_OutputSingleAndPopupTip(strBarcode);
            String strSql = "select * from " + strTableName + " where formation_name = '" + strFormationText
                + "' and barcode = '" + strBarcodeText + "'";
            System.Data.DataView dv = MySqlHelper.Execute(this._client.SvrIP, strSql);
            if (dv.Count > 0)
            {
                // An existing row keeps its fixture, channel, test ID and start time; only its
                // result is replaced.
                strSql = "update " + strTableName + " set result = " + btResult
                    + " where formation_name = '" + strFormationText + "' and barcode = '" + strBarcodeText + "'";
            }
            else
            {
                // The fixture channel is stored 1-based, so index 0 within the fixture is written
                // as 1. The device type enum is written as its byte value.
                strSql = "insert into " + strTableName + " (formation_name,barcode,fix_id,fix_chl_id,dev_type,dev_id,unit_id,chl_id,test_id,result,start_time) values ('"
                    + strFormationText + "','" + strBarcodeText + "'," + nFixID + "," + (nChlIndexInFix + 1) + "," + (byte)chl.DevType + "," + chl.DevID
                    + "," + chl.UnitID + "," + chl.ChlID + "," + nTestID + "," + btResult + ",'" + EscapeSqlText_OutputSingleAndPopupTip(strStartTime) + "')";
            }
            listSql.Add(strSql);
        }

        /// <summary>
        /// Backslashes are doubled and single quotes doubled so the value can sit inside a quoted
        /// SQL literal: a'b becomes a''b and a\b becomes a\\b. Null is returned as null, which
        /// string concatenation then writes as empty text.
        /// </summary>
        private static string EscapeSqlText_OutputSingleAndPopupTip(string value)
        {
            if (value == null)
            {
                return null;
            }
            return value.Replace("\\", "\\\\").Replace("'", "''");
        }

        private void SaveToOutputSingle_2(string strTableName_2, Channel chl, UInt32 nTestID, SaveToOutputSingleInfo stosinfo, List<String> listSql)
        {
            // Only L52 auto-project start modes record this second table; in every other mode
            // nothing is appended to listSql.
            if (!SystemSet.IsL52AutoProject(_sysConfig.sysSet.StartModee))
            {
                return;
            }
            // A row is identified by device type, device, unit, channel and test ID, all written
            // as quoted literals.
            String strSql = "select * from " + strTableName_2 + " where dev_type = '" + (byte)chl.DevType
                + "' and dev_id = '" + chl.DevID + "' and unit_id = '" + chl.UnitID + "' and chl_id = '"
                + chl.ChlID + "' and test_id = '" + nTestID + "'";
            System.Data.DataView dv = MySqlHelper.Execute(this._client.SvrIP, strSql);
            if (dv.Count > 0)
            {
                // An update refreshes tray, NG reason and remarks but leaves end_time as first
                // inserted.
                strSql = "update " + strTableName_2 + " set tray = '" + EscapeSqlText_OutputSingleAndPopupTip(stosinfo.TrayCode)
                    + "',  chl_ng_reason = '" + EscapeSqlText_OutputSingleAndPopupTip(StrChg.UnicodeToUtf8Str(stosinfo.strChlNgReason))
                    + "',  chl_remarks = '" + EscapeSqlText_OutputSingleAndPopupTip(StrChg.UnicodeToUtf8Str(stosinfo.strChlRemarks))
                    + "' where dev_type = '" + (byte)chl.DevType + "' and dev_id = '" + chl.DevID
                    + "' and unit_id = '" + chl.UnitID + "' and chl_id = '" + chl.ChlID + "' and test_id = '" + nTestID + "'";
            }
            else
            {
                // The NG reason and remarks pass through StrChg.UnicodeToUtf8Str before escaping,
                // in both the insert and the update.
                strSql = "insert into " + strTableName_2 + " (dev_type,dev_id,unit_id,chl_id,test_id,tray,end_time,chl_ng_reason,chl_remarks) values ('"
                    + (byte)chl.DevType + "','" + chl.DevID + "','" + chl.UnitID + "','" + chl.ChlID + "','" + nTestID + "','"
                    + EscapeSqlText_OutputSingleAndPopupTip(stosinfo.TrayCode) + "','" + EscapeSqlText_OutputSingleAndPopupTip(stosinfo.strEndTime) + "','" + EscapeSqlText_OutputSingleAndPopupTip(StrChg.UnicodeToUtf8Str(stosinfo.strChlNgReason))
                    + "','" + EscapeSqlText_OutputSingleAndPopupTip(StrChg.UnicodeToUtf8Str(stosinfo.strChlRemarks)) + "')";
            }

            listSql.Add(strSql);
        }

        /// <summary>
        /// 发送提示
        /// </summary>
        /// <param name="strMSG">提示信息</param>
        /// <returns>无</returns>
        public void SendPopupTip(string strMSG)
        {
            // Each overload builds an EventPopupTip and raises MainThread with this instance as
            // sender. This overload uses a 10-second display and no dialog.
            EventPopupTip eventPopupTipInfo = new EventPopupTip();
            eventPopupTipInfo.Msg = strMSG;
            eventPopupTipInfo.Time = 10; // 默认弹出框保持10秒
            eventPopupTipInfo.IsShowDlg = false;
            MainThread(this, eventPopupTipInfo);
        }

        /// <summary>
        /// 发送提示
        /// </summary>
        /// <param name="strMSG">提示信息</param>
        /// <param name="iSecond">弹出框保持时间</param>
        /// <returns>无</returns>
        public void SendPopupTip(string strMSG, int iSecond)
        {
            // The caller chooses the display time; the dialog flag stays off.
            EventPopupTip eventPopupTipInfo = new EventPopupTip();
            eventPopupTipInfo.Msg = strMSG;
            eventPopupTipInfo.Time = iSecond;
            eventPopupTipInfo.IsShowDlg = false;
            MainThread(this, eventPopupTipInfo);
        }

        /// <summary>
        /// 发送提示
        /// </summary>
        /// <param name="strMSG">提示信息</param>
        /// <param name="iSecond">弹出框保持时间</param>
        /// <returns>无</returns>
        public void SendPopupTip(string strMSG, int iSecond, bool bShowDlg)
        {
            // Both the display time and the dialog flag come from the caller.
            EventPopupTip eventPopupTipInfo = new EventPopupTip();
            eventPopupTipInfo.Msg = strMSG;
            eventPopupTipInfo.Time = iSecond;
            eventPopupTipInfo.IsShowDlg = bShowDlg;
            MainThread(this, eventPopupTipInfo);
        }

        /// <summary>
        /// 发送提示
        /// </summary>
        /// <param name="strMSG">提示信息</param>
        /// <param name="bShowDlg">弹出对话框标志</param>
        /// <returns>无</returns>
        public void SendPopupTip(string strMSG, bool bShowDlg)
        {
            // The dialog flag comes from the caller, with the default 10-second display.
            EventPopupTip eventPopupTipInfo = new EventPopupTip();
            eventPopupTipInfo.Msg = strMSG;
            eventPopupTipInfo.Time = 10; // 默认弹出框保持10秒
            eventPopupTipInfo.IsShowDlg = bShowDlg;
            MainThread(this, eventPopupTipInfo);
        }

        /// <summary>
        /// 语言切换
        /// </summary>
        public void RefreshLanguage()
        {
            #region 线程
            // Each thread field that currently holds a thread is passed to BTS.RefreshLanguage
            // with the configured language; null fields are skipped.
            if (_thread != null)
            {
                RefreshThreadLanguage(ref _thread);
            }
            if (_threadTempPress != null)
            {
                RefreshThreadLanguage(ref _threadTempPress);
            }

            // Indices 0 to SendSingleStartCmdTimeOut - 1 are read from both _threadReports and
            // _AnalyticThrowThreads, so both arrays must be at least that long or this throws
            // IndexOutOfRangeException.
            for (int i = 0; i < SendSingleStartCmdTimeOut; i++)
            {
                if (_threadReports[i] != null)
                {
                    RefreshThreadLanguage(ref _threadReports[i]);
                }
                if (_AnalyticThrowThreads[i] != null)
                {
                    RefreshThreadLanguage(ref _AnalyticThrowThreads[i]);
                }

            }

            if (_threadGetDPLLocation != null)
            {
                RefreshThreadLanguage(ref _threadGetDPLLocation);
            }
            if (_threadAnalyticThrow != null)
            {
                RefreshThreadLanguage(ref _threadAnalyticThrow);
            }
            if (_threadResult != null)
            {
                RefreshThreadLanguage(ref _threadResult);
            }
            if (_threadCompress != null)
            {
                RefreshThreadLanguage(ref _threadCompress);
            }
            if (_threadSendStartStep != null)
            {
                RefreshThreadLanguage(ref _threadSendStartStep);
            }
            if (_threadSendOutPutTray != null)
            {
                RefreshThreadLanguage(ref _threadSendOutPutTray);
            }
            if (_thReadDBF != null)
            {
                RefreshThreadLanguage(ref _thReadDBF);
            }
            if (_threadSaveOutPut != null)
            {
                RefreshThreadLanguage(ref _threadSaveOutPut);
            }
            if (_threadManualExoport != null)
            {
                RefreshThreadLanguage(ref _threadManualExoport);
            }
            // The client's receive thread is refreshed directly, because it is not held in a field
            // of this class.
            if (_client != null && _client.RecThread != null)
            {
                BTS.RefreshLanguage(_sysConfig.Language, _client.RecThread, true);
            }

            #endregion
        }

        /// <summary>
        /// 语言切换
        /// </summary>
        /// <param name="_specThread"></param>
        private void RefreshThreadLanguage(ref Thread _specThread)
        {
            // Because of this null check, callers may pass fields that were never started.
            if (_specThread != null)
            {
                BTS.RefreshLanguage(_sysConfig.Language, _specThread, true);
            }
        }

        /// <summary>
        /// 将fixid按照控制柜配置排除掉不走的夹具
        /// </summary>
        /// <param name="fixid">夹具从1起</param>
        /// <param name="mode">模式0 右移夹具后返回该夹具 1 右移夹具后返回-2 代表有因为屏蔽需要略过夹具</param>
        /// <returns></returns>
        public int Calculation(int fixid, int mode = 0)
        {
            // fixid is 1-based and 0 is passed through as 0. Otherwise the result is -1 when the
            // fixture's key is marked disabled. In mode 1 the result is -2 when the key is absent
            // or enabled, and in mode 0 it is fixid unchanged.
            if (fixid == 0)
            {
                return 0;
            }
            // The key is built from the zero-based index, so fixid 1 maps to
            // DevFixNumConversion(0).
            int c = DevFixNumConversion(fixid - 1);
            if (Config.DicFixDisable != null && Config.DicFixDisable.ContainsKey(c))
            {
                if (Config.DicFixDisable[c])
                {
                    return -1;
                }
                else
                {
                    if (mode == 1)
                    {
                        return -2;
                    }
                }
            }
            else
            {
                if (mode == 1)
                {
                    return -2;
                }
            }

            return fixid;
        }

        /// <summary>
        /// 转换柜号通道号
        /// </summary>
        /// <param name="num">柜号通道号</param>
        /// <returns>转换后一维号</returns>
        public int DevFixNumConversion(int num)
        {
            // With 4 fixtures per device, num 5 gives high 5 / 4 + 1 = 2 and low 5 % 4 + 1 = 2, so
            // the key is 2 * 255 + 2 = 512. FixCountEachDev must not be 0, or this divides by
            // zero.
            int high = num / Config.FixCountEachDev + 1;
            int low = num % Config.FixCountEachDev + 1;
            //高位*255+低位
            return high * byte.MaxValue + low;
        }

        /// <summary>
        /// 判断夹具是否被屏蔽
        /// </summary>
        /// <param name="fixid">一维</param>
        /// <returns></returns>
        public bool DetermineWhetherBlock(int fixid)
        {
            // 根据夹具配置开关
            if (!_config.OneZwjSomeFix)
            {
                // With the OneZwjSomeFix option off, no fixture is treated as blocked, whatever
                // the disable map holds.
                return false;
            }
            // fixid goes into the conversion unchanged, so it is taken as a zero-based index here,
            // unlike Calculation, which subtracts 1.
            int nFixKey = DevFixNumConversion(fixid);
            if (Config.DicFixDisable != null && Config.DicFixDisable.ContainsKey(nFixKey))
            {
                if (Config.DicFixDisable[nFixKey])
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 检查夹具是否正常运行
        /// </summary>
        /// <param name="listChl">(Com.ChlBase)</param>
        /// <returns></returns>
        public bool CheckFixesIsRunning(List<Channel> listChl)
        {
            #region 卡片开始点打开不判断

            // In these two start modes the check always passes, without looking at any fixture.
            if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.GENERAL_8CH_SOC || _sysConfig.sysSet.StartModee == SystemSet.StartMode.GENERAL_SOLDENEX_DIADCR_VISION)
            {
                return true;
            }
            #endregion
            if (_config.OneZwjSomeFix)
            {
                // Channels are reduced to the first one seen for each device-unit pair, so each
                // pair is looked up only once.
                List<string> devunits = new List<string>();
                List<Channel> distincts = new List<Channel>();
                foreach (Channel chl in listChl)
                {
                    string devunit = $"{chl.DevID}-{chl.UnitID}";
                    if (!devunits.Contains(devunit))
                    {
                        devunits.Add(devunit);
                        distincts.Add(chl);
                    }
                }
                foreach (Channel chl in distincts)
                {
                    int fixid = FindFixNo(chl.DevID, chl.UnitID, chl.ChlID);
                    // Fixture numbers that are out of range or not found are skipped in this
                    // branch, and debug-mode fixtures are skipped too. The first remaining fixture
                    // whose progress is not Running, RunningDCR or RunningSOC makes the result
                    // false.
                    if (fixid > 0 && fixid <= _listFistureStatus.Count)
                    {
                        FixtureStatus fix = _listFistureStatus[fixid - 1];
                        if (fix.Modee != FixtureStatus.Mode.debug)
                        {
                            if (fix.Progres != FixtureStatus.Progress.Running && fix.Progres != FixtureStatus.Progress.RunningDCR && fix.Progres != FixtureStatus.Progress.RunningSOC)
                            {
                                return false;
                            }
                        }
                    }
                }
                return true;
            }
            else
            {
                // Only the first channel is checked, so listChl must be non-empty. Here, unlike
                // the branch above, a fixture number out of range gives false.
                Channel chl = listChl[0];
                int fixid = FindFixNo(chl.DevID, chl.UnitID, chl.ChlID);
                if (fixid <= 0 || fixid > _listFistureStatus.Count)
                {
                    return false;
                }
                FixtureStatus fix = _listFistureStatus[fixid - 1];
                if (fix.Modee == FixtureStatus.Mode.debug)
                {
                    return true;
                }
                if (fix.Progres != FixtureStatus.Progress.Running && fix.Progres != FixtureStatus.Progress.RunningDCR && fix.Progres != FixtureStatus.Progress.RunningSOC)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 计算夹具编号
        /// </summary>
        /// <param name="nDevID"></param>
        /// <param name="nUnitID"></param>
        /// <param name="nChlID"></param>
        /// <returns></returns>
        public int GetFixID(int nDevID, int nUnitID, int nChlID)
        {
            int n = 0;
            // Only unit and channel are matched, so the device ID does not affect which
            // configuration entry is found; the first match is used.
            var query = _config.ListFixtureConfig.Where(f => f.UnitID == nUnitID && f.ChlID == nChlID);
            if (query.Count() > 0)
            {
                // For device 3 with 4 fixtures per device and a configured FixID of 2, the result
                // is (3 - 1) * 4 + 2 = 10; it is 0 when no entry matches.
                n = (nDevID - 1) * _config.FixCountEachDev + query.ToList()[0].FixID;
            }
            return n;
        }


        /// <summary>
        /// 压缩的路径
        /// </summary>
        private string CompressFilePath
        {
            get
            {
                // A blank backup path falls back to D:\backupdata, and the CompressFile folder
                // with a trailing backslash is always appended.
                return $"{(string.IsNullOrWhiteSpace(Config.BackUpPath) ? "D:\\backupdata" : Config.BackUpPath)}{"\\CompressFile\\"}";
            }
        }

        /// <summary>
        /// 压缩的文件
        /// </summary>
        private string CompressFileName
        {
            get
            {
                // The name is the computer name, an underscore and today's date as yyyy-MM-dd.
                // Only GENERAL_JN_NDC passes the custom computer name settings to GetAtlName.
                if (StartModee == StartMode.GENERAL_JN_NDC)
                {
                    return $"{ComputerName.GetAtlName(false, _config.IsCustomComputerName, _config.ComputerName)}_{DateTime.Now.ToString("yyyy-MM-dd")}";
                }
                else
                {
                    return $"{ComputerName.GetAtlName()}_{DateTime.Now.ToString("yyyy-MM-dd")}";
                }
            }
        }

        /// <summary>
        /// 启动导出线程
        /// </summary>
        /// <param name="fix"></param>
        public void StartExportThread(FixtureStatus fix)
        {
            // Fixtures whose ID is already in the export list get a tip and no new thread.
            // ExportDataThread adds the ID to the list and removes it when it finishes.
            if (_lstCurrExportFixID.Contains(fix.FixtureID))
            {
                this.SendTip(fix.FixtureID, Common.Log.Leaver.MES, string.Format(Resource1.Export1Send1, fix.FixtureID));
                return;
            }

            // Exporting is set before the thread starts, and the thread's finally block clears it.
            fix.Exporting = true;

            // The field is overwritten with the new thread, so RefreshLanguage then reaches this
            // thread before it is started.
            _threadManualExoport = new Thread(new ParameterizedThreadStart(ExportDataThread));
            RefreshLanguage();
            _threadManualExoport.IsBackground = true;
            _threadManualExoport.Start(fix);
        }

        /// <summary>
        /// 导出数据的线程函数
        /// </summary>
        /// <param name="objFix"></param>
        public void ExportDataThread(object objFix)
        {
            bool sign = true;
            BTS.RefreshLanguage(_sysConfig.Language, null, true);

            // Any argument that is not a FixtureStatus ends the thread here, before the try block
            // and its cleanup.
            FixtureStatus fix = objFix as FixtureStatus;
            if (fix == null)
            {
                return;
            }

            try
            {
                // When AbnormalHints returns false, no export is attempted; the finally block
                // still clears the flag and the list entry.
                if (!AbnormalHints(fix))
                {
                    return;
                }

                // LM调试设备
                if (StartModee == SystemSet.StartMode.GENERAL_LM_Debug && fix.Modee == FixtureStatus.Mode.chl)
                {
                    SendContorOrder(MiniCellConfig.MTWControlType.FINISH_DEBUG, fix);
                }

                int fixNo = fix.FixtureID;
                if (StartModee == SystemSet.StartMode.GENERAL_8ChFTW_S4)
                {
                    // The FTW number is used only in the text of the tips; the list and all tips
                    // still use fix.FixtureID.
                    fixNo = GetFTWFixID(fix.FixtureID);
                }

                SendTip(fix.FixtureID, Common.Log.Leaver.Software, string.Format(Resource1.Export1Send2, fixNo));
                // FixErrorCount goes up on every export attempt that gets this far, whether or not
                // the export later succeeds.
                fix.FixErrorCount++;
                //在中途当有通道没走完导致导出失败则定时发送解锁包，将没走完的通道解锁
                TimeSpan diff = DateTime.Now - fix.LastFlushTime;
                foreach (int dev_id in fix.ListDevID)
                {
                    // The flush (unlock) request is sent at most once every 10 seconds per
                    // fixture. Its age is taken once before the loop, so every device is
                    // flushed in the same attempt.
                    if (diff.TotalSeconds >= 10)
                    {
                        SendTip(fix.FixtureID, Common.Log.Leaver.Device, string.Format(Resource2.DataIsNotUploaded, fixNo, dev_id));
                        // The device ID is cast to byte before UInt16, so only its low 8 bits are
                        // sent; for example 300 becomes 44.
                        _client.SendFlushDf(DeviceType, (UInt16)(byte)dev_id);
                        fix.LastFlushTime = DateTime.Now;
                    }
                }
                if (StartModee == SystemSet.StartMode.GENERAL_HL2ch
                    || StartModee == SystemSet.StartMode.GENERAL_5Ch_MATE_RATE_C4)
                {
                    // These two modes wait FTSOutputTraySuccess milliseconds before exporting;
                    // every other mode waits one second.
                    Thread.Sleep(FTSOutputTraySuccess);
                }
                else
                {
                    Thread.Sleep(1000);
                }
                // The ID is added under the same lock that the finally block uses to remove it.
                lock (_lockCurrExportFixID)
                {
                    _lstCurrExportFixID.Add(fix.FixtureID);
                }
                // History data and channel statistics are saved for every start mode, before the
                // mode-specific export below.
                HistoryData(fix);

                SetChlPrtStatistics(fix);

                if (SystemSet.IsM2(StartModee) || StartModee == SystemSet.StartMode.GENERAL_JY)
                {
                    // The &= operator does not short-circuit, so every export step runs even after
                    // an earlier one fails. Exported is true only if all of them succeed.
                    bool bRe = true;
                    if (_config.bIsBTSjudgeBar)
                    {
                        bRe &= ExportBTSjudgeBarData(fix);
                    }
                    else
                    {
                        bRe &= ExportM2AuData(fix);
                    }
                    if (_config.AutoExportTemp)
                    {
                        bRe &= AutoExport(fix);
                    }

                    if (StartModee == StartMode.GENERAL_8ChBTS_S11)
                    {
                        bRe &= ExportToSqlSZHX(fix);
                    }

                    fix.Exported = bRe;
                }
                else if (StartModee == StartMode.GENERAL_5ChPRIRALOR_HC || StartModee == StartMode.GENERAL_5Ch_MATE_RATE_C4)
                {
                    // This branch and most below do not assign fix.Exported here, so the failure
                    // count further down reads whatever the called routine set.
                    ExportPriralor8Ch(fix);
                }
                else if (StartModee == StartMode.GENERAL_8ChFTW_RateCap)
                {
                    KbGETData(fix);
                }
                else if (SystemSet.IsFTW(StartModee) && !_config.IsMesReform)
                {
                    ExportDataFTW(fix);
                }
                else if (StartMode.GENERAL_WINDING == StartModee)
                {
                    ExportZKHNData(fix);
                }
                else if (SystemSet.IsWX(StartModee))
                {
                    GetNdcDataWx(fix);
                }
                else if (StartModee == StartMode.GENERAL_DW_DCR_SOC
                   || StartModee == StartMode.GENERAL_2ChJD_DCR
                   || StartModee == StartMode.GENERAL_2ChJD_DCR_S1 || StartModee == StartMode.GENERAL_Packaging_Machine_S0
                   || StartModee == StartMode.GENERAL_DCIR_LSZJ
                   || StartModee == StartMode.GENERAL_Light_Soaking_S12
                   || StartModee == StartMode.GENERAL_Container_Sealing_S12)
                {
                    ExportDataDCR(fix);
                }
                else if (StartModee == StartMode.P8Ch_JINNENG)
                {
                    DataExportedJN(fix);
                }
                else if (StartModee == SystemSet.StartMode.FenXian_1ChJW_CkData)
                {
                    JQDCIR_fnExportData(fix);
                }
                else if (StartModee == SystemSet.StartMode.GENERAL_8ChXJTN)
                {
                    ExportXJTN(fix);
                }
                else if (StartModee == SystemSet.StartMode.GENERAL_8ChXJTN_S7)
                {
                    ExportXJTNSorting(fix);
                }
                else if (StartModee == SystemSet.StartMode.GENERAL_9ChF1_DCR || StartModee == SystemSet.StartMode.GENERAL_9ChF1_DCR_WH || StartModee == SystemSet.StartMode.GENERAL_MIRR || StartModee == SystemSet.StartMode.GENERAL_2ChF1_TCIR_THCIR || StartModee == SystemSet.StartMode.GENERAL_9ChF1_TCIR || StartModee == SystemSet.StartMode.GENERAL_9ChF1_THICIR || StartModee == SystemSet.StartMode.GENERAL_9ChF1_DCR_CW || StartModee == SystemSet.StartMode.GENERAL_9ChF1_DCIR
                    || SystemSet.IsL52AutoProject(StartModee) || SystemSet.IsQHAutoProject(StartModee) || SystemSet.IsC2AutoProject(StartModee))
                {
                    ExportShortingData(fix);
                }
                else if (StartModee == StartMode.GENERAL_LW || StartModee == StartMode.GENERAL_LW_1112_JL || StartModee == StartMode.GENERAL_LW_1112_JY || StartModee == StartMode.GENERAL_LW_1112_CON_S8 || StartModee == StartMode.GENERAL_Float_Pressure_S10)
                {
                    ExportLw112(fix);
                }
                else if (StartModee == StartMode.GENERAL_HCF1)
                {
                    ExportDALRONO256Data(fix);
                }
                else if (StartModee == SystemSet.StartMode.GENERAL_HLXJ_VRI || StartModee == SystemSet.StartMode.GENERAL_HLXJ_DCR_VRI
                    || StartModee == SystemSet.StartMode.GENERAL_7Ch_HLXJ_SOC || StartModee == SystemSet.StartMode.GENERAL_2Ch_QF_DCR || StartModee == SystemSet.StartMode.GENERAL_1ChSK_DCR
                    || StartModee == SystemSet.StartMode.GENERAL_2Ch_TRTION_DCIR || SystemSet.IsTJ_Space(StartModee)
                    || StartModee == SystemSet.StartMode.GENERAL_HLXJ_VRIENG || StartModee == SystemSet.StartMode.GENERAL_HLXJSECOND || StartModee == SystemSet.StartMode.GENERAL_HLXJSPACE
                    || StartModee == SystemSet.StartMode.GENERAL_HLXJ_DOUBLE)
                {
                    ExportAHLSData(fix);
                }
                else if (StartModee == StartMode.GENERAL_JMYW_KL)
                {
                    JMYW_fnExportDataChl(fix);
                }
                else if (StartModee == SystemSet.StartMode.GENERAL_HL2ch)
                {
                    HLNY_fnExportDataChl(fix);
                }
                else if (StartModee == SystemSet.StartMode.GENERAL_WX_DCR_1CH)
                {
                    WX_DCR_1CH_fnExportDataChl(fix);
                }
                else if (StartModee == SystemSet.StartMode.GENERAL_HX4_DCR)
                {
                    HX4_DCR_fnExportData(fix);
                }
                else if (StartModee == SystemSet.StartMode.GENERAL_HNSS_DCR)
                {
                    HNSS_fnExportDataChl(fix);
                }
                else if (StartModee == SystemSet.StartMode.GENERAL_HLQN || StartModee == SystemSet.StartMode.GENERAL_HLQN_DCR || StartModee == SystemSet.StartMode.GENERAL_SECOND_KX)
                {
                    ExportKXData(fix);
                }
                else if (StartModee == SystemSet.StartMode.JSWT_ATL_8CH)
                {
                    ExportHZHPData(fix);
                }
                else if (StartModee == SystemSet.StartMode.P1Ch_DSYZ || StartModee == SystemSet.StartMode.DCR_DSYZ)
                {
                    ExportDZDSData(fix);
                }
                else if (StartModee == StartMode.GENERAL_HNSS_Debug_20240327
                    || StartModee == StartMode.GENERAL_2Ch_DSP_DCR || StartModee == StartMode.GENERAL_2Ch_DSP_DCIR)
                {
                    fix.Exported = AutoExport(fix);
                }
                else if (StartModee == StartMode.GENERAL_SNWZ_DCR)
                {
                    ExportWLD(fix);
                }
                else if (StartModee == StartMode.GENERAL_DGSJ_DCIR)
                {
                    Export_DGSJ_DCIR(fix);
                }
                else if (StartModee == StartMode.GENERAL_WH_LTHD)
                {
                    ExportWH_LT_AutoData(fix);
                }
                else if (StartModee == StartMode.GENERAL_GARRIVAN_VRI)
                {
                    ExportGARRIVAN(fix);
                }
                else if (StartModee == StartMode.GENERAL_SOLDENEX_DIADCR_VISION)
                {
                    ExportSOLDENEX(fix);
                }
                else if (StartModee == StartMode.GENERAL_YD_DCR_S1)
                {
                    // Data is exported only after GetTestResultFromBTS800 succeeds; otherwise
                    // nothing is exported in this pass.
                    if (GetTestResultFromBTS800(fix))
                    {
                        ExportData(fix);
                    }
                }
                else if (StartModee == StartMode.GENERAL_DZDS_DCIR_S7)
                {
                    bool bRe = true;
                    bRe &= ExportDZDS_DCIR_S7Data(fix);
                    if (_config.AutoExportTemp)
                    {
                        bRe &= AutoExport(fix);
                    }
                    // Exported is set only on success and is not set back to false here.
                    if (bRe)
                    {
                        fix.Exported = true;
                    }
                }
                else if (_sysConfig.sysSet.StartModee == StartMode.GENERAL_DZDS_DCIR_S7_Debug2)
                {
                    // Exported becomes true only when DZDS_ManualUpload returns true; the method
                    // is called in every pass of this branch.
                    if (sign & DZDS_ManualUpload(fix))
                    {
                        fix.Exported = true;
                    }
                }
                else
                {
                    //导出旧表
                    ExportData(fix);
                }

                // Thresholds of 0 or less fall back to 5 and 10. With those defaults, failures 5
                // to 9 send a tip with 10, and failure 10 onward sends a tip with 30. ExportErrNum
                // is not reset in this method.
                if (!fix.Exported)
                {
                    fix.ExportErrNum++; // 导出失败
                    int nWait10Count = _config.ExportFailWait10Count;
                    int nWait30Count = _config.ExportFailWait30Count;
                    if (nWait10Count <= 0)
                    {
                        nWait10Count = 5;
                    }
                    if (nWait30Count <= 0)
                    {
                        nWait30Count = 10;
                    }
                    if (fix.ExportErrNum >= nWait30Count)
                    {
                        this.SendTip(fix.FixtureID, Common.Log.Leaver.MES, string.Format(ResourceN.ExportErrNum, fix.ExportErrNum, nWait30Count, 30));
                    }
                    else if (fix.ExportErrNum >= nWait10Count)
                    {
                        this.SendTip(fix.FixtureID, Common.Log.Leaver.MES, string.Format(ResourceN.ExportErrNum, fix.ExportErrNum, nWait10Count, 10));
                    }
                }

                // Memory is cleared only after an export that raised no exception.
                ClearMemory.Clear();
            }
            catch (ThreadAbortException ex)
            {
                // The runtime raises ThreadAbortException again at the end of this catch, but the
                // finally block below still runs.
                LogFile.LogErr("ThreadAbort()" + ex.ToString());
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
            finally
            {
                // Whatever the outcome, the Exporting flag and the list entry are cleared, so
                // StartExportThread can start another export for this fixture.
                fix.Exporting = false;
                lock (_lockCurrExportFixID)
                {
                    _lstCurrExportFixID.Remove(fix.FixtureID);
                }
            }
        }

        /// <summary>
        /// BTS自动判断导出数据
        /// </summary>
        /// <param name="fix"></param>
        private bool ExportBTSjudgeBarData(FixtureStatus fix)
        {
            // The temperature and pressure export must succeed first. The result is then true only
            // when progress is Export, ExportDCR or ExportSOC, in which case ExportErrCnt is reset
            // to 0. Any other progress state sends a tip with the progress text and returns false.
            try
            {
                if (!ExportCdiskChlTemPressure(fix))
                {
                    return false;
                }
                if (fix.Progres != FixtureStatus.Progress.Export && fix.Progres != FixtureStatus.Progress.ExportDCR && fix.Progres != FixtureStatus.Progress.ExportSOC)
                {
                    this.SendTip(fix.FixtureID, Common.Log.Leaver.MES, string.Format(Resource1.Export1Send3, FixtureStatus.Text(fix.Progres)));
                    return false;
                }
                else
                {
                    this.SendTip(fix.FixtureID, Common.Log.Leaver.Software, Common.Resource.Resource.Export0Send2);
                    fix.ExportErrCnt = 0;
                    return true;
                }
            }
            catch (Exception ex)
            {
                // Only the exception message is logged, and the method returns false.
                LogFile.LogErr(string.Format("BTS自动判断导出数据错误:{0}", ex.Message));
                return false;
            }
        }

        /// <summary>
        /// 按照mes写的最大屏蔽数判断
        /// </summary>
        /// <param name="status"></param>
        /// <returns></returns>
        private bool JudgeExportByProtectedChlCount(FixtureStatus status, List<FixtureConfig> listFixtureConfig)
        {
            bool loadresuult = false;
            // The count of protected and stopped channels is compared with the limit for retest or
            // normal material.
            int stopCount = GetChlProtectAndStopCount(status, listFixtureConfig);
            int maxCount = 0;
            if (status.Retest)
            {
                Common.LogFile.LogHit(string.Format("<==JudgeExportByProtectedChlCount() 复测料判断NG通道:{0}", Config.MaxRetestProtectChlCount));
                maxCount = Config.MaxRetestProtectChlCount;
            }
            else
            {
                maxCount = Config.MaxProtectChlCount;
            }
            // A limit of 0 means no limit, so export is allowed whatever the count.
            if (maxCount == 0)
            {
                loadresuult = true;
            }
            else
            {
                // Reaching the limit blocks export: with a limit of 3, a count of 3 returns false
                // and a count of 2 returns true.
                if (stopCount >= maxCount)
                {
                    this.SendTip(status.FixtureID, Common.Log.Leaver.MES, string.Format(Resource1.Export1Send10, stopCount, maxCount));
                    loadresuult = false;
                }
                else
                {
                    loadresuult = true;
                }
            }
            return loadresuult;
        }
    }

}
