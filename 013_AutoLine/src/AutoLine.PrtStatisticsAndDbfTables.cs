/*
 * Gathers per-channel capacity figures from a MySQL result and judges whether enough channels are
 * covered, computes a mean and population sigma for such figures, and queues result updates for
 * monthly step voltage tables. For a finished fixture it walks each channel's NDC log records,
 * turns alarm or finish entries of error level into PrtStatistics rows, and hands insert
 * statements for a monthly PrtStatistics table to a background thread through a locked shared
 * list. It also drives the customised export. It keeps two in-memory lists of cell name and
 * schedule records, loaded from and rewritten to DBF files, pruned by configured counts and
 * de-duplicated on insert. A last check reports whether every aux channel of a fixture has
 * IsXwjOnline set.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using Common;
using Common.DBF;
using static Common.Log;
using Common.Ndc;
using Common.Resource;
using Network;

namespace AutoLine
{
	/// <summary>
	/// 自动化产线
	/// </summary>
	public partial class AutoLine
	{
		#region 查询通道容量

		/// <summary>
		/// 查询厚极片通道容量
		/// </summary>
		/// <param name="fix"></param>
		/// <param name="strSql"></param>
		/// <param name="dicChlCap"></param>
		/// <param name="nChlCount"></param>
		/// <param name="dicMaxCount"></param>
		/// <param name="nTestCount"></param>
		/// <param name="strTable"></param>
		/// <returns></returns>
		public bool QueryStepCap(FixtureStatus fix, string strSql, Dictionary<int, List<double>> dicChlCap, int nChlCount, Dictionary<int, int> dicMaxCount, int nTestCount, string strTable, bool bTrimRetest = true, bool bTrimPrt = true)
		{
			// Runs strSql once and reuses its rows for every channel 1..nChlCount. A channel whose
			// count in dicMaxCount, or failing that from GetTsetCountLock, exceeds nTestCount gets
			// matching row capacities appended to dicChlCap; any other channel counts as full at
			// once. Returns true only when full channels exceed half of nChlCount with integer
			// division, e.g. nChlCount 5 needs at least 3 and nChlCount 4 also needs 3. Any
			// exception is logged and gives false, leaving dicChlCap with whatever was added so
			// far.
			try
			{
                DataView dtResolatData = MySqlHelper.Execute(((OnLineEx)_client).SvrIP, strSql, false);

				// Counts channels that either need no more data or reached a row with test_count
				// 1.
				int FullChlCount = 0;

				for (int chl = 1; chl < nChlCount + 1; chl++)
				{
                    // GetTsetCountLock is consulted only for channels that fail this dicMaxCount
                    // check.
                    if (dicMaxCount.ContainsKey(chl) && dicMaxCount[chl] > nTestCount)
                    {

                        #region 1

                        // When dicChlCap already holds a list for the channel, that same list
                        // object is extended, so earlier capacities stay and new ones follow them.
                        List<double> listChlCap = new List<double>();
                        if (dicChlCap.ContainsKey(chl))
                        {
                            listChlCap = dicChlCap[chl];
                        }


                        // Every row is scanned again for each channel, so the work grows with rows
                        // times channels; rows of other channels are filtered out by fix_chl_id
                        // below.
                        for (int i = 0; i < dtResolatData.Count; i++)
                        {
                            double cap = Sql.ParseDouble(dtResolatData, i, "step_cap");
                            int fix_chl_id = Sql.ParseInt32(dtResolatData, i, "fix_chl_id");

                            // With bTrimRetest, rows flagged is_Retest = 1 never contribute a
                            // capacity.
                            if (bTrimRetest)
                            {
                                if (Sql.ParseInt32(dtResolatData, i, "is_Retest") == 1)
                                {
                                    continue;
                                }
                            }

                            // In this branch bTrimPrt drops rows with step_bad = 1 and also rows
                            // whose result is anything but 0.
                            if (bTrimPrt)
                            {
                                uint strstepbad = Sql.ParseUInt32(dtResolatData, i, "step_bad");
                                uint tesresult = Sql.ParseUInt32(dtResolatData, i, "result");

                                if (strstepbad == 1 || tesresult != 0)
                                {
                                    continue;
                                }
                            }


                            // The filters above run first, so a skipped row never reaches the
                            // test_count check even for this channel.
                            if (fix_chl_id == chl)
                            {
                                int TestCount = Sql.ParseInt32(dtResolatData, i, "test_count");
                                listChlCap.Add(cap);
                                #region 减少查表
                                // A row with test_count 1 is added, marks the channel full and
                                // ends the scan for it, so rows after it in the query's order are
                                // ignored; capacities from earlier matching rows stay in the list.
                                if (TestCount == 1)
                                {
                                    FullChlCount += 1;
                                    break;
                                }
                                #endregion
                            }
                        }




                        // For an existing key this reassigns the same list; for a new key it adds
                        // the newly built list.
                        if (dicChlCap.ContainsKey(chl))
                        {
                            dicChlCap[chl] = listChlCap;
                        }
                        else
                        {
                            dicChlCap.Add(chl, listChlCap);
                        }

                        #endregion

                    }
                    else if (GetTsetCountLock(fix, chl,strTable) > nTestCount)
                    {
                        #region 2

                        // Second branch, reached when dicMaxCount has no larger count; it collects
                        // the same way as the first, except that bTrimPrt here drops only step_bad
                        // = 1 rows and keeps rows with a non-zero result.
                        List<double> listChlCap = new List<double>();
                        if (dicChlCap.ContainsKey(chl))
                        {
                            listChlCap = dicChlCap[chl];
                        }



                        for (int i = 0; i < dtResolatData.Count; i++)
                        {
                            double cap = Sql.ParseDouble(dtResolatData, i, "step_cap");
                            int fix_chl_id = Sql.ParseInt32(dtResolatData, i, "fix_chl_id");



                            if (bTrimRetest)
                            {
                                if (Sql.ParseInt32(dtResolatData, i, "is_Retest") == 1)
                                {
                                    continue;
                                }
                            }

                            if (bTrimPrt)
                            {
                                uint strstepbad = Sql.ParseUInt32(dtResolatData, i, "step_bad");

                                // Unlike the first branch, the result column is not read here.
                                if (strstepbad == 1)
                                {
                                    continue;
                                }
                            }

                            if (fix_chl_id == chl)
                            {
                                int TestCount = Sql.ParseInt32(dtResolatData, i, "test_count");
                                listChlCap.Add(cap);

                                #region 减少查表
                                // Same early stop as the first branch: the first matching row with
                                // test_count 1 counts the channel full.
                                if (TestCount == 1)
                                {
                                    FullChlCount += 1;
                                    break;
                                }
                                #endregion
                            }
                        }

                        if (dicChlCap.ContainsKey(chl))
                        {
                            dicChlCap[chl] = listChlCap;
                        }
                        else
                        {
                            dicChlCap.Add(chl, listChlCap);
                        }

                        #endregion
                    }
                    else
                    {
                        // Channels whose test count does not exceed nTestCount are taken as
                        // already complete and read no rows.
                        FullChlCount += 1;
                    }

                }

				//超过一半通道容量均在范围内
				if (FullChlCount > nChlCount / 2)
				{
					return true;
				}

				return false;


			}
			catch (Exception err)
			{
				Common.LogFile.LogErr(string.Format("QueryStepCap {0}", err.ToString()));
				return false;
			}
		}

		/// <summary>
		/// 求Sigma
		/// </summary>
		/// <param name="listMinVol"></param>
		/// <param name="Mean"></param>
		/// <param name="Sigma"></param>
		/// <returns></returns>
		public bool GetSingleStepCapSigma(List<double> listMinVol, out double Mean, out double Sigma)
		{
			// Outputs are set to 0 first so a failed call still leaves defined values.
			Mean = 0;
			Sigma = 0;

			// Computes the mean rounded to 4 decimals, then the population standard deviation
			// around that rounded mean, dividing by Count and not Count - 1, and rounds it to 6
			// decimals. Example: 1, 2, 3 gives mean 2, squared deviations summing to 2, 2 / 3 ≈
			// 0.666667 and sigma 0.816497. An empty list makes Average throw, and a null list
			// throws too; both are logged and return false with zeros.
			try
			{
				//求平均值
				double avg = Math.Round(listMinVol.Average(), 4);

				double sumAlph = listMinVol.Sum(p => Math.Pow(p - avg, 2));

				Sigma = Math.Sqrt(sumAlph / listMinVol.Count);
				Sigma = Math.Round(Sigma, 6);
				Mean = avg;

				return true;
			}
			catch (Exception err)
			{
				Common.LogFile.LogErr(string.Format("GetSingleStepSigma {0}", err.ToString()));
				return false;
			}
		}

		/// <summary>
		/// 同步工序数据表内的result
		/// </summary>
		/// <param name="chl"></param>
		private void UpdateResultTostep_vol_data(string FormationName, int nResult, Channel chl, List<string> listSql)
		{
			//实验总装模式
			if (StartModee == SystemSet.StartMode.FactoryNormal || StartModee == SystemSet.StartMode.WanGT
				|| StartModee == SystemSet.StartMode.FactoryNormal_ZJ || StartModee == SystemSet.StartMode.Normal)
			{
				// Only the four listed start modes do anything; in all others listSql is left
				// unchanged. The update is queued in listSql and not executed here, so the caller
				// decides when it runs.
				string strSql = string.Empty;
				string TableName = string.Empty;
				// Looks back over twelve months, i from 0 to 11, at tables named step_vol_data1_
				// plus the yyyyMM of the month i months before today, and stops at the first
				// existing table holding a row with this test_name. If none matches, TableName
				// keeps the name tried last, eleven months back, whether or not that table exists.
				for (int i = 0; i <= 11; i++)
				{
					TableName = "step_vol_data1_" + DateTime.Today.AddMonths(-i).ToString("yyyyMM");
					if (CheckTableExist(TableName))
					{
						// The test name is escaped before being placed in quotes; this select runs
						// once per existing monthly table until one returns rows.
						strSql = "select * from " + TableName + " where test_name = '" + EscapeSqlText_PrtStatisticsAndDbfTables(FormationName) + "'";

                        if (MySqlHelper.Execute(((OnLineEx)_client).SvrIP, strSql, false).Count > 0)
						{
							break;
						}
					}
				}

				// The update targets this channel's rows by unit_id and chl_id within the test;
				// nResult is an int, so it is written unquoted.
				strSql = "update " + TableName + " set result = " + nResult.ToString() + " where test_name = '" + EscapeSqlText_PrtStatisticsAndDbfTables(FormationName) + "' and unit_id = " + chl.UnitID.ToString() + " and chl_id = " + chl.ChlID.ToString() + ";";
				listSql.Add(strSql);


			}
        }

        /// <summary>
        /// 转义SQL字符串中的特殊字符
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string EscapeSqlText_PrtStatisticsAndDbfTables(string value)
        {
            // Null becomes an empty string, so callers always get a value to place between quotes.
            if (value == null)
            {
                return string.Empty;
            }
            // Doubles each backslash and each single quote, so a'b\c becomes a''b\\c and stays one
            // literal inside '...'.
            return value.Replace("\\", "\\\\").Replace("'", "''");
        }

        #endregion

        #region 不良统计

        ///<summary>
        ///统计通道不良日志
        ///</summary>
        private void SetChlPrtStatistics(FixtureStatus fix)
        {
            // One NdcFile is shared by all channels of the fixture and closed once in the finally
            // block, whatever path the method leaves by.
            NdcFile ndc = new NdcFile();
            try
            {
                // Runs only in Success mode or a mode SystemSet.IsCATL accepts; otherwise nothing
                // is recorded.
                if (StartModee == SystemSet.StartMode.Success || SystemSet.IsCATL(StartModee))
                {
                    if (((OnLineEx)_client).SvrVersion >= Common.Version.ServerVersion.NX) // servers of the 8 series (NX) and later, the version the rest of AutoLine tests (>= 2048)
                    {
                        // FixtureID is passed minus one, so fixture 3 reads configuration entry 2.
                        List<FixtureConfig> listFix = GetlistFixtureConfig(fix.FixtureID - 1);
                        List<PrtStatistics> listPrt = new List<PrtStatistics>();

                        // Fixtures failing the formation name or finish checks get no statistics
                        // and no save.
                        if (!CheckFormationName(fix))
                        {
                            return;
                        }

                        if (!CheckFinsh(fix, listFix))
                        {
                            return;
                        }

                        #region 初始化不良统计信息
                        // In these two modes barcodes are fetched when the fixture has none, and
                        // results are initialised with -1 before the log scan.
                        if (StartModee == SystemSet.StartMode.Short || StartModee == SystemSet.StartMode.YouJi_MKFL)
                        {
                            if (fix.ListBarcode == null || fix.ListBarcode.Count == 0)
                            {
                                GetShortingInfo(fix);
                                GetShortingBar(fix);
                            }
                            InitFormationResult(fix, -1);
                        }
                        #endregion

                        foreach (FixtureConfig item in listFix)
                        {
                            // Channels rejected by EliminationNoStartChl are skipped entirely.
                            if (!EliminationNoStartChl(fix, item))
                            {
                                continue;
                            }

                            Channel chl = LookForChl(fix.FixtureID, item, false);

                            // When no main path is known for this index, FilePathMain keeps the
                            // value the shared NdcFile already had.
                            if (fix.DicMainNdcPath.ContainsKey(item.Index))
                            {
                                ndc.FilePathMain = fix.DicMainNdcPath[item.Index];
                            }

                            BTSDALib.BTSData.AddMoveNdcFile(chl, ndc, null, true);

                            // One channel that cannot be opened ends the whole method: a tip and a
                            // log line are written, and rows collected for earlier channels are
                            // not saved.
                            if (!ndc.OpenFile(true, false))
                            {
                                SendTip(fix.FixtureID, Leaver.CtrlSrv, String.Format(Common.Resource.Resource1.Export1Send9, item.Remark));
                                Common.LogFile.LogErr(String.Format("导出数据失败，通道{0}打开数据失败", item.Remark));
                                return;
                            }

                            // Count of key 0 records; in CATL modes it is compared with each log
                            // entry's SeqID(true).
                            uint NdcStaelLen = ndc.DataCount(0, 0);

                            // Log records are counted under AuxKey.GetLogKey() and addressed from
                            // 1, hence Seek with i + 1.
                            uint TotalCount = ndc.DataCount(AuxKey.GetLogKey(), 0);
                            for (uint i = 0; i < TotalCount; i++)
                            {
                                ndc.Seek(AuxKey.GetLogKey(), i + 1);
                                if (ndc.IsOK())
                                {
                                    WorkType.type type = ndc.WorkTypee();
                                    uint code = ndc.LogCode();
                                    // If DicLogs throws for an unknown code, the outer catch logs
                                    // it and none of the fixture's rows are saved.
                                    DevLogItem log = DevLog.GetInstance(DeviceType).DicLogs[code];

                                    // In CATL modes only the log entry whose SeqID(true) equals
                                    // the key 0 count is judged: an alarm or finish of exactly
                                    // Error level sets the channel's TestResult to 0 and records
                                    // it, while any other entry there sets TestResult to 1.
                                    if (SystemSet.IsCATL(StartModee))
                                    {
                                        if (NdcStaelLen == ndc.SeqID(true))
                                        {
                                            if ((type == WorkType.type.eLogAlarm || type == WorkType.type.eLogFinish)
                                                && log.LogLeaverr == DevLogItem.LogLeaver.Error)
                                            {
                                                fix.ListTestResult[item.Index].TestResult = 0;
                                                // Seeking key 0 to the same sequence makes the time,
                                                // voltage and current that GetPrtChl reads come from
                                                // that record.
                                                ndc.Seek(0, ndc.SeqID(true));
                                                GetPrtChl(fix, item, ndc, ref listPrt, log);
                                                // Skips the TestResult = 1 assignment below for this
                                                // entry.
                                                continue;
                                            }
                                            fix.ListTestResult[item.Index].TestResult = 1;
                                        }
                                    }
                                    else if (type == WorkType.type.eLogAlarm || type == WorkType.type.eLogFinish)
                                    {
                                        // Outside CATL modes any alarm or finish entry at Error
                                        // level or above is recorded, so one channel can add
                                        // several rows.
                                        if (log.LogLeaverr >= DevLogItem.LogLeaver.Error)
                                        {
                                            ndc.Seek(0, ndc.SeqID(true));
                                            GetPrtChl(fix, item, ndc, ref listPrt, log);
                                        }
                                    }
                                }
                            }
                        }

                        // Called even when listPrt is empty; the table is still created and the
                        // save thread still started.
                        SavePrtStatistics(fix, listPrt);
                    }
                }
            }
            catch (Exception err)
            {
                Common.LogFile.LogErr("GetPrtChl()" + err.ToString());
            }
            finally
            {
                ndc.CloseFile();
            }
        }

        /// <summary>
        /// 获取不良通道
        /// </summary>
        /// <param name="fix"></param>
        /// <param name="item"></param>
        /// <param name="ndc"></param>
        /// <param name="listprt"></param>
        /// <param name="log"></param>
        private void GetPrtChl(FixtureStatus fix, FixtureConfig item, NdcFile ndc, ref List<PrtStatistics> listprt, DevLogItem log)
        {

            // Builds one PrtStatistics row. Any exception, for instance from the barcode lookup,
            // is logged and the row is not added, while the caller carries on with the next log
            // entry.
            try
            {
                uint testid = GetTestID(fix, item);
                Channel chl = LookForChl(fix.FixtureID, item, false);
                // The barcode is looked up in MySQL by device type, device, unit, channel and test
                // id.
                string barcode = MySql.GetBarcode(((OnLineEx)_client).SvrIP, (byte)chl.DevType, chl.DevID, chl.UnitID, chl.ChlID, testid);
                PrtStatistics prt = new PrtStatistics();
                prt.TestName = fix.FormationName;
                prt.TestId = testid;
                // Time, voltage and current come from whatever record the NdcFile was last moved
                // to, so the caller seeks before calling.
                prt.TestTime = ndc.ATimeStr(false);
                prt.BarCode = barcode;
                prt.FixID = fix.FixtureID;
                // FixChlId is the 1-based position in the fixture, e.g. index 0 becomes 1; it is
                // assigned again below with the same value.
                prt.FixChlId = item.Index + 1;
                prt.StepID = FilterCtrl(fix, ndc);
                prt.Volt = ndc.Volt(Common.Unit.UnitIndex.Volt);
                prt.Current = ndc.Curr(Common.Unit.UnitIndex.Curr);
                prt.PrtCode = log.LogCode;
                prt.PrtReason = log.PrtCh;
                prt.FixChlId = item.Index + 1;
                prt.DevType = (byte)chl.DevType;
                prt.DevID = chl.DevID;
                prt.UnitID = chl.UnitID;
                prt.ChlID = chl.ChlID;
                prt.SeqID = ndc.SeqID(true);


                listprt.Add(prt);
            }
            catch (Exception err)
            {
                Common.LogFile.LogErr("SetChlPrtStatistics()" + err.ToString());
            }

        }

        /// <summary>
        /// 保存不良日志记录
        /// </summary>
        /// <param name="fix"></param>
        /// <param name="listPrtStatistics"></param>
        private void SavePrtStatistics(FixtureStatus fix, List<PrtStatistics> listPrtStatistics)
        {
            try
            {
                // The table name follows the month of saving, PrtStatistics_ plus yyyyMM, not the
                // month of the test.
                string TableName = "PrtStatistics_" + DateTime.Now.ToString("yyyyMM");


                // CREATE TABLE IF NOT EXISTS runs on every save, so a new month's table appears on
                // its first save.
                CreatePrtStatisticsTable(TableName);

                // Building the statements queries the table once per row to skip ones already
                // stored.
                List<string> sqls = GetPrtStatisticsSql(listPrtStatistics, TableName);

                #region 启动多线程保存
                // The save thread is created only while the field is null, so it is started once,
                // and it is marked background so it does not keep the process alive.
                if (_threadPrtStatistics == null)
                {
                    _threadPrtStatistics = new Thread(RunThreadSaveStepVolTable);
                    _threadPrtStatistics.IsBackground = true;
                    _threadPrtStatistics.Start();
                }


                // Statements are only queued here under lockSavePrtStatistics; nothing is inserted
                // in this method.
                lock (lockSavePrtStatistics)
                {
                    lisPrtStatisticsSql.AddRange(sqls);
                }

                #endregion
            }
            catch (Exception error)
            {
                LogFile.LogErr("SavePrtStatistics()" + error.ToString());
            }
        }

        /// <summary>
        /// 创建数据表
        /// </summary>
        /// <param name="strTableName"></param>
        /// <returns></returns>
        private void CreatePrtStatisticsTable(string strTableName)
        {
            try
            {
                // The primary key spans test id, device type, device, unit, channel, step and
                // seqid, so each log sequence of a channel step is one row; a failure is only
                // logged.
                string sqlCreate = "CREATE TABLE IF NOT EXISTS " + strTableName + " ( " +
                                             "`test_id` int(10) unsigned NOT NULL DEFAULT '0' ," +
                                             "`test_name` varchar(40) NOT NULL DEFAULT ''," +
                                             "`prtcode`  int(10) unsigned NOT NULL DEFAULT '0' ," +
                                             "`seqid`  int(10) unsigned NOT NULL DEFAULT '0' ," +
                                             "`fix_id` tinyint(3) unsigned NOT NULL DEFAULT '0' ," +
                                             "`fix_chl_id` int(10) unsigned NOT NULL DEFAULT '0' ," +
                                             "`dev_type` tinyint(3) unsigned NOT NULL DEFAULT '0' ," +
                                             "`dev_id` tinyint(3) unsigned NOT NULL DEFAULT '0' ," +
                                             "`unit_id` tinyint(3) unsigned NOT NULL DEFAULT '0' ," +
                                             "`chl_id` tinyint(3) unsigned NOT NULL DEFAULT '0' ," +
                                             "`step_id` smallint(5) unsigned DEFAULT '1'," +
                                             "`barcode` varchar(40) NOT NULL DEFAULT ''," +
                                             "`volt` int(11) NOT NULL DEFAULT '0'," +
                                             "`current` int(11) NOT NULL DEFAULT '0'," +
                                             "`prt_time` datetime DEFAULT NULL," +
                                             "`prtresion` varchar(1000) NOT NULL DEFAULT ''," +
                                             "`upd_dt` timestamp NOT NULL DEFAULT CURRENT_TIMESTAMP ON UPDATE CURRENT_TIMESTAMP , " +
                                             "PRIMARY KEY(`test_id`,`dev_type`,`dev_id`,`unit_id`,`chl_id`,`step_id`,`seqid`), " +
                                             "KEY `test_time` (`prt_time`), " +
                                             "KEY `test_name` (`test_name`)) ENGINE = InnoDB;";
                MySqlHelper.ExecuteNonQuery(((OnLineEx)_client).SvrIP, sqlCreate);
            }
            catch (Exception err)
            {
                Common.LogFile.LogErr(err.ToString());
            }
        }

        /// <summary>
        /// 组件PrtSvr.exe需要保存的数据
        /// </summary>
        /// <param name="listPrtStatistics"></param>
        /// <param name="strTableName"></param>
        /// <returns></returns>
        public List<string> GetPrtStatisticsSql(List<PrtStatistics> listPrtStatistics, string strTableName)
        {
            // Returns whatever statements were built before an exception, so a failure partway
            // yields a shorter list rather than none.
            List<string> sqls = new List<string>();
            try
            {
                foreach (PrtStatistics tempPrt in listPrtStatistics)
                {
                    // The existence check matches test_name, step_id, fix_id and fix_chl_id, a
                    // coarser key than the primary key, so a second entry for the same channel and
                    // step is dropped even with another seqid. It reads only the table, so entries
                    // within one list are not compared with each other.
                    string sql = "select * from " + strTableName + " where test_name = '" + EscapeSqlText_PrtStatisticsAndDbfTables(tempPrt.TestName) + "' and step_id = " + tempPrt.StepID.ToString() + " and fix_id = " + tempPrt.FixID.ToString() + " and fix_chl_id = " + tempPrt.FixChlId.ToString() + "";
                    if (MySqlHelper.Execute(((OnLineEx)_client).SvrIP, sql, false).Count <= 0)
                    {
                        // Text fields are escaped and quoted, numbers are written bare; TestTime
                        // goes as text into the datetime column prt_time.
                        sql = "insert into " + strTableName + " (test_id,test_name,prtcode,seqid,fix_id,fix_chl_id,dev_type,dev_id,unit_id,chl_id,step_id,barcode,volt,current,prt_time,prtresion)" +
                              " values (" + tempPrt.TestId.ToString() + ",'" + EscapeSqlText_PrtStatisticsAndDbfTables(tempPrt.TestName.ToString()) + "'," + tempPrt.PrtCode.ToString() + "," + tempPrt.SeqID.ToString() + "," + tempPrt.FixID.ToString() + "," + tempPrt.FixChlId.ToString() + "," + tempPrt.DevType.ToString() + "," + tempPrt.DevID.ToString() + "," + tempPrt.UnitID.ToString() + "," + tempPrt.ChlID.ToString() + "," + tempPrt.StepID.ToString() + ",'" + EscapeSqlText_PrtStatisticsAndDbfTables(tempPrt.BarCode.ToString()) + "'," + tempPrt.Volt.ToString() + "," + tempPrt.Current.ToString() + ",'" + EscapeSqlText_PrtStatisticsAndDbfTables(tempPrt.TestTime.ToString()) + "','" + EscapeSqlText_PrtStatisticsAndDbfTables(tempPrt.PrtReason) + "')";
                        sqls.Add(sql);
                    }
                }
            }
            catch (Exception error)
            {
                LogFile.LogErr(error.ToString());
            }
            return sqls;
        }


        #endregion



        #region 自动出组装格式数据




        /// <summary>
        /// 自动导出组装数据
        /// </summary>
        /// <param name="fix"></param>
        public bool AutoExport(FixtureStatus fix)
        {
            // With AutoExportTemp off the fixture is reported with a tip and true, so the caller
            // treats the export as done.
            if (!_config.AutoExportTemp)
            {
                SendTip(fix.FixtureID, Leaver.CtrlSrv, Resource.noSelectCustomExport);
                return true;
            }
            List<FixtureConfig> listFix = GetlistFixtureConfig(fix.FixtureID - 1);

            //判断配方是否正确
            if (!CheckFormationName(fix))
            {
                return false;
            }

            #region 是否判断完成状态可导出
            // With OneZwjSomeFix, a fixture whose channels have not all written the test note
            // blocks export in production mode; in any other mode it is logged as forced and the
            // export goes on.
            if (_config.OneZwjSomeFix)
            {
                if (!CheckSingleFixAllChlWriteTestNote(fix, listFix))
                {
                    if (fix.Modee == FixtureStatus.Mode.production)
                    {
                        return false;
                    }
                    Common.LogFile.LogErr(string.Format("夹具{0} 强制导出数据，不判断完成标志数量", fix.FixtureID));
                }
            }

            if (!CheckFinsh(fix, listFix))
            {
                return false;
            }
            #endregion

            // IsHistory true plus the fixture's formation name, id and device list describe the
            // run to the export process.
            AutoLinePlusConfig.FixStatusPlus fixStatusPlus = new AutoLinePlusConfig.FixStatusPlus();
            fixStatusPlus.FormationName = fix.FormationName;
            fixStatusPlus.FixtureID = fix.FixtureID;
            fixStatusPlus.IsHistory = true;
            fixStatusPlus.ListDevID = fix.ListDevID;

            AutoLineLogistics.Process.Export.ExportData.Customize customize = new AutoLineLogistics.Process.Export.ExportData.Customize();
           

            // Only NormalNw_NO_NG writes CSV as UTF-8; other modes keep Customize's own encoding.
            if (StartModee == SystemSet.StartMode.NormalNw_NO_NG)
            {
                customize.CsvWriteEncoding = System.Text.Encoding.UTF8;
            }

            // The export module reads the client from this shared singleton, so it is set before
            // StartExport.
            AutoLineLogistics.Static.ConfigVariable.Instance.Client = _client;

            //获取当前夹具号
            GetZwjDevID(fix.FixtureID, listFix[0].DevID);
            // The Priralor8CH0Send10 tip is sent whatever StartExport returns.
            bool Flag = customize.StartExport(fixStatusPlus);
            SendTip(fix.FixtureID, Leaver.Guide, Resource.Priralor8CH0Send10);
            return Flag;
        }
        #endregion


        #region 描述模式
        /// <summary>
        /// 描述模式下保存的表对象个数
        /// </summary>
        private int SaveFixtureTableCount
        {
            get
            {
                // Number of fixtures' worth of records kept, read from Config on each access.
                return this.Config.BisExportTableDataCount;
            }
        }
        //描述模式下保存的名称的完整文件路径
        private string CellNameTableFilePath
        {
            // Falls back to a fixed default folder when BackUpPath is blank; the file name is
            // joined with a backslash.
            get { return string.Format(@"{0}\{1}", string.IsNullOrWhiteSpace(Config.BackUpPath) ? @"D:\backupdata" : Config.BackUpPath, CellNameTableFileName); }
        }
        //时间表的完整文件路径
        private string ScheduleTableFilePath
        {
            // Same folder rule as the cell name file.
            get { return string.Format(@"{0}\{1}", string.IsNullOrWhiteSpace(Config.BackUpPath) ? @"D:\backupdata" : Config.BackUpPath, ScheduleTableFileName); }
        }
        /// <summary>
        /// 保存的描述信息
        /// </summary>
        public List<CellNameTable> ListSaveAllCellNameTable
        {
            // Returns the live list, not a copy, so callers see and can change the stored records.
            get { return this._listSaveAllCellNameTable; }
        }
        /// <summary>
        ///  保存的描述信息
        /// </summary>
        public List<ScheduleTable> ListSaveAllScheduleTable
        {
            get { return this._listSaveAllScheduleTable; }
        }

        /// <summary>
        ///从文件中读取上次保存的描述信息
        /// </summary>
        public void ReadTableFromDBF()
        {
            // Language is refreshed first so tips raised while reading use it; the two reads'
            // results are not checked.
            Common.BTS.RefreshLanguage(_sysConfig.Language, null, true);
            Common.LogFile.LogHit("<==ReadCellNameTableFromDBF() Start");
            this.ReadCellNameTableFromDBF(this.CellNameTableFilePath);
            Common.LogFile.LogHit("<==ReadCellNameTableFromDBF() End");
            this.ReadScheduleTableFromDBF(this.ScheduleTableFilePath);
        }

        /// <summary>
        /// 读取描述模式文件
        /// </summary>
        /// <param name="sFilePath"></param>
        /// <returns></returns>
        public bool ReadCellNameTableFromDBF(string sFilePath)
        {
            // The list is cleared before anything else, so a missing or unreadable file leaves it
            // empty; a missing file returns false without a tip.
            bool bSucc = false;
            DbfFile dbfFile = new DbfFile(Encoding.Default);
            this._listSaveAllCellNameTable.Clear();
          
            try
            {
               
                if (File.Exists(sFilePath))
                {
                    dbfFile.Open(sFilePath, FileMode.Open);
                }
                else
                {
                    return false;
                }
                DbfRecord rec = dbfFile.ReadNext();
                while (rec != null)
                {
                    int index = 0;
                    CellNameTable cellNameTable = new CellNameTable();
                    // Nine columns are read by position, in the order SaveCellNameTableToDBF
                    // writes them.
                    cellNameTable.CellName = rec[index++].Trim();
                    // Text that fails to parse becomes 0, since TryParse sets its out value to 0
                    // on failure.
                    cellNameTable.CellNo = this.StringConvertToInt(rec[index++].Trim());
                    cellNameTable.DeviceNo = this.StringConvertToInt(rec[index++].Trim());
                    cellNameTable.Path = rec[index++].Trim();
                    cellNameTable.TableName = rec[index++].Trim();
                    cellNameTable.Schedule = rec[index++].Trim();
                    cellNameTable.CreatTime = rec[index++].Trim();
                    cellNameTable.TestName = rec[index++].Trim();
                    cellNameTable.FileName = rec[index++].Trim();

                    this._listSaveAllCellNameTable.Add(cellNameTable);
                    rec = dbfFile.ReadNext();
                }
                bSucc = true;
                SendTip(0, Leaver.Guide, Common.Resource.Resource.ExportMinicell0Send1);
            }
            catch (Exception err)
            {
                LogFile.LogErr(err.ToString());
                SendTip(0, Leaver.CtrlSrv, string.Format(Common.Resource.Resource1.ExportMinicell1Send1,err.Message));
                bSucc = false;
            }
            finally
            {
                dbfFile.Close();
            }

            return bSucc;
        }


        public bool ReadScheduleTableFromDBF(string sFilePath)
        {
            RefreshLanguage();
            bool bSucc = false;
            DbfFile dbfFile = new DbfFile(Encoding.Default);
            this._listSaveAllScheduleTable.Clear();

            try
            {
                if (File.Exists(sFilePath))
                {
                    dbfFile.Open(sFilePath, FileMode.Open);
                }
                else
                {
                    return false;
                }
                DbfRecord rec = dbfFile.ReadNext();
                while (rec != null)
                {
                    int index = 0;
                    ScheduleTable schedule = new ScheduleTable();
                    // Ten columns are read in the order SaveScheduleTableToDBF writes them; byte
                    // fields turn unparsable or out-of-range text, e.g. 300, into 0.
                    schedule.MachineID = rec[index++].Trim();
                    schedule.DeviceNo = this.StringConvertToByte(rec[index++].Trim());
                    schedule.ZoneNo = this.StringConvertToByte(rec[index++].Trim());
                    schedule.TestName = rec[index++].Trim();
                    schedule.FileName = rec[index++].Trim();
                    schedule.Path = rec[index++].Trim();
                    schedule.Schedule = rec[index++].Trim();
                    schedule.StartTime = rec[index++].Trim();
                    schedule.EndTime = rec[index++].Trim();
                    schedule.OverFlag = this.StringConvertToByte(rec[index++].Trim());

                    this._listSaveAllScheduleTable.Add(schedule);
                    rec = dbfFile.ReadNext();
                }

                // Keeps only the first record for each FileName after loading.
                this.DistinctScheduleTable(ref _listSaveAllScheduleTable);
                bSucc = true;
                SendTip(0, Leaver.Guide, string.Format(Common.Resource.Resource.ExportMinicell0Send2));
            }
            catch (Exception err)
            {
                LogFile.LogErr(err.ToString());
                SendTip(0, Leaver.CtrlSrv, string.Format(Common.Resource.Resource1.ExportMinicell1Send2 ,err.Message));
                bSucc = false;
            }
            finally
            {
                dbfFile.Close();
            }

            return bSucc;
        }



        /// <summary>
        /// 保存描述信息到文件
        /// </summary>
        /// <returns></returns>
        public bool SaveCellNameTableToDBF()
        {
            // The file is always rewritten from scratch from the in-memory list; an error is
            // logged, reported by tip and gives false.
            bool bSucc = false;
            DbfFile dbfFile = new DbfFile(Encoding.Default);
            string sFilePath = CellNameTableFilePath;
            try
            {
                if (File.Exists(sFilePath))
                {
                    File.Delete(sFilePath);
                }
                this.CreateCellNameTableFile(dbfFile, sFilePath);

                // One record object is reused; every field is overwritten before each write.
                DbfRecord rec = new DbfRecord(dbfFile.Header) { AllowDecimalTruncate = true };
                foreach (CellNameTable cellNameTable in this._listSaveAllCellNameTable)
                {
                    int nIndex = 0;
                    rec[nIndex++] = cellNameTable.CellName;
                    rec[nIndex++] = cellNameTable.CellNo.ToString();
                    rec[nIndex++] = cellNameTable.DeviceNo.ToString();
                    rec[nIndex++] = cellNameTable.Path;
                    rec[nIndex++] = cellNameTable.TableName;
                    rec[nIndex++] = cellNameTable.Schedule;
                    rec[nIndex++] = cellNameTable.CreatTime;
                    rec[nIndex++] = cellNameTable.TestName;
                    rec[nIndex++] = cellNameTable.FileName;

                    dbfFile.Write(rec, true);
                }
                bSucc = true;
            }
            catch (Exception err)
            {
                LogFile.LogErr(err.ToString());
                SendTip(0, Leaver.CtrlSrv, string.Format(Common.Resource.Resource1.ExportMinicell1Send3, err.Message));
                bSucc = false;
            }
            finally
            {
                dbfFile.Close();
            }

            return bSucc;
        }

        public bool SaveScheduleTableToDBF()
        {
            // Mirrors SaveCellNameTableToDBF for the ten schedule columns, in the order
            // ReadScheduleTableFromDBF reads them.
            bool bSucc = false;
            DbfFile dbfFile = new DbfFile(Encoding.Default);
            string sFilePath = ScheduleTableFilePath;
            try
            {
                if (File.Exists(sFilePath))
                {
                    File.Delete(sFilePath);
                }
                this.CreateScheduleTableFile(dbfFile, sFilePath);

                DbfRecord rec = new DbfRecord(dbfFile.Header) { AllowDecimalTruncate = true };
                foreach (ScheduleTable schedule in this._listSaveAllScheduleTable)
                {
                    int nIndex = 0;
                    rec[nIndex++] = schedule.MachineID;
                    rec[nIndex++] = schedule.DeviceNo.ToString();
                    rec[nIndex++] = schedule.ZoneNo.ToString();
                    rec[nIndex++] = schedule.TestName;
                    rec[nIndex++] = schedule.FileName;
                    rec[nIndex++] = schedule.Path;
                    rec[nIndex++] = schedule.Schedule;
                    rec[nIndex++] = schedule.StartTime;
                    rec[nIndex++] = schedule.EndTime;
                    rec[nIndex++] = schedule.OverFlag.ToString();
                    dbfFile.Write(rec, true);
                }
                bSucc = true;
            }
            catch (Exception err)
            {
                LogFile.LogErr(err.ToString());
                SendTip(0, Leaver.CtrlSrv, string.Format(Common.Resource.Resource1.ExportMinicell1Send4 ,err.Message));
                bSucc = false;
            }
            finally
            {
                dbfFile.Close();
            }

            return bSucc;
        }

        /// <summary>
        /// 根据配置删除掉保留的描述信息
        /// </summary>
        private void DeleteReserveCellNameTableData()
        {
            // Channels per fixture are floor channels times floors per fixture. When the list
            // reaches (SaveFixtureTableCount + SaveFixtureTableReserveCount) fixtures' worth, the
            // oldest SaveFixtureTableReserveCount fixtures' worth are cut from the front. Example:
            // 10 kept, 2 reserve, 8 channels: at 96 records the first 16 go, leaving 80.
            int nChlCount = this._config.FloorChlCount * this._config.FloorCountEachFix;
            if (this._listSaveAllCellNameTable.Count >= (SaveFixtureTableCount + SaveFixtureTableReserveCount) * nChlCount)
            {
                this._listSaveAllCellNameTable.RemoveRange(0, SaveFixtureTableReserveCount * nChlCount);
            }
        }

        /// <summary>
        /// 根据配置删除掉保留的时间表信息
        /// </summary>
        private void DeleteReserveScheduleTableData()
        {
            // Schedule records are counted per floor, a fixture being FloorCountEachFix records;
            // the same threshold and front trimming apply.
            int nChlCount = this._config.FloorCountEachFix;
            if (this._listSaveAllScheduleTable.Count >= (SaveFixtureTableCount + SaveFixtureTableReserveCount) * nChlCount)
            {
                this._listSaveAllScheduleTable.RemoveRange(0, SaveFixtureTableReserveCount * nChlCount);
            }
        }



        /// <summary>
        /// 复制描述信息列表
        /// </summary>
        /// <param name="listCellTable"></param>
        /// <returns></returns>
        private List<CellNameTable> SortCellNameTableByCreatTime(List<CellNameTable> listCellTable)
        {
            // Returns a shallow copy in the same order; no sorting happens.
            List<CellNameTable> listResult = new List<CellNameTable>();
            listResult.AddRange(listCellTable);

            return listResult;
        }



        private List<ScheduleTable> SortScheduleTableByStartTime(List<ScheduleTable> listScheduleTable)
        {
            // Also a copy in unchanged order.
            List<ScheduleTable> listResult = new List<ScheduleTable>();

            listResult.AddRange(listScheduleTable);

            return listResult;
        }


        /// <summary>
        /// 导出数据的插入
        /// </summary>
        /// <param name="listCellTable"></param>
        /// <returns></returns>
        public bool InsertExportDataToCellNameTable(List<CellNameTable> listCellTable)
        {
            // Pruning runs before the new rows are added, so the list can exceed the threshold
            // until the next insert.
            DeleteReserveCellNameTableData();

            List<CellNameTable> listCellTableClock = this.SortCellNameTableByCreatTime(listCellTable);

            for (int i = 0; i < listCellTableClock.Count; i++)
            {
                // For each incoming record the first stored one with the same CellName and
                // FileName is removed, then all incoming records are appended at the end, so a
                // re-export replaces the old entry and moves it to the newest position; the method
                // always returns true.
                int nRepeatIndex = JudgeRepeatCellNameTable(listCellTableClock[i]);
                if (-1 != nRepeatIndex)
                {
                    this._listSaveAllCellNameTable.RemoveAt(nRepeatIndex);
                }
            }
            this._listSaveAllCellNameTable.AddRange(listCellTableClock);
            return true;
        }


        /// <summary>
        /// 导出数据的插入
        /// </summary>
        /// <param name="listScheduleTable"></param>
        /// <returns></returns>
        public bool InsertExportDataToScheduleTable(List<ScheduleTable> listScheduleTable)
        {
            DeleteReserveScheduleTableData();
            List<ScheduleTable> listScheduleTableClock = this.SortScheduleTableByStartTime(listScheduleTable);
            for (int i = 0; i < listScheduleTableClock.Count; i++)
            {
                // Stored schedules match on FileName and TestName here.
                int nRepeatIndex = JudgeRepeatScheduleTable(listScheduleTableClock[i]);
                if (-1 != nRepeatIndex)
                {
                    this._listSaveAllScheduleTable.RemoveAt(nRepeatIndex);
                }
            }
            this._listSaveAllScheduleTable.AddRange(listScheduleTableClock);
            return true;
        }


        /// <summary>
        /// 判断描述是否重复
        /// </summary>
        /// <param name="cellNameTable"></param>
        /// <returns></returns>
        public int JudgeRepeatCellNameTable(CellNameTable cellNameTable)
        {
            // Linear search returning the first index with equal CellName and FileName, or -1 when
            // none matches.
            int nFindIndex = -1;
            for (int i = 0; i < this._listSaveAllCellNameTable.Count; i++)
            {
                if (this._listSaveAllCellNameTable[i].CellName == cellNameTable.CellName && this._listSaveAllCellNameTable[i].FileName == cellNameTable.FileName)
                {
                    nFindIndex = i;
                    break;
                }
            }
            return nFindIndex;
        }

        public  int JudgeRepeatScheduleTable(ScheduleTable scheduleTable)
        {
            // Same search keyed on FileName and TestName.
            int nFindIndex = -1;
            for (int i = 0; i < this._listSaveAllScheduleTable.Count; i++)
            {
                if (this._listSaveAllScheduleTable[i].FileName == scheduleTable.FileName && this._listSaveAllScheduleTable[i].TestName == scheduleTable.TestName)
                {
                    nFindIndex = i;
                    break;
                }
            }
            return nFindIndex;
        }

        /// <summary>
        /// 去掉重复的数据
        /// </summary>
        /// <param name="listScheduleTable"></param>
        private void DistinctScheduleTable(ref List<ScheduleTable> listScheduleTable)
        {
            // Keeps the first record for each FileName; after a removal, j-- rechecks the element
            // that moved into position j. The key is FileName only, looser than
            // JudgeRepeatScheduleTable's.
            for (int i = 0; i < listScheduleTable.Count; i++)
            {
                for (int j = i + 1; j < listScheduleTable.Count; j++)
                {
                    if (listScheduleTable[i].FileName == listScheduleTable[j].FileName)
                    {
                        listScheduleTable.Remove(listScheduleTable[j]);
                        j--;
                    }
                }
            }
        }

        private void DistinctCellNameTable(ref List<CellNameTable> listCellNameTable)
        {
            // Keeps the first record per CellName and FileName pair, with j-- used the same way.
            for (int i = 0; i < listCellNameTable.Count; i++)
            {
                for (int j = i + 1; j < listCellNameTable.Count; j++)
                {
                    if (listCellNameTable[i].CellName == listCellNameTable[j].CellName && listCellNameTable[i].FileName == listCellNameTable[j].FileName)
                    {
                        listCellNameTable.Remove(listCellNameTable[j]);
                        j--;
                    }
                }
            }
        }

        private int StringConvertToInt(string sText)
        {
            // TryParse overwrites the -1 with 0 when parsing fails, so bad text yields 0.
            int nResult = -1;

            Int32.TryParse(sText, out nResult);


            return nResult;
        }


        private Byte StringConvertToByte(string sText)
        {
            // Unparsable or out-of-range text, e.g. 256, gives 0.
            Byte bResult = 0;

            Byte.TryParse(sText, out bResult);


            return bResult;
        }
        #endregion


        #region 下位机在线检查


        /// <summary>
        /// 检查夹具中的下位机辅助通道状态
        /// </summary>
        /// <param name="fix"></param>
        public bool DeleteXwjOnline(FixtureStatus fix)
        {
            try
            {
                // Channel configuration is read through _config with FixtureID minus one, the same
                // 0-based index as elsewhere.
                List<FixtureConfig> listFix = _config.GetChlConfig(fix.FixtureID - 1);

                for (int i = 0; i < listFix.Count; i++)
                {
                    // Each configured channel is looked up on the client by device type, device,
                    // unit and channel, and all of its aux channels are checked.
                    foreach (var aux in Client.LookForChl(DeviceType, listFix[i].DevID, listFix[i].UnitID, listFix[i].ChlID).ListAuxChl)
                    {
                        // The first aux channel with IsXwjOnline not set stops the check with a tip,
                        // and the method returns false.
                        if (!aux.IsXwjOnline)
                        {
                            SendTip(fix.FixtureID, Leaver.CtrlSrv, string.Format(ResourceN.xwjOffline, listFix[i].DevID, listFix[i].UnitID, listFix[i].ChlID));
                            return false;
                        }
                    }
                }

                // True when no aux channel lacks the flag, including when there are no channels or
                // aux channels; any exception is logged and gives false.
                return true;
               
            }
            catch (Exception err)
            {
                Common.LogFile.LogErr("DeleteXwjOnline()" + err.ToString());
                return false;
            }
        }

        #endregion

    }

}
