/*
 * Checks whether each channel's test data has finished uploading to the MySQL server for a
 * fixture, then backs up barcodes and temperature and pressure readings into DBF files. The shared
 * state lives on FixtureStatus: DicTestID caches test IDs by channel index, ListStepInfo holds the
 * step list, ListUploadChl marks channels whose upload has finished, and DicMainNdcPath keeps the
 * NDC file path of each channel. The upload check stores those paths, and the temperature backups
 * read them later, so a channel must pass through CheckSingleChlDataUpload before its NDC data can
 * be exported. When the server version is 2048 or higher, every query first looks up a per-test
 * table suffix with MySql.LookForTableName; otherwise the suffix stays empty and the unsuffixed
 * tables are used. The start-time and end-time helpers read single columns from the same h_test
 * table.
 */
using Common;
using Common.DBF;
using Common.Ndc;
using Common.Resource;
using BTSDALib;
using Network;
using Upgrade;
using Proto;
using BatMes;
using static Common.SystemSet;
using Com.ATL.PIEF;
using AutoLineLogistics;
using System;
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Web;

namespace AutoLine
{
    public partial class AutoLine
    {
        #region 成员函数
        #region 导出1工步测试时间和步号
        /// <summary>
        /// 检查单通道数据是否上传完成
        /// </summary>
        /// <param name="fix"></param>
        /// <param name="item"></param>
        /// <returns></returns>
        private bool CheckSingleChlDataUpload(FixtureStatus fix, FixtureConfig item, ref string strLogFinishChl, bool IsLogPrint = true)
        {
            // In Mini start mode the fixture number is mapped through GetFTWFixID. The mapped
            // number appears only in the label passed to CheckFinish and in the not-uploaded tip.
            // Channel lookups and SendTip still use fix.FixtureID.
            int nFixtureID = fix.FixtureID;
            if (StartModee == StartMode.Mini)
            {
                nFixtureID = GetFTWFixID(fix.FixtureID);
            }


            // A channel already marked finished returns true at once, so repeated polling does not
            // query the database again. ListUploadChl grows only further down, when CheckFinish
            // reports isFinish.
            if (fix.ListUploadChl.Contains(item.Index))
            {
                return true;
            }

            // A channel missing from the configuration fails the check. Passing IsLogPrint as
            // false lets a polling caller suppress the repeated low-level tip; the return value is
            // unaffected.
            Channel chl = this.LookForChl(fix.FixtureID, item, false);
            if (chl == null)
            {
                if (IsLogPrint)
                {
                    this.SendTip(fix.FixtureID, Log.Leaver.Low, string.Format(Resource1.Export1Send6, item.Remark));
                }
                return false;
            }

            // GetTestID returns 0 whenever no test can be resolved, and 0 is treated here as
            // failure.
            uint nTestID = this.GetTestID(fix, item); //获取编号
            if (nTestID == 0)
            {
                if (IsLogPrint)
                {
                    this.SendTip(fix.FixtureID, Log.Leaver.Low, string.Format(Resource1.Export1Send7, item.Remark));
                }
                return false;
            }
            else
            {
                // The step list is loaded lazily, only while it is empty, and is not refreshed
                // once filled. If it is still empty after GetStepInfo, the check fails with a tip
                // that is sent even when IsLogPrint is false.
                if (fix.ListStepInfo.Count <= 0)
                {
                    //重新获取总工步数
                    GetStepInfo(fix, chl, nTestID);
                    LogFile.LogHit(string.Format("导出数据时获取工步数为{0}", fix.ListStepInfo.Count));
                    if (fix.ListStepInfo.Count <= 0)
                    {
                        this.SendTip(fix.FixtureID, Log.Leaver.Low, string.Format(Resource.Export0Send24));
                        return false;
                    }
                }
            }

            string strTip = string.Empty;
            string strMainNdcPath = string.Empty;
            bool isFinish = false;

            bool bHasVaifyData = true; // FixtureStatus.Mode has no NULL value (WorkType.Mode.NULL is another enum), so every fixture mode is "not NULL"
            // CheckFinish reports through its ref arguments: a tip text, the main NDC path, and
            // whether the channel finished. Its return value decides the result of this method
            // separately from isFinish.
            bool bRet = MySql.CheckFinish(chl, nTestID, item.Remark, "夹具" + nFixtureID
                , ref strTip, ref strMainNdcPath, ref isFinish, bHasVaifyData);

            #region 成功以后就存储文件路径
            if (!string.IsNullOrWhiteSpace(strTip))
            {
                this.SendTip(fix.FixtureID, Log.Leaver.Low, strTip);
            }

            // The path is stored by channel index even when the channel has not finished yet, so a
            // later call overwrites it with the newest path. BackUpMiniCellTemPress and
            // BackUpCC2_EGLTemPress look the path up by this index.
            if (!string.IsNullOrWhiteSpace(strMainNdcPath))
            {
                fix.DicMainNdcPath[item.Index] = strMainNdcPath;
            }

            if (isFinish)
            {
                // strLogFinishChl accumulates channel remarks, each followed by a space. For
                // example, two finished channels A1 and A2 produce "A1 A2 " in the caller's
                // string.
                strLogFinishChl += (item.Remark.ToString() + " ");
                fix.ListUploadChl.Add(item.Index);
            }
            #endregion
            if (bRet)
            {
                return true;
            }

            // Unfinished data triggers a tip and a flush request to the device at most once every
            // 10 seconds. LastFlushTime is kept per fixture, not per channel. If several channels
            // of one fixture are polled within the same 10-second window, only the first
            // unfinished one sends the flush; the rest just return false.
            if ((DateTime.Now - fix.LastFlushTime).TotalSeconds >= 10)
            {
                this.SendTip(fix.FixtureID, Log.Leaver.Middle, string.Format(Resource2.DataIsNotUploaded, nFixtureID, item.Remark));
                this._client.SendFlushDf(this.DeviceType, chl.DevID);
                fix.LastFlushTime = DateTime.Now;
            }
            return false;
        }
        /// <summary>
        /// 查找ndc文件的存储地址
        /// </summary>
        /// <param name="chl"></param>
        /// <param name="nTestID"></param>
        /// <param name="strMainNdcPath"></param>
        /// <param name="strErrCode">打开失败判断类型</param>
        /// <returns></returns>
        public static bool GetNDCFilePath(Channel chl, uint nTestID, ref string strMainNdcPath, ref string strErrCode)
        {
            // This static method uses the channel's own server IP and version rather than the
            // client connection. It resolves the test's ndc_path and confirms the file can be
            // opened. strMainNdcPath is assigned before the open check, so a caller still receives
            // the path when opening fails.
            string strTableName = string.Empty;
            // At server version 2048 or higher the test table name carries a suffix, and a missing
            // suffix means the test cannot be located. Below that version the suffix stays empty
            // and plain h_test is queried.
            if ((int)MySql.GetSvrVersion(chl.SvrIP) >= 2048)
            {
                strTableName = MySql.LookForTableName(chl.SvrIP, chl.DevType, (int)chl.DevID, (int)chl.UnitID, chl.ChlID, nTestID);
                if (string.IsNullOrWhiteSpace(strTableName))
                {
                    LogFile.LogHit(String.Format("<=CheckSingleChlDataUpload() strTableName null "));
                    strErrCode = string.Format(Resource1.Export1Send8, chl.ToString());
                    return false;
                }
            }

            // dev_uid is built from the device type and device ID by ValueValidate.MakeDevUid.
            // "limit 1" means only the first matching row's path is used.
            string strSql = "select ndc_path from h_test" + strTableName + " where dev_uid = " + ValueValidate.MakeDevUid((byte)chl.DevType, (int)chl.DevID) + " and unit_id = " + chl.UnitID
                + " and chl_id = " + chl.ChlID + " and test_id = " + nTestID + " limit 1";
            DataView tb = MySqlHelper.Execute(chl.SvrIP, strSql);
            if (tb.Count <= 0)
            {
                LogFile.LogHit(String.Format("<=CheckSingleChlDataUpload() strSql:{0} ", strSql));
                strErrCode = string.Format(Resource1.Export1Send8, chl.ToString());
                return false;
            }

            // The NdcFile is opened only to confirm the stored path is readable. The using block
            // disposes it right after the check, whichever way the check turns out.
            using (NdcFile ndc = new NdcFile())
            {
                ndc.FilePathMain = Sql.ParseStr(tb, 0, "ndc_path");
                strMainNdcPath = ndc.FilePathMain;
                if (!ndc.OpenFile())
                {
                    strErrCode = string.Format("打开NDC文件失败:{0}，通道{1}打开数据失败", strMainNdcPath, chl.ToString());
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// 获取总工步数
        /// </summary>
        /// <param name="fix">夹具信息</param>
        /// <param name="chl">通道号</param>
        /// <param name="testID">测试编号</param>
        /// <returns>总工步数</returns>
        private void GetStepInfo(FixtureStatus fix, Channel chl, uint nTestID)
        {
            // If the suffix lookup fails, the method returns without touching ListStepInfo, so the
            // caller sees a count of 0 and treats the data as not uploaded.
            string strTableName = string.Empty;
            // The client is cast to OnLineEx for its server version and IP. A client of any other
            // type makes this cast throw InvalidCastException.
            if ((int)((OnLineEx)this.Client).SvrVersion >= 2048)
            {
                strTableName = MySql.LookForTableName(((OnLineEx)this.Client).SvrIP, this.DeviceType, (int)chl.DevID, (int)chl.UnitID, chl.ChlID, nTestID);
                if (string.IsNullOrWhiteSpace(strTableName))
                {
                    return;
                }
            }
            // Plus devices get their steps decoded from SQL step rows by ProtoStep.Decode, which
            // also takes the HideCtrlStepID setting. Other devices read step_type and step_id
            // directly from h_bts613_step. The Plus branch appends without clearing the list; the
            // only caller here invokes this method while the list is empty.
            if (DevType.IsPlus(this.DeviceType))
            {
                List<SqlStep> ListSqlStep = MySql.GetStepInfo(((OnLineEx)this.Client).SvrIP, (byte)this.DeviceType, chl.DevID, chl.UnitID, chl.ChlID, nTestID);
                Step StepInfo = new Step();
                Proto.ProtoStep.Decode(ListSqlStep, chl.ChgParalRange, this.DeviceType, StepInfo, this._sysConfig.sysSet.HideCtrlStepID);
                StepType.type eShowStepType = StepType.type.NULL;
                int nShowStepID = 0;
                // Each tuple holds (raw step ID, step type, displayed step number). The displayed
                // number advances only for non-control steps. For example, steps 1 CC, 2 CTRL, 3
                // CV become (1,CC,1), (2,CTRL,1), (3,CV,2).
                for (int i = 0; i < StepInfo.ListStep.Count; i++)
                {
                    eShowStepType = StepInfo.ListStep[i].StepTypee;
                    if (eShowStepType != StepType.type.CTRL_STEP)
                    {
                        nShowStepID += 1;
                    }
                    fix.ListStepInfo.Add(new Tuple<int, StepType.type, int>(StepInfo.ListStep[i].StepID, eShowStepType, nShowStepID));
                }
            }
            else
            {
                // Rows are ordered by step_id ascending, so the displayed numbering follows the
                // step order. An empty result returns before Clear, leaving the list as it was.
                string strSql = "select step_type, step_id from h_bts613_step" + strTableName + " where dev_uid = " + ValueValidate.MakeDevUid((byte)this.DeviceType, (int)chl.DevID)
                    + " and unit_id = " + chl.UnitID + " and chl_id = " + chl.ChlID + " and test_id = " + nTestID + " order by step_id asc";
                DataView dv = MySqlHelper.Execute(((OnLineEx)this.Client).SvrIP, strSql);
                if (dv == null || dv.Count <= 0)
                {
                    return;
                }
                fix.ListStepInfo.Clear();
                StepType.type eShowStepType = StepType.type.NULL;
                int nShowStepID = 0;
                for (int i = 0; i < dv.Count; i++)
                {
                    eShowStepType = (StepType.type)Sql.ParseInt32(dv, i, "step_type");
                    if (eShowStepType != StepType.type.CTRL_STEP)
                    {
                        nShowStepID += 1;
                    }
                    fix.ListStepInfo.Add(new Tuple<int, StepType.type, int>(Sql.ParseInt32(dv, i, "step_id"), eShowStepType, nShowStepID));
                }
            }
            // An empty list after either branch is only logged as an error here. The caller
            // decides what to do about it.
            if (fix.ListStepInfo.Count == 0)
            {
                LogFile.LogErr(string.Format("夹具{0}通道{1}获取工步失败,数据未上传完成!", fix.FixtureID, chl.ToString()));
            }
        }

        /// <summary>
        /// 转义SQL字符串值中的特殊字符
        /// </summary>
        /// <param name="strValue">原始值</param>
        /// <returns>转义后的值</returns>
        private static string EscapeSqlText_ChlDataBackup(string strValue)
        {
            // Null or empty input is returned unchanged. Otherwise backslashes are doubled and
            // single quotes are doubled, so the value can sit inside a single-quoted MySQL
            // literal. For example, O'Brien\x becomes O''Brien\\x.
            if (string.IsNullOrEmpty(strValue))
            {
                return strValue;
            }
            return strValue.Replace("\\", "\\\\").Replace("'", "''");
        }

        /// <summary>
        /// 查找一个通道的测试编号
        /// </summary>
        /// <param name="fix">夹具信息</param>
        /// <param name="item">通道配置</param>
        /// <returns>测试编号</returns>
        public uint GetTestID(FixtureStatus fix, FixtureConfig item)
        {
            // Returns 0 when the channel is unknown or no test is found. A found ID is cached in
            // DicTestID under the channel index.
            Channel chl = this.LookForChl(fix.FixtureID, item, false);
            if (chl == null)
            {
                return 0;
            }

            uint nTestID = 0;
            string strSql = string.Empty;
            // The database is queried when there is no cached ID, when the cached ID is 0, or when
            // history data is being exported. In every other case the cached ID is reused without
            // any query.
            if (!fix.DicTestID.ContainsKey(item.Index) || fix.DicTestID[item.Index] == 0 || this.IsExportHistoryData(fix))
            {
                if ((int)((OnLineEx)this._client).SvrVersion >= 2048)
                {
                    int nSearchCount = 0;
                    // For newer servers, every table suffix is scanned. A table is considered only
                    // if some test in it has this formation name, and only then is this channel's
                    // latest test ID of that name queried. The first table that yields a nonzero
                    // ID caches it and stops the scan.
                    foreach (string strTableName in MySql.GetAllTableName(((OnLineEx)this._client).SvrIP))
                    {
                        strSql = "select test_id from h_test" + strTableName + " where test_name = '" + EscapeSqlText_ChlDataBackup(fix.FormationName) + "' ORDER BY test_id DESC limit 1";
                        if (MySqlHelper.Execute(((OnLineEx)this._client).SvrIP, strSql).Count > 0)
                        {
                            strSql = "select test_id from h_test" + strTableName + " where dev_uid = " + ValueValidate.MakeDevUid((byte)this.DeviceType, (int)chl.DevID)
                                + " and unit_id = " + chl.UnitID + " and chl_id = " + chl.ChlID + " and test_name = '" + EscapeSqlText_ChlDataBackup(fix.FormationName) + "' ORDER BY test_id DESC";

                            nTestID = Sql.ParseUInt32(MySqlHelper.Execute(((OnLineEx)this._client).SvrIP, strSql), 0, "test_id");
                            // nSearchCount counts tables that contain the formation name but hold
                            // no test ID for this channel. The first such table continues the
                            // scan; the second returns 0. For example, with tables A, B and C: A
                            // misses (count 1, continue), then B also misses and the method
                            // returns 0 without looking at C.
                            if (nTestID == 0)
                            {
                                LogFile.LogHit(string.Format("<=GetTestID() strSql:{0}", strSql));
                                if (++nSearchCount != 2)
                                {
                                    continue;
                                }
                                return 0;
                            }
                            else
                            {
                                fix.DicTestID[item.Index] = nTestID;
                                break;
                            }
                        }
                    }
                }
                else
                {
                    // Older servers keep tests in test_note. The formation name filter is added
                    // only when the name is not blank, so a blank name selects the channel's
                    // latest test of any name.
                    strSql = "select test_id from test_note where dev_uid = " + ValueValidate.MakeDevUid((byte)this.DeviceType, (int)chl.DevID)
                        + " and unit_id = " + chl.UnitID + " and chl_id = " + chl.ChlID
                        + (string.IsNullOrWhiteSpace(fix.FormationName) ? "" : " and test_name = '" + EscapeSqlText_ChlDataBackup(fix.FormationName) + "'")
                        + " ORDER BY test_id DESC";

                    // With "ORDER BY test_id DESC", row 0 holds the highest test ID, so the newest
                    // matching test wins.
                    nTestID = Sql.ParseUInt32(MySqlHelper.Execute(((OnLineEx)this._client).SvrIP, strSql), 0, "test_id");
                    if (nTestID == 0)
                    {
                        LogFile.LogHit(string.Format("<=GetTestID() strSql:{0}", strSql));
                        return 0;
                    }
                    else
                    {
                        fix.DicTestID[item.Index] = nTestID;
                    }
                }
            }
            else
            {
                nTestID = fix.DicTestID[item.Index];
            }

            return nTestID;
        }
        #endregion

        #region 导出2工步电池码
        /// <summary>
        /// 备份DBF格式的电池码
        /// </summary>
        /// <param name="fix"></param>
        /// <param name="ListFixtureConfig"></param>
        /// <returns></returns>
        private bool BackUpBarcodeToDBF(FixtureStatus fix, List<FixtureConfig> ListFixtureConfig)
        {
            //创建一个新的Dbf文件
            DbfFile dbfTable = new DbfFile(Encoding.Default);

            //设置保存文件路径
            string strDbfFilePath = this.DefaultFormPath + fix.FormationName + "\\CellNameTable.DBF";

            // FileMode.Create replaces any existing CellNameTable.DBF in the formation folder. The
            // path is a plain concatenation, so DefaultFormPath has to end with a directory
            // separator.
            try
            {
                //创建dbf格式文件头
                dbfTable.Open(strDbfFilePath, FileMode.Create);
                //添加dbf数据列头
                dbfTable.Header.AddColumn(new DbfColumn("DEVICENO", DbfColumn.DbfColumnType.Number, 6, 0));
                // The columns are filled by position below through nSort 0 to 6, so this order has
                // to match the order of the assignments.
                dbfTable.Header.AddColumn(new DbfColumn("CELLNO", DbfColumn.DbfColumnType.Number, 6, 0));
                dbfTable.Header.AddColumn(new DbfColumn("CELLNAME", DbfColumn.DbfColumnType.Character, 40, 0));
                dbfTable.Header.AddColumn(new DbfColumn("BACKUPNO", DbfColumn.DbfColumnType.Number, 11, 0));
                dbfTable.Header.AddColumn(new DbfColumn("FAILSTATUS", DbfColumn.DbfColumnType.Number, 11, 0));
                dbfTable.Header.AddColumn(new DbfColumn("FAILSTEP", DbfColumn.DbfColumnType.Number, 11, 0));
                dbfTable.Header.AddColumn(new DbfColumn("FAILCODE", DbfColumn.DbfColumnType.Number, 20, 0));
                //创建数据行
                DbfRecord record = new DbfRecord(dbfTable.Header);

                //默认小数点截取
                record.AllowDecimalTruncate = true;
                // Only channels accepted by EliminationNoStartChl are written. Any channel that
                // fails, whether by missing channel, test ID or barcode, ends the backup with
                // false. Records already written stay in the file, which the finally block closes.
                foreach (FixtureConfig item in ListFixtureConfig)
                {
                    if (EliminationNoStartChl(fix, item))
                    {
                        Channel chl = this.LookForChl(fix.FixtureID, item, false);
                        if (chl == null)
                        {
                            this.SendTip(fix.FixtureID, Log.Leaver.Low, string.Format(Resource1.Export1Send11, item.Remark));
                            return false;
                        }

                        uint nTestID = this.GetTestID(fix, item); //获取编号
                        if (nTestID == 0)
                        {
                            this.SendTip(fix.FixtureID, Log.Leaver.Low, string.Format(Resource1.Export1Send12, item.Remark));
                            LogFile.LogErr(string.Format(Resource1.Export1Send12, item.Remark));
                            return false;
                        }

                        string strBarcode = this.GetBarcode(chl, nTestID);
                        if (string.IsNullOrWhiteSpace(strBarcode))
                        {
                            this.SendTip(fix.FixtureID, Log.Leaver.Low, string.Format(Resource1.Export1Send13, item.Remark));
                            LogFile.LogErr(string.Format(Resource1.Export1Send13, item.Remark));
                            return false;
                        }
                        // One DbfRecord is reused for every row, and all seven fields are
                        // overwritten before each Write. The channel number is written 1-based, so
                        // index 0 is stored as "1".
                        int nSort = 0;
                        //写入数据（简单数据结构是string，实际使用时需要注意dbf的数据结构进行转换）
                        record[nSort++] = chl.DevID.ToString(); //设备号
                        record[nSort++] = (item.Index + 1).ToString();  //通道号
                        record[nSort++] = strBarcode;//电池码
                        // Every channel gets the same fixed values for the backup number and the
                        // fail status, step and code.
                        record[nSort++] = "1";//备份信息
                        record[nSort++] = "-1";//故障状态
                        record[nSort++] = "-1";//故障工步
                        record[nSort++] = "";//故障代码
                        dbfTable.Write(record, true);
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                this.SendTip(fix.FixtureID, Log.Leaver.Low, string.Format(Resource1.Export1Send14, ex.Message));
                return false;
            }
            finally
            {
                // The finally block closes the file even after an early return false inside the
                // try block. The success tip is sent only when the whole loop completed.
                dbfTable.Close();
            }
            this.SendTip(fix.FixtureID, Log.Leaver.Top, string.Format(Resource1.BackupBarcodeTo, strDbfFilePath));
            return true;
        }
        #endregion

        #region 导出3温度和压力
        /// <summary>
        /// 获取电池码
        /// </summary>
        /// <param name="chl"></param>
        /// <param name="nTestID"></param>
        /// <returns></returns>
        private string GetBarcode(Channel chl, uint nTestID)
        {
            // Servers below version 2048 keep barcodes in barcode_history; newer ones keep them in
            // the suffixed h_test table. An empty string is returned when the suffix or the row is
            // missing, and BackUpBarcodeToDBF treats that as failure. The raw battery_code is
            // passed through StrChg.ChangeBarcode before it is returned.
            string strTableName = "barcode_history";
            if ((int)((OnLineEx)this._client).SvrVersion >= 2048)
            {
                string strTableSuffix = MySql.LookForTableName(((OnLineEx)this._client).SvrIP, this.DeviceType, chl.DevID, chl.UnitID, chl.ChlID, nTestID);
                if (string.IsNullOrWhiteSpace(strTableSuffix))
                {
                    return string.Empty;
                }
                strTableName = "h_test" + strTableSuffix;
            }

            string strSql = "SELECT battery_code FROM " + strTableName + " WHERE dev_uid = " + ValueValidate.MakeDevUid((byte)this.DeviceType, chl.DevID) + " AND unit_id = " + chl.UnitID
                + " AND chl_id = " + chl.ChlID + " AND test_id = " + nTestID;

            DataView dv = MySqlHelper.Execute(((OnLineEx)this._client).SvrIP, strSql);
            if (dv.Count <= 0)
            {
                return string.Empty;
            }
            return StrChg.ChangeBarcode(Sql.ParseStr(dv, 0, "battery_code"));
        }

        /// <summary>
        /// 备份微电池温度和压力
        /// </summary>
        /// <param name="fix"></param>
        /// <param name="ListFixtureConfig"></param>
        /// <returns></returns>
        private bool BackUpMiniCellTemPress(FixtureStatus fix, List<FixtureConfig> ListFixtureConfig)
        {
            // Writes HotTrayTempPressureTable.DBF with FloorCountEachFix + 1 temperature columns,
            // then PRESSURE and STIME. In FloorControlPlate_5V3A mode there is one temperature
            // column per floor instead. For example, with 4 floors the columns are TEMP1..TEMP5,
            // PRESSURE and STIME, 7 in all, or 6 in 5V3A mode.
            DbfFile dbfTable = new DbfFile(Encoding.Default);
            try
            {
                string strDbfFilePath = this.DefaultFormPath + fix.FormationName + "\\HotTrayTempPressureTable.DBF";
                dbfTable.Open(strDbfFilePath, FileMode.Create);
                int nFloorCount = this._config.FloorCountEachFix + 1;
                if (this.StartModee == StartMode.FloorControlPlate_5V3A)
                {
                    nFloorCount = this._config.FloorCountEachFix;
                }
                for (int i = 0; i < nFloorCount; i++)
                {
                    dbfTable.Header.AddColumn(new DbfColumn(String.Format("TEMP{0}", i + 1), DbfColumn.DbfColumnType.Number, 11, 2));
                }
                dbfTable.Header.AddColumn(new DbfColumn("PRESSURE", DbfColumn.DbfColumnType.Number, 21, 2));
                dbfTable.Header.AddColumn(new DbfColumn("STIME", DbfColumn.DbfColumnType.Character, 34, 0));
                //创建数据行
                DbfRecord record = new DbfRecord(dbfTable.Header);
                record.AllowDecimalTruncate = true;
                // A DataGridView with no UI serves as an in-memory grid. Its column count matches
                // the DBF columns: floors + 3, or floors + 2 in 5V3A mode. The grid's rows later
                // grow to the largest sample count of any floor.
                DataGridView dgvTemp = new DataGridView();
                dgvTemp.ColumnCount = this._config.FloorCountEachFix + 1 + 2;
                if (this.StartModee == StartMode.FloorControlPlate_5V3A)
                {
                    dgvTemp.ColumnCount = this._config.FloorCountEachFix + 2;
                }
                dgvTemp.AllowUserToAddRows = false;
                for (int iLayer = 0; iLayer < this._config.FloorCountEachFix; iLayer++)
                {
                    // A floor covers channel indexes nIndex to nIndex + FloorChlCount - 1. For
                    // example, with FloorChlCount 8, floor index 1 covers indexes 8..15, which the
                    // log shows as 9--16.
                    int nIndex = iLayer * this._config.FloorChlCount;
                    LogFile.LogHit(string.Format("导出夹具{0}，层板{1}：通道{2}--{3}的温度和压力测试数据", fix.FixtureID, iLayer + 1,
                        nIndex + 1, (iLayer + 1) * this._config.FloorChlCount));
                    using (NdcFile ndc = new NdcFile())
                    {
                        int nChlNum = 0;
                        // The channels of the floor are scanned to pick one NDC file. The scan
                        // stops at the first file whose last record is read correctly and whose
                        // work type is neither Cycle nor Rate. Otherwise it moves on, reassigning
                        // FilePathMain each time, so ndc ends on the last channel that had a path.
                        // Only files that fail to open or hold no data raise nChlNum; channels
                        // without a stored path are skipped uncounted.
                        for (int j = nIndex; j <= nIndex + this._config.FloorChlCount - 1; j++)
                        {
                            if (!fix.DicMainNdcPath.ContainsKey(j))
                            {
                                continue;
                            }
                            ndc.FilePathMain = fix.DicMainNdcPath[j];
                            BTSDALib.BTSData.AddMoveNdcFile(this.LookForChl(fix.FixtureID, ListFixtureConfig[j], false), ndc);
                            if (ndc.OpenFile() && ndc.DataCount(0) > 0)
                            {
                                ndc.Seek(0, ndc.DataCount(0));
                                if (ndc.IsOK())
                                {
                                    WorkType.type wt = ndc.WorkTypee();
                                    if (wt != WorkType.type.Cycle && wt != WorkType.type.Rate)
                                    {
                                        break;
                                    }
                                }
                            }
                            else
                            {
                                nChlNum++;
                            }
                        }
                        // The floor is skipped, with a tip, only when every one of its
                        // FloorChlCount channels had a path and none of them yielded data.
                        if (nChlNum == this._config.FloorChlCount)
                        {
                            this.SendTip(fix.FixtureID, Log.Leaver.Top, string.Format(Resource1.Export1Send15, (iLayer + 1)));
                            continue;
                        }
                        //写入数据（简单数据结构是string，实际使用时需要注意dbf的数据结构进行转换）
                        int rowsCount = (int)ndc.DataCount(0);
                        LogFile.LogHit($"<==BackUpMiniCellTemPress() ndc.DataCount(0):{rowsCount}");
                        // The grid's row count only ever grows. A floor with fewer samples leaves
                        // null cells in the later rows, and those are written as "0".
                        if (rowsCount > dgvTemp.RowCount)
                        {
                            dgvTemp.RowCount = rowsCount;
                        }
                        // Seek takes a 1-based record index, so dataIndex 0 reads record 1. Key 0
                        // is read first for the sample time, then key 1 for the temperature and
                        // pressure values.
                        for (uint dataIndex = 0; dataIndex < ndc.DataCount(0); dataIndex++)
                        {
                            ndc.Seek(0, dataIndex + 1);
                            string strStime = ndc.ATimeStr(false);
                            ndc.Seek(1, dataIndex + 1);
                            // A single unreadable record aborts the whole backup with false. The
                            // finally block still closes the DBF file.
                            if (!ndc.IsOK())
                            {
                                this.SendTip(fix.FixtureID, Log.Leaver.Low, Resource.Export0Send25 + ndc.FilePathMain);
                                return false;
                            }
                            // In Mini_093 mode, the last floor writes its temperature into column
                            // iLayer. Into column iLayer + 1 it writes CCap shifted right 16 bits
                            // and masked with DefaultQH_FORMParam. Every other floor writes its
                            // temperature, then pressure from DEng through GetPress in column
                            // floors + 1, and after seeking key 0 again, the time in column floors
                            // + 2.
                            if (this.StartModee == StartMode.Mini_093)
                            {
                                if (iLayer == (this._config.FloorCountEachFix - 1))
                                {
                                    dgvTemp.Rows[(int)dataIndex].Cells[iLayer].Value
                                      = this.SysUnit.ToDisplayTempStr(ndc.Temp().ToString());
                                    dgvTemp.Rows[(int)dataIndex].Cells[iLayer + 1].Value
                                        = this.SysUnit.ToDisplayTempStr((((long)ndc.CCap() >> 16) & AutoLine.DefaultQH_FORMParam).ToString());
                                }
                                else
                                {
                                    dgvTemp.Rows[(int)dataIndex].Cells[iLayer].Value = this.SysUnit.ToDisplayTempStr(ndc.Temp().ToString());
                                    //将压力列头放入表格最后一列，并且值截取正数，093的接法要求是只有加速仓有传感器
                                    dgvTemp.Rows[(int)dataIndex].Cells[this._config.FloorCountEachFix + 1].Value = GetPress((long)ndc.DEng()).ToString();
                                    ndc.Seek(0, dataIndex + 1);
                                    dgvTemp.Rows[(int)dataIndex].Cells[this._config.FloorCountEachFix + 2].Value = ndc.ATimeStr(false);
                                }


                            }
                            else if (StartModee == StartMode.FloorControlPlate_5V3A)
                            {
                                // In 5V3A mode the grid is one column narrower, so pressure goes
                                // to column floors and the time to column floors + 1. Those are
                                // the PRESSURE and STIME positions of that layout.
                                dgvTemp.Rows[(int)dataIndex].Cells[iLayer].Value = this.SysUnit.ToDisplayTempStr(ndc.Temp().ToString());
                                //将压力列头放入表格最后一列，并且值截取正数
                                dgvTemp.Rows[(int)dataIndex].Cells[this._config.FloorCountEachFix].Value = GetPress((long)ndc.DEng()).ToString();

                                ndc.Seek(0, dataIndex + 1);
                                //将时间列头放入表格最后一列
                                dgvTemp.Rows[(int)dataIndex].Cells[this._config.FloorCountEachFix + 1].Value = ndc.ATimeStr(false);


                            }
                            else if (iLayer == (this._config.FloorCountEachFix - 1))
                            {
                                //以下是特殊处理
                                dgvTemp.Rows[(int)dataIndex].Cells[iLayer].Value
                                    = this.SysUnit.ToDisplayTempStr(ndc.CCap().ToString());
                                // In the default mode, the last floor writes CCap into column
                                // iLayer. Into column iLayer + 1 it writes DEng masked with
                                // DefaultQH_FORMParam and then cast to short. The cast wraps
                                // values above 32767 into negatives; a masked value of 65535, for
                                // example, becomes -1.
                                dgvTemp.Rows[(int)dataIndex].Cells[iLayer + 1].Value
                                    = this.SysUnit.ToDisplayTempStr(((short)((long)ndc.DEng() & AutoLine.DefaultQH_FORMParam)).ToString());
                            }
                            else
                            {
                                //特殊处理，数据需要/10
                                dgvTemp.Rows[(int)dataIndex].Cells[iLayer].Value = this.SysUnit.ToDisplayTempStr(ndc.CCap().ToString());
                                // For the other floors in the default mode, CEng is divided by
                                // 10.0, so 253 becomes 25.3. It goes into the PRESSURE position
                                // (floors + 1), and the time read from key 0 earlier goes into
                                // STIME (floors + 2).
                                dgvTemp.Rows[(int)dataIndex].Cells[this._config.FloorCountEachFix + 1].Value = (long.Parse(ndc.CEng().ToString()) / 10.0);
                                dgvTemp.Rows[(int)dataIndex].Cells[this._config.FloorCountEachFix + 2].Value = strStime;
                            }
                        }
                    }
                }



                //赋值完成后，进行record赋值
                for (int i = 0; i < dgvTemp.RowCount; i++)
                {
                    // Grid cells map one-to-one onto DBF fields by position. Every field is
                    // assigned on every row, so no value from the previous row carries over in the
                    // reused record.
                    for (int j = 0; j < dgvTemp.ColumnCount; j++)
                    {
                        if (dgvTemp.Rows[i].Cells[j].Value != null)
                        {
                            // The length limit is the length of the record's current string for
                            // field j minus 3. JudgeStringLimitLength is applied to the cell text
                            // using that limit.
                            int nValueLimitLength = record[j].Length - 3;
                            string strValue = dgvTemp.Rows[i].Cells[j].Value.ToString();
                            record[j] = JudgeStringLimitLength(strValue, nValueLimitLength);
                        }
                        else
                        {
                            record[j] = "0";
                        }
                    }
                    // One DBF row is written for each grid row, covering the longest floor's
                    // sample count.
                    dbfTable.Write(record, true);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                this.SendTip(fix.FixtureID, Log.Leaver.Low, string.Format(Resource1.Export1Send16, ex.Message));
                return false;
            }
            finally
            {
                dbfTable.Close();
            }
            return true;
        }
        /// <summary>
        /// 备份CC2、EGL、EGLQCA1、GCII_V6等机型的温度
        /// </summary>
        /// <param name="fix"></param>
        /// <param name="ListFixtureConfig"></param>
        /// <returns></returns>
        private bool BackUpCC2_EGLTemPress(FixtureStatus fix, List<FixtureConfig> ListFixtureConfig)
        {
            // Writes HotTrayTempPressureTable.DBF with two temperature columns per floor and a
            // final STIME column, with no pressure column. For example, 4 floors give TEMP1..TEMP8
            // plus STIME, 9 columns, and the grid has the same 9 columns.
            DbfFile dbfTable = new DbfFile(Encoding.Default);
            try
            {
                string strDbfFilePath = this.DefaultFormPath + fix.FormationName + "\\HotTrayTempPressureTable.DBF";
                dbfTable.Open(strDbfFilePath, FileMode.Create);
                //温度列头数量是夹具上层板数的双倍
                int nFloorCount = this._config.FloorCountEachFix * 2;
                for (int i = 0; i < nFloorCount; i++)
                {
                    dbfTable.Header.AddColumn(new DbfColumn(String.Format("TEMP{0}", i + 1), DbfColumn.DbfColumnType.Number, 11, 2));
                }
                dbfTable.Header.AddColumn(new DbfColumn("STIME", DbfColumn.DbfColumnType.Character, 34, 0));
                //创建数据行
                DbfRecord record = new DbfRecord(dbfTable.Header);
                record.AllowDecimalTruncate = true;
                DataGridView dgvTemp = new DataGridView();
                //初始化的列头数量是夹具上层板数的双倍加1
                dgvTemp.ColumnCount = this._config.FloorCountEachFix * 2 + 1;
                dgvTemp.AllowUserToAddRows = false;
                for (int iLayer = 0; iLayer < this._config.FloorCountEachFix; iLayer++)
                {
                    int nIndex = iLayer * this._config.FloorChlCount;
                    LogFile.LogHit(string.Format("导出夹具{0}，层板{1}：通道{2}--{3}的温度和压力测试数据", fix.FixtureID, iLayer + 1,
                        nIndex + 1, (iLayer + 1) * this._config.FloorChlCount));
                    using (NdcFile ndc = new NdcFile())
                    {
                        int nChlNum = 0;
                        // The file selection per floor works the same way as in
                        // BackUpMiniCellTemPress. The scan stops at the first file whose last
                        // record has a work type other than Cycle or Rate, and the floor is
                        // skipped only when all its channels failed to open or held no data.
                        for (int j = nIndex; j <= nIndex + this._config.FloorChlCount - 1; j++)
                        {
                            if (!fix.DicMainNdcPath.ContainsKey(j))
                            {
                                continue;
                            }
                            ndc.FilePathMain = fix.DicMainNdcPath[j];
                            BTSDALib.BTSData.AddMoveNdcFile(this.LookForChl(fix.FixtureID, ListFixtureConfig[j], false), ndc);
                            if (ndc.OpenFile() && ndc.DataCount(0) > 0)
                            {
                                ndc.Seek(0, ndc.DataCount(0));
                                if (ndc.IsOK())
                                {
                                    WorkType.type wt = ndc.WorkTypee();
                                    if (wt != WorkType.type.Cycle && wt != WorkType.type.Rate)
                                    {
                                        break;
                                    }
                                }
                            }
                            else
                            {
                                nChlNum++;
                            }
                        }
                        if (nChlNum == this._config.FloorChlCount)
                        {
                            this.SendTip(fix.FixtureID, Log.Leaver.Top, string.Format(Resource1.Export1Send15, (iLayer + 1)));
                            continue;
                        }
                        //写入数据（简单数据结构是string，实际使用时需要注意dbf的数据结构进行转换）
                        int rowsCount = (int)ndc.DataCount(0);
                        LogFile.LogHit($"<==BackUpMiniCellTemPress() ndc.DataCount(0):{rowsCount}");
                        if (rowsCount > dgvTemp.RowCount)
                        {
                            dgvTemp.RowCount = rowsCount;
                        }
                        for (uint dataIndex = 0; dataIndex < ndc.DataCount(0); dataIndex++)
                        {
                            ndc.Seek(0, dataIndex + 1);
                            string strStime = ndc.ATimeStr(false);
                            // The grid is filled only when the NDC file is a Plus file and the
                            // start mode is FloorControlPlate_5V6A. In any other case all cells
                            // stay null and every row is written as zeros.
                            if (ndc.IsPlus() && this.StartModee == StartMode.FloorControlPlate_5V6A)
                            {
                                // nKnockIndex starts at 2 and drops by one for each matching aux
                                // channel. The first match therefore lands in column 2 × (iLayer +
                                // 1) - 2 and the second in the column after it. For floor index 1,
                                // for example, these are columns 2 and 3.
                                int nKnockIndex = 2;
                                for (int m = 0; m < ndc.GetAuxCount(); m++)
                                {
                                    long auxKey = ndc.GetAuxKey(m);
                                    ndc.Seek(auxKey, dataIndex + 1);
                                    if (ndc.IsOK())
                                    {
                                        // Only aux channels whose type plus 1000 equals 2008 are
                                        // written. Each aux channel is read by seeking its own key
                                        // at the same record index.
                                        if (AuxKey.GetAuxType(auxKey) + 1000 == 2008)
                                        {
                                            int nColumnIndex = ((iLayer + 1) * 2) - nKnockIndex;
                                            // The aux value is converted to a base value with
                                            // Unit.UnitIndex.Normal and then formatted for display
                                            // in the system unit as a normal-type value.
                                            dgvTemp.Rows[(int)dataIndex].Cells[nColumnIndex].Value = this._sysConfig.SysUnit.ToDisplayValue(SystemUnit.ToBaseValue(ndc.AuxValue(),
                                            Unit.UnitIndex.Normal), Unit.type.normal);
                                            nKnockIndex--;
                                        }
                                    }
                                }
                                //将时间列头放入表格最后一列
                                ndc.Seek(0, dataIndex + 1);
                                // The time from key 0 goes into the last grid column (floors × 2),
                                // which maps to STIME.
                                dgvTemp.Rows[(int)dataIndex].Cells[this._config.FloorCountEachFix * 2].Value = ndc.ATimeStr(false);
                            }
                        }
                    }
                }
                //赋值完成后，进行record赋值
                for (int i = 0; i < dgvTemp.RowCount; i++)
                {
                    // Cells map onto DBF fields by position. Null cells become "0", and other
                    // values pass through JudgeStringLimitLength with a limit equal to the record
                    // field's current length minus 3.
                    for (int j = 0; j < dgvTemp.ColumnCount; j++)
                    {
                        if (dgvTemp.Rows[i].Cells[j].Value != null)
                        {
                            int nValueLimitLength = record[j].Length - 3;
                            string strValue = dgvTemp.Rows[i].Cells[j].Value.ToString();
                            record[j] = JudgeStringLimitLength(strValue, nValueLimitLength);
                        }
                        else
                        {
                            record[j] = "0";
                        }
                    }
                    dbfTable.Write(record, true);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                this.SendTip(fix.FixtureID, Log.Leaver.Low, string.Format(Resource1.Export1Send16, ex.Message));
                return false;
            }
            finally
            {
                dbfTable.Close();
            }
            return true;
        }
        #endregion

        #region 导出4工步开始结束时间
        /// <summary>
        /// 获取工步开始时间
        /// </summary>
        /// <param name="fix"></param>
        /// <param name="item"></param>
        /// <param name="nTestID"></param>
        /// <param name="strStartTime"></param>
        private void GetStartTime(FixtureStatus fix, FixtureConfig item, uint nTestID, ref string strStartTime)
        {
            // strStartTime keeps the caller's value on every failure path. An unknown channel
            // returns silently, while a missing table suffix or row sends a tip.
            Channel chl = this.LookForChl(fix.FixtureID, item, false);
            if (chl == null)
            {
                return;
            }
            string strSql = string.Empty;
            DataView dv;

            string strTableName = string.Empty;
            if ((int)((OnLineEx)this._client).SvrVersion >= 2048)
            {
                strTableName = MySql.LookForTableName(((OnLineEx)this._client).SvrIP, this.DeviceType, (int)chl.DevID, (int)chl.UnitID, chl.ChlID, nTestID);
                if (string.IsNullOrWhiteSpace(strTableName))
                {
                    this.SendTip(fix.FixtureID, Log.Leaver.Low, string.Format(Resource1.Export1Send17, item.Remark));
                    return;
                }
            }

            // Only the first matching row's start_time is used, formatted as "yyyy-MM-dd
            // HH:mm:ss".
            strSql = "select start_time from h_test" + strTableName + " where dev_uid = " + ValueValidate.MakeDevUid((byte)this.DeviceType, (int)chl.DevID)
                + " and unit_id = " + chl.UnitID + " and chl_id = " + chl.ChlID + " and test_id = " + nTestID + " LIMIT 1";
            dv = MySqlHelper.Execute(((OnLineEx)this._client).SvrIP, strSql);
            if (dv.Count <= 0)
            {
                this.SendTip(fix.FixtureID, Log.Leaver.Low, string.Format(Resource1.Export1Send17, item.Remark));
                return;
            }

            DateTime dt = Sql.ParseDateTime(dv, 0, "start_time");
            strStartTime = dt.ToString("yyyy-MM-dd HH:mm:ss");
        }
        /// <summary>
        /// 获取工步结束时间
        /// </summary>
        /// <param name="fix"></param>
        /// <param name="item"></param>
        /// <param name="nTestID"></param>
        /// <param name="strEndTime"></param>
        private void GetEndTimeData(FixtureStatus fix, FixtureConfig item, uint nTestID, ref string strEndTime)
        {
            // This mirrors GetStartTime but reads end_time, and it sends the same Export1Send17
            // tip when the suffix or the row is missing. strEndTime is changed only when a row is
            // found.
            Channel chl = this.LookForChl(fix.FixtureID, item, false);
            if (chl == null)
            {
                return;
            }
            string strSql = string.Empty;
            DataView dv;

            string strTableName = string.Empty;
            if ((int)((OnLineEx)this._client).SvrVersion >= 2048)
            {
                strTableName = MySql.LookForTableName(((OnLineEx)this._client).SvrIP, this.DeviceType, chl.DevID, chl.UnitID, chl.ChlID, nTestID);
                if (string.IsNullOrWhiteSpace(strTableName))
                {
                    this.SendTip(fix.FixtureID, Log.Leaver.Low, string.Format(Resource1.Export1Send17, item.Remark));
                    return;
                }
            }

            strSql = "select end_time from h_test" + strTableName + " where dev_uid = " + ValueValidate.MakeDevUid((byte)this.DeviceType, (int)chl.DevID)
                + " and unit_id = " + chl.UnitID + " and chl_id = " + chl.ChlID + " and test_id = " + nTestID + " LIMIT 1";
            dv = MySqlHelper.Execute(((OnLineEx)this._client).SvrIP, strSql);
            if (dv.Count <= 0)
            {
                this.SendTip(fix.FixtureID, Log.Leaver.Low, string.Format(Resource1.Export1Send17, item.Remark));
                return;
            }

            // The first row's end_time is parsed and formatted in the same "yyyy-MM-dd HH:mm:ss"
            // pattern as the start time, so both strings line up.
            DateTime dt = Sql.ParseDateTime(dv, 0, "end_time");
            strEndTime = dt.ToString("yyyy-MM-dd HH:mm:ss");
        }
        #endregion
        #endregion
    }
}
