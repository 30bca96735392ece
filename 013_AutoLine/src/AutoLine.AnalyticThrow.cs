/*
 * Runs the post-test parse-and-upload step for one fixture at a time on a single background
 * thread, and adds helpers for barcode lookup and resistance-data export. StartAnalyticThrowThread
 * marks the fixture as Throwing and starts AnalyticThrowDataThread. That thread calls
 * AnalyticThrowData, which picks one uploader from the configured start mode, then counts failures
 * and clears Throwing when it ends. InitThrowThread and AnalyticThrowPriority decide which waiting
 * fixtures may upload now, ordered by the oldest wait time. GetPriralorDcr256chBarCode fills
 * channel barcodes from a SQL Server dispatch database and saves the tray codes to an ini file.
 * ExportPriralorDcr256ChDCR reads those codes back when they are missing and writes an NPOI
 * workbook.
 */
using ALDETOR.MES.CellTest;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using FormationResult = Common.FormationResult;

namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// 获取条码
        /// </summary>
        private Common.BarcodeDefine GetTALBEROParAllBarCode(Common.BarcodeDefine barcode, int nIndex, bool bStart = true)
        {
            // nIndex is one-based and is split into a unit and a channel inside that unit. With
            // BarcodeCountEachUnit = 8, nIndex 10 gives unit (9/8)+1 = 2 and channel (9%8)+1 = 2,
            // and nIndex 8 gives unit 1, channel 8. Both results pass through byte, so they wrap
            // above 255. When bStart is false the barcode text is blanked, but Retest is still
            // copied.
            Common.BarcodeDefine vBarcode = new Common.BarcodeDefine()
            {
                UnitID = (byte)(((nIndex - 1) / BarcodeCountEachUnit) + 1),
                ChlID = (int)(byte)(((nIndex - 1) % BarcodeCountEachUnit) + 1),
                Index = nIndex,
                Barcode = bStart ? barcode.Barcode : "",
                Retest = barcode.Retest
            };
            return vBarcode;
        }

        private void GetDicAnalyMainNdcPath(FixtureStatus fix)
        {
            // Cleared first so that keys no longer in DicMainNdcPath do not survive from an
            // earlier run.
            fix.DicAnalyMainNdcPath.Clear();
            // A null source leaves the analysis dictionary empty rather than throwing.
            if (fix.DicMainNdcPath != null)
            {
                foreach (var item in fix.DicMainNdcPath)
                {
                    fix.DicAnalyMainNdcPath[item.Key] = item.Value;
                }
            }
        }

        /// <summary>
        /// 解析上抛数据线程
        /// </summary>
        public void AnalyticThrowDataThread(object objFix)
        {
            Common.BTS.RefreshLanguage(_sysConfig.Language); //解析数据线程都必须用多语言转换

            // A non-FixtureStatus argument becomes null, so nothing is processed, but the finally
            // block still resets _currAnalyticThrowFixID.
            FixtureStatus fix = objFix as FixtureStatus;

            try
            {
                if (fix != null)
                {
                    // Recorded so that StartAnalyticThrowThread can name the busy fixture when
                    // another fixture asks to upload during this run.
                    _currAnalyticThrowFixID = fix.FixtureID;
                    AnalyticThrowData(fix);
                    // AnalyticThrowData sets this flag to true only when its chosen uploader
                    // succeeds or no mode matches. A false return or an exception leaves it
                    // untouched, and that case is counted here.
                    if (fix.GetAnalyticThrowFinished == false)
                    {
                        fix.AnalyErrNum++;  //mes解析失败或上抛数据失败，解析失败次数加1
                        // The higher tier is tested first so that it wins. Counts 1 to 4 are
                        // silent, counts 5 to 9 send the tip with arguments 5 and 10, and counts
                        // of 10 or more send it with 10 and 30.
                        if (fix.AnalyErrNum >= 10)
                        {
                            this.SendTip(fix.FixtureID, Common.Log.Leaver.SFC, string.Format(Common.Resource.ResourceN.AnalyErrNum, fix.AnalyErrNum, 10, 10 * 3));
                        }
                        else if (fix.AnalyErrNum >= 5)
                        {
                            this.SendTip(fix.FixtureID, Common.Log.Leaver.SFC, string.Format(Common.Resource.ResourceN.AnalyErrNum, fix.AnalyErrNum, 5, 2 * 5));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr("解析上抛数据线程 异常:" + ex.ToString());
            }
            finally
            {
                if (fix != null)
                {
                    // Runs even after an exception, so Throwing, which StartAnalyticThrowThread
                    // set, is always cleared and the busy fixture ID returns to 0.
                    fix.Throwing = false;
                }
                _currAnalyticThrowFixID = 0;
            }
        }

        public void StartAnalyticThrowThread(FixtureStatus fix)
        {
            // Only one parse thread exists across all fixtures. If it is still alive, the request
            // only sends a tip naming the fixture in progress. Throwing is not set in that case,
            // so the caller has to ask again later.
            if (_threadAnalyticThrow != null && _threadAnalyticThrow.IsAlive)
            {
                this.SendTip(fix.FixtureID, Common.Log.Leaver.SFC, string.Format(Common.Resource.Resource1.alalyticFix, _currAnalyticThrowFixID));
            }
            else
            {
                // Set before Start so that the flag is already true when the thread begins. The
                // thread's finally block clears it.
                fix.Throwing = true;
                _threadAnalyticThrow = new Thread(new ParameterizedThreadStart(AnalyticThrowDataThread));
                RefreshLanguage();
                // A background thread does not keep the process alive on exit.
                _threadAnalyticThrow.IsBackground = true;
                _threadAnalyticThrow.Start(fix);
            }
        }

        /// <summary>
        /// 解析mes详细信息
        /// </summary>
        public void AnalyticThrowData(FixtureStatus fix)
        {
            try
            {
                // Incremented on every call before any branch is taken, whether or not the upload
                // later succeeds.
                fix.FixErrorCount++;
                // Every start mode in this family goes through the factory. It picks an operation
                // type from the mode and fixture, builds the matching poster and runs it.
                if (Common.SystemSet.IsALDETOR(_sysConfig.sysSet.StartModee))
                {
                    if (this.StartModee == Common.SystemSet.StartMode.运输包电池上抛 || this.StartModee == Common.SystemSet.StartMode.储能电池上抛)
                    {
                        // Sorting info is fetched only when none is held yet, so a retry reuses
                        // data that an earlier attempt already loaded.
                        if((fix.ListSortingData == null) || (fix.ListSortingData.Count==0))
                        {
                            this.GetShortingInfo(fix);
                        }
                    }

                    FactoryMesAnalyAndPost factoryMesAnalyAndPost = new FactoryMesAnalyAndPost();
                    eMesOpera emOpera = factoryMesAnalyAndPost.GetCurrMesOperaType(_sysConfig.sysSet.StartModee, fix, this);
                    if (factoryMesAnalyAndPost.CreatePostData(emOpera, fix, this).ExecuteMesAnalyAndPost() == false)
                    {
                        // A more specific error that the poster already set is kept. The generic
                        // text is used only when nothing was set.
                        if (string.IsNullOrWhiteSpace(fix.Errorr))
                        {
                            fix.Errorr = Common.Resource.Resource.AnalysisThrowFail;
                        }
                        return;
                    }
                }
                else if (_sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.联赢上传结果)
                {
                    // Each of the following branches maps one start mode, or a group of modes, to
                    // one uploader. A false return skips the finished flag, so the calling thread
                    // counts it as a failure.
                    if (AnalyticThrowData_ML(fix) == false)
                    {
                        return;
                    }
                }
                else if (_sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.长虹ML)
                {
                    if (AnalyticThrowData_CTE(fix) == false)
                    {
                        return;
                    }
                }
                else if (_sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.嘉拓ML)
                {
                    if (AnalyticThrowData_JALDELIN(fix) == false)
                    {
                        return;
                    }
                }
                else if (_sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.华众电源ML)
                {
                    if (AnalyticThrowData_GARDELIX(fix) == false)
                    {
                        return;
                    }
                }
                else if (_sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.QT_人工工站)
                {
                    if (this.QT_Manual_Analysis(fix) == false)
                    {
                        return;
                    }
                }
                else if (_sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.深博电ML)
                {
                    if (AnalyticThrowData_DALRONO_Shorting(fix) == false)
                    {
                        return;
                    }
                }
                else if (Common.SystemSet.IsWX(StartModee))
                {
                    if (WXUploadData(fix) == false)
                    {
                        return;
                    }
                }
                else if (_sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.精美ML)
                {
                    if (BRANEMEX_fnUpdateResultToWCF(fix) == false)
                    {
                        return;
                    }
                }
                else if (_sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.互力ML)
                {
                    if (LANLANO_fnUpdateResultToWCF(fix) == false)
                    {
                        return;
                    }
                }
                else if (_sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.兴金配方柜)
                {
                    if (UpdateResultToWCFNornenia(fix) == false)
                    {
                        return;
                    }
                }
                else if (_sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.welrinia)
                {
                    if (EVVIVIO_fnUpdateResultToWCF(fix) == false)
                    {
                        return;
                    }
                }
                else if (_sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.NORRITROShortingSqlserver
                        || _sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.AHLSDC
                        || _sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.AHLMA
                        || _sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.NORRITRO05)
                {
                    if (AHLSAnalyticThrowSqlserver(fix) == false)
                    {
                        return;
                    }
                }
                else if ((_sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.BYD回流焊)
                         || (_sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.BYD手动上下料)
                         || (_sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.BYD自动上下料))
                {
                    if (PRIRALOR_fnUpdateResultToWCF(fix) == false)
                    {
                        return;
                    }
                }
                else if (_sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.新能中德DCIR)
                {
                    if (ZENVAREN_DCIRAnalyticThrowSqlserver(fix) == false)
                    {
                        return;
                    }
                }
                else if (_sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.精竣万里达SqlServer)
                {
                    if (JS_TALBERO_fnUpdateResultToWCF(fix) == false)
                    {
                        return;
                    }
                }
                else if (_sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.先进半固态)
                {
                    if (ZENNOREXUploadResult(fix) == false)
                    {
                        return;
                    }
                }
                // Reached only when the chosen uploader returned true, or when the start mode
                // matched none of the branches. In the second case the fixture is marked finished
                // without any upload.
                fix.GetAnalyticThrowFinished = true;
            }
            catch (Exception exp) 
            {
                Common.LogFile.LogErr("解析上抛数据 异常:" + exp.ToString());
                // Any earlier error text is overwritten with the exception message. Because the
                // finished flag stays unset, the thread counts this as a failed attempt.
                fix.Errorr = Common.Resource.Resource.analyzeErr + ":" + exp.Message;
                this.SendTip(fix.FixtureID, Common.Log.Leaver.SFC, fix.Errorr);
            }
        }
        #region 回复（条码和上抛数据），解析上抛线程有序
        /// <summary>
        /// 产生解析上抛线程的顺序（完成时上抛和回复的优先级，先完成的线程优先级最高,
        /// 由于调用的WCF服务器，必须保证WCF不同时执行，这些服务器是WCF自己判断的，
        /// 但是一个夹具一个接受的话，判断会更简单，即保证WCF一个时间只接受一个连接即可，
        /// 不用进行多线程控制。)
        /// </summary>
        public bool InitThrowThread(FixtureStatus fix, ref int nThreadCnt)
        {
            try
            {
                // nThreadCnt is an output. In these modes it comes from ExportThreadCnt, and text
                // that is not a number becomes 1. The value is then capped at
                // SendSingleStartCmdTimeOut: "4" with a cap of 3 yields 3. A configured 0 or a
                // negative value passes through, and then no fixture is admitted.
                if (Common.SystemSet.IsWX(this.StartModee))
                {
                    if( !int.TryParse(_config.ExportThreadCnt, out nThreadCnt))
                    {
                        nThreadCnt = 1;
                    }
                    nThreadCnt = (nThreadCnt > SendSingleStartCmdTimeOut) ? SendSingleStartCmdTimeOut : nThreadCnt;
                }
                else
                {
                    // Every other mode allows only one fixture to upload at a time.
                    nThreadCnt = 1;
                }
                // Returns true only when this fixture is among the first nThreadCnt fixtures in
                // the wait order that AnalyticThrowPriority computes.
                if (this.AnalyticThrowPriority(fix, nThreadCnt) == false)
                {
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                // On an exception nThreadCnt may already have been set, but the fixture is
                // refused.
                Common.LogFile.LogErr(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// 获取条码和数据解析优先级
        /// </summary>
        public bool AnalyticThrowPriority(FixtureStatus fix, int nThreadCnt)
        {
            try
            {
                // Collects (time, fixture ID) pairs only for fixtures that are in the
                // AnalyticThrow stage, online, not in debug mode, allowed to act and not shielded.
                List<Tuple<DateTime, int>> listLastAnalyticThrowTime = new List<Tuple<DateTime, int>>();

                foreach (FixtureStatus f in _listFistureStatus)
                {
                    if(f.Progres != FixtureStatus.Progress.AnalyticThrow)
                    {
                        continue;
                    }
                    // IsFixOnLine takes a zero-based index, so the one-based FixtureID is lowered
                    // by one.
                    if(IsFixOnLine(f.FixtureID - 1) == false)
                    {
                        continue;
                    }
                    if (f.Modee == FixtureStatus.Mode.debug)
                    {
                        continue;
                    }
                    if (f.AllowAction == false)
                    {
                        continue;
                    }
                    if(IsShieldFix(f))
                    {
                        continue;
                    }
                    // A fixture that has never finished an upload has no last time yet, so its
                    // wait is measured from when it entered the stage.
                    if (f.LastAnalyticThrowTime == DateTime.MinValue)
                    {
                        listLastAnalyticThrowTime.Add(new Tuple<DateTime, int>(f.BeginAnalyticThrowTime, f.FixtureID));
                    }
                    else
                    {
                        listLastAnalyticThrowTime.Add(new Tuple<DateTime, int>(f.LastAnalyticThrowTime, f.FixtureID));
                    }
                }
                // Tuples sort by time first and by fixture ID on a tie. If fixture 2 waited since
                // t1 and fixtures 1 and 3 both since a later t2, the order is 2, 1, 3. With
                // nThreadCnt = 2, fixtures 2 and 1 get true and fixture 3 gets false.
                listLastAnalyticThrowTime.Sort();//排序

                // A fixture that the filters removed never appears in the list, so it falls
                // through to false.
                for (int n = 0; n < Math.Min(listLastAnalyticThrowTime.Count, nThreadCnt); n++)
                {
                    if (fix.FixtureID == listLastAnalyticThrowTime[n].Item2)
                    {
                        return true;
                    }
                }
                return false;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
                return false;
            }
        }
        #endregion

        #region 比动静态柜
        /// <summary>
        /// galvivia256通道内阻数据库抓取条码
        /// </summary>
        public event AutoLineTrayCodeWndDelegate AutoLineTrayCodeWnd;

        /// <summary>
        /// Raises AutoLineTrayCodeWnd to fill fix.TrayCodeWnd and requires both the post code and
        /// the tray code. It then reads the batch ID for the tray and the channel and cell rows for
        /// that tray and batch. Each stage that comes back empty sends a tip and returns false.
        /// </summary>
        private bool GetPriralorDcr256chBarCode(FixtureStatus fix, ref List<Common.BarcodeDefine> listBarcode)
        {
            try
            {
                string Tf_TrayId = string.Empty;
                using (new Common.FuncTime("AutoLineTrayCodeWnd"))
                {
                    // The handler runs synchronously and is expected to fill fix.TrayCodeWnd
                    // before the check below reads it.
                    AutoLineTrayCodeWnd(this.StartModee, fix);
                }
                if (string.IsNullOrWhiteSpace(fix.TrayCodeWnd.PostCode) || string.IsNullOrWhiteSpace(fix.TrayCodeWnd.TrayCode))
                {
                    SendTip(fix.FixtureID, Common.Log.Leaver.SFC, Common.Resource.Resource.postBarcodeEmpty);
                    return false;
                }
                // Saved so that ExportPriralorDcr256ChDCR can restore both codes when they are
                // empty at export time.
                WriteIniTrayCodeWnd(fix.FixtureID, ref fix.TrayCodeWnd);
                // Cleared only after the codes are validated, so an early failure leaves the
                // caller's list as it was.
                listBarcode.Clear();
                /* 从dispatch数据库获取256通道条码 */
                Tf_TrayId = fix.TrayCodeWnd.TrayCode;
                string strAllBarcode = string.Empty;
                string Tf_BatchID = string.Empty;
                // The table stays empty when the cell query fails or finds nothing, which the
                // row-count check below catches.
                DataTable table = new DataTable();
                using (new Common.FuncTime("获取Tf_BatchID时间"))
                {
                    GetTf_BatchIDFromDispatch(Tf_TrayId, ref Tf_BatchID);
                }
                SendTip(fix.FixtureID, Common.Log.Leaver.IFactroy, string.Format(Common.Resource.Resource1.GetIfBatchID, Tf_BatchID));
                if (string.IsNullOrWhiteSpace(Tf_BatchID))
                {
                    SendTip(fix.FixtureID, Common.Log.Leaver.SFC, string.Format(Common.Resource.Resource1.empty, "Tf_BatchID"));
                    return false;
                }
                using (new Common.FuncTime("获取所有条码时间"))
                {
                    GetTf_CellSnFromDispatch(Tf_TrayId, Tf_BatchID, ref table);
                }
                if (table.Rows.Count < 1)
                {
                    SendTip(fix.FixtureID, Common.Log.Leaver.SFC, string.Format(Common.Resource.Resource1.getBarocodeFromDB, table.Rows.Count));
                    return false;
                }
                // Adds exactly one entry per channel, in channel order. A channel with no matching
                // row gets an empty barcode. For rows (1, A) and (3, C) with 4 channels, the log
                // reads "1_A,2_,3_C,4_,". A channel value that is not a number makes int.Parse
                // throw, and the catch returns false.
                for (int i = 0; i < _config.TotalChlCountEachFix; i++)
                {
                    Common.BarcodeDefine bcTmp = new Common.BarcodeDefine();
                    bcTmp.Barcode = string.Empty;
                    //需根据通道号，与条码一一对应起来
                    for (int j = 0; j < table.Rows.Count; j++)
                    {
                        if (int.Parse(table.Rows[j][0].ToString()) == (i + 1))
                        {
                            bcTmp.Barcode = table.Rows[j][1].ToString();  //条码查询结果在第二列
                            break;
                        }
                    }                        
                        
                    strAllBarcode += string.Format("{0}_{1},", i + 1, bcTmp.Barcode);
                    listBarcode.Add(bcTmp);
                }
                Common.LogFile.LogHit(strAllBarcode);
                // The loop adds one entry per channel, so the list can be empty only when
                // TotalChlCountEachFix is zero or less.
                if (listBarcode.Count == 0)
                {
                    SendTip(fix.FixtureID, Common.Log.Leaver.SFC, Common.Resource.Resource.IFactory0Send47);
                    return false;
                }
                return true;
            }
            catch (Exception exp)
            {
                // This catch only logs the message and sends no tip.
                Common.LogFile.LogErr(string.Format("夹具{0} GetPriralorDcr256chBarCode函数异常消息{1}", fix.FixtureID, exp.Message));
                return false;
            }
        }

        private static string EscapeSqlValue_AnalyticThrow(string value)
        {
            // Null becomes an empty string, and each single quote is doubled so the value can sit
            // inside the quoted literals of the two queries below.
            return (value ?? string.Empty).Replace("'", "''");
        }

        private void GetTf_BatchIDFromDispatch(string strTf_TrayId, ref string strQueryResult)
        {
            // Reset first so the caller sees an empty ID after any failure, which
            // GetPriralorDcr256chBarCode treats as an error.
            strQueryResult = string.Empty;
            // Only trays with tf_TrayStat = 1 match. If several rows come back, the first column
            // of the first row is used.
            string strStateExecute = string.Format("select Tf_BatchID from {0}.dbo.TB_Tray_index where Tf_TrayId = '{1}' and tf_TrayStat = 1", _config.DplDbName, EscapeSqlValue_AnalyticThrow(strTf_TrayId));
            try
            {
                // The helper is set up through static members, so InitName and then SqlState must
                // be set before each DoSelect.
                Common.SqlServerHelper.InitName(_config.DplIP, _config.DplDbName, _config.DplUserName, _config.DplPwd);
                Common.SqlServerHelper.SqlState = strStateExecute;   //修改sql语句
                DataTable table = Common.SqlServerHelper.DoSelect();
                if (table.Rows.Count > 0 && table.Columns.Count > 0)
                {
                    strQueryResult = table.Rows[0][0].ToString();
                }
                else
                {
                    Common.LogFile.LogErr(string.Format("GetTf_BatchIDFromDispatch函数：执行语句{0}查询数据库失败!!!", strStateExecute));
                }
            }
            catch (Exception exp)
            {
                Common.LogFile.LogErr(string.Format("GetTf_BatchIDFromDispatch函数：执行语句{0}查询数据库失败!!!", strStateExecute));
                Common.LogFile.LogErr(string.Format("GetTf_BatchIDFromDispatch函数异常消息{0}", exp.Message));
            }
        }

        private void GetTf_CellSnFromDispatch(string strTf_TrayId, string Tf_BatchID, ref DataTable QueryResult)
        {
            // The columns are selected in channel, serial order, because the caller reads the
            // channel from column 0 and the barcode from column 1.
            string strStateExecute = string.Format("select Tf_ChannelNo,Tf_CellSn from {0}.dbo.TB_After_GradeData where Tf_TrayId = '{1}' and Tf_BatchID = '{2}'"
                , _config.DplDbName, EscapeSqlValue_AnalyticThrow(strTf_TrayId), EscapeSqlValue_AnalyticThrow(Tf_BatchID));
            try
            {
                Common.SqlServerHelper.InitName(_config.DplIP, _config.DplDbName, _config.DplUserName, _config.DplPwd);
                Common.SqlServerHelper.SqlState = strStateExecute;   //修改sql语句
                DataTable table = Common.SqlServerHelper.DoSelect();
                if (table.Rows.Count > 0 && table.Columns.Count > 0)
                {
                    // On an empty result or an exception, QueryResult keeps whatever the caller
                    // passed in, so the caller's own row-count check decides.
                    QueryResult = table;
                }
                else
                {
                    Common.LogFile.LogErr(string.Format("GetTf_CellSnFromDispatch函数：执行语句{0}查询数据库失败!!!", strStateExecute));
                }
            }
            catch (Exception exp)
            {
                Common.LogFile.LogErr(string.Format("GetTf_CellSnFromDispatch函数：执行语句{0}查询数据库失败!!!", strStateExecute));
                Common.LogFile.LogErr(string.Format("GetTf_CellSnFromDispatch函数异常消息{0}", exp.Message));
            }
        }
        #endregion

        #region 内阻柜数据导出
        private void ExportDataDCR(FixtureStatus fix)
        {
            try
            {
                // Start modes not listed here export nothing. Exceptions are only logged, and
                // fix.Exported is not touched.
                switch (this.StartModee)
                {
                    case Common.SystemSet.StartMode.galvivia256CH内阻:
                        ExportPriralorDcr256Ch(fix);
                        break;
                    case Common.SystemSet.StartMode.锡威达DCR:
                        ExportMelvofenDcr256Ch(fix);
                        break;
                    case Common.SystemSet.StartMode.武晓1250D:
                        ExportWxDcir25Ch(fix);
                        break;
                    case Common.SystemSet.StartMode.富华DCR:
                        ExportJalnenorDcr2Ch(fix, fix, false);
                        break;
                    case Common.SystemSet.StartMode.PRIRALOR_SH:
                    case Common.SystemSet.StartMode.PRIRALOR_SH_KC:
                    case Common.SystemSet.StartMode.PRIRALOR_SH_YPSB:
                        ExportPRIRALOR_SH(fix);
                        break;
                    default:
                        break;
                }
            }            
            catch (Exception exp)
            {
                Common.LogFile.LogErr(string.Format("夹具{0} ExportDataDCR函数异常消息{1}", fix.FixtureID, exp.Message));
            }
        }

        //galvivia256CH内阻
        private void ExportPriralorDcr256Ch(FixtureStatus fix)
        {
            try
            {
                List<FixtureConfig> listFixtureConfig = _config.GetChlConfig(fix.FixtureID - 1);
                // Stops early when IsDataOk rejects the channel data, when judging by BTS is
                // turned off, or when the judgement list or the result map is empty. Each refusal
                // after the data check sends a tip.
                if(IsDataOk(fix, listFixtureConfig)==false)
                    return;

                this.SendTip(fix.FixtureID, Common.Log.Leaver.IFactroy, Common.Resource.Resource.Priralor8CH0Send5);
                if (_config.bIsBTSjudgeBar == false)
                {
                    this.SendTip(fix.FixtureID, Common.Log.Leaver.IFactroy, Common.Resource.Resource.Priralor8CH0Send6);
                    return;
                }
                if (_config.BTSjudg.Count <= 0)
                {
                    this.SendTip(fix.FixtureID, Common.Log.Leaver.IFactroy, Common.Resource.Resource.Priralor8CH0Send6);
                    return;
                }
                if (_config.DicJudgResults.Count <= 0)
                {
                    this.SendTip(fix.FixtureID, Common.Log.Leaver.IFactroy, Common.Resource.Resource.Priralor8CH0Send9);
                    return;
                }
                // Both lists are cleared because the DCR export appends to them. Otherwise
                // channels from an earlier run would mix with this one.
                fix.ListTestResult.Clear(); //测试结果
                fix.ListDcirParams.Clear(); //上传数据 

                using (new Common.FuncTime("ExportPriralorDcr256ChDCR"))
                {  
                    // The three exports run in order, and a false return from any of them skips
                    // the rest. fix.Exported is set only after all three succeed.
                    if (!ExportPriralorDcr256ChDCR(fix, listFixtureConfig))
                        return;
                }
                using (new Common.FuncTime("ExportTempDetection"))
                {
                    if (!ExportTempDetection(fix, listFixtureConfig))
                        return;
                }
                using (new Common.FuncTime("ExportBYDDCIR_autoline"))
                {
                    if (!ExportBYDDCIR_autoline(fix, listFixtureConfig))
                        return;
                }               
                                
                this.SendTip(fix.FixtureID, Common.Log.Leaver.IFactroy, Common.Resource.Resource.Priralor8CH0Send10);
                fix.Exported = true;
            }
            catch (Exception exp)
            {
                fix.Errorr = string.Format(Common.Resource.Resource2.ExportPriralorDcr256ChErr, fix.FixtureID, exp.Message);
                Common.LogFile.LogErr(exp.Message);
                this.SendTip(fix.FixtureID, Common.Log.Leaver.SFC, fix.Errorr);
                // Only exceptions raise ExportErrCnt. A false return from a step leaves the count
                // unchanged.
                fix.ExportErrCnt++;
            }
        }
        private bool ExportPriralorDcr256ChDCR(FixtureStatus fix, List<FixtureConfig> listFixtureConfig)
        {
            try
            {
                // Data starts on row 1 because row 0 holds the header.
                int nRow = 1;
                NPOI.XSSF.UserModel.XSSFCell xssfCell = null;

                // The codes may be empty here, for example after a restart, so they are restored
                // from the ini file that GetPriralorDcr256chBarCode wrote.
                if (string.IsNullOrWhiteSpace(fix.TrayCodeWnd.PostCode) || string.IsNullOrWhiteSpace(fix.TrayCodeWnd.TrayCode))
                {
                    ReadIniTrayCodeWnd(fix.FixtureID, ref fix.TrayCodeWnd);
                    Common.LogFile.LogHit(string.Format("从{0}.ini文件读取岗位条码及托盘编码", this._configFileName));
                }

                string strFilePath = string.Empty;
                // GetExportPath builds the target path with the "DCR" tag. A false return aborts
                // before any workbook is built.
                if (this.GetExportPath(fix, listFixtureConfig, "DCR", out strFilePath) == false)
                {
                    return false;
                }

                NPOI.SS.UserModel.IWorkbook wk = new NPOI.XSSF.UserModel.XSSFWorkbook();  //新建工作簿
                NPOI.XSSF.Model.StylesTable st = ((NPOI.XSSF.UserModel.XSSFWorkbook)wk).GetStylesSource();

                NPOI.XSSF.UserModel.XSSFCellStyle dfStyle = st.CreateCellStyle(); //单元格格式样式 


                NPOI.SS.UserModel.IDataFormat dataformat = wk.CreateDataFormat();
                dfStyle.DataFormat = dataformat.GetFormat("yyyy-mm-dd hh:mm:ss");

                NPOI.XSSF.UserModel.XSSFCellStyle nfStyle = st.CreateCellStyle();  //单元格格式样式

                int xssfNumberFormatIndex6 = st.PutNumberFormat("0.00000");
                nfStyle.DataFormat = (Int16)xssfNumberFormatIndex6;

                // The header style is bold 10-point with a solid fill and thin borders. The data
                // style below is 9-point, centred, with the same borders.
                NPOI.XSSF.UserModel.XSSFCellStyle headerStyle = st.CreateCellStyle();
                headerStyle.Alignment = NPOI.SS.UserModel.HorizontalAlignment.Center;
                headerStyle.FillForegroundColor = (Int16)50;
                headerStyle.FillPattern = NPOI.SS.UserModel.FillPattern.SolidForeground;
                NPOI.SS.UserModel.IFont headerFont = wk.CreateFont();
                headerFont.FontHeightInPoints = 10;
                headerFont.Boldweight = (Int16)NPOI.SS.UserModel.FontBoldWeight.Bold;
                headerFont.FontName = "宋体";
                // 设置边框
                headerStyle.SetFont(headerFont);
                headerStyle.BorderBottom = NPOI.SS.UserModel.BorderStyle.Thin;
                headerStyle.BorderLeft = NPOI.SS.UserModel.BorderStyle.Thin;
                headerStyle.BorderRight = NPOI.SS.UserModel.BorderStyle.Thin;
                headerStyle.BorderTop = NPOI.SS.UserModel.BorderStyle.Thin;

                NPOI.XSSF.UserModel.XSSFCellStyle dataStyle = st.CreateCellStyle();
                NPOI.SS.UserModel.IFont dataFont = wk.CreateFont();
                dataFont.FontHeightInPoints = 9;
                dataFont.FontName = "宋体";
                dataStyle.Alignment = NPOI.SS.UserModel.HorizontalAlignment.Center;
                dataStyle.SetFont(dataFont);
                dataStyle.BorderBottom = NPOI.SS.UserModel.BorderStyle.Thin;
                dataStyle.BorderLeft = NPOI.SS.UserModel.BorderStyle.Thin;
                dataStyle.BorderRight = NPOI.SS.UserModel.BorderStyle.Thin;
                dataStyle.BorderTop = NPOI.SS.UserModel.BorderStyle.Thin;

                //创建sheet
                NPOI.XSSF.UserModel.XSSFSheet xssfSheet = wk.CreateSheet() as NPOI.XSSF.UserModel.XSSFSheet;
                // Index 0 is the sheet just created. The name is set before the null check on the
                // cast.
                wk.SetSheetName(0, "DCR数据");   //设置Sheet名称 
                if (xssfSheet == null)
                {
                    Common.LogFile.LogErr("sheet in null");
                    return false;
                }
                //设置列宽度
                xssfSheet.SetColumnWidth(0, 80 * 80);
                // Widths are in 1/256 of a character. 80*80 = 6400 gives column 0 a width of 25
                // characters, 48*80 = 3840 gives 15 for columns 2 and 4, 64*80 = 5120 gives 20 for
                // column 7, and 32*80 = 2560 gives 10 for column 8. The other columns keep the
                // default width.
                xssfSheet.SetColumnWidth(2, 48 * 80);
                xssfSheet.SetColumnWidth(4, 48 * 80);
                xssfSheet.SetColumnWidth(7, 64 * 80);
                xssfSheet.SetColumnWidth(8, 32 * 80);

                //创建标题
                NPOI.SS.UserModel.IRow headerRow = xssfSheet.CreateRow(0);
                // There are ten header names, and each data row below writes ten cells in this
                // same order, so a new column needs both places changed.
                string[] ListName = { "工序", "岗位条码", "托盘号", "通道号", "电池条码", "电芯型号",
                                    "电芯批次", "测试时间", "测试值(mΩ)", "判断结果"};
                int nColu = ListName.Count();
                for (int i = 0; i < nColu; ++i)
                {
                    xssfCell = (NPOI.XSSF.UserModel.XSSFCell)headerRow.CreateCell(i);
                    xssfCell.CellStyle = headerStyle;
                    xssfCell.SetCellValue(ListName[i]);
                }

                foreach (FixtureConfig Chl in listFixtureConfig)
                {
                    string strMeasureStepNo = string.Empty;
                    string strStepName = string.Empty;
                    string strTestName = string.Empty;

                    // Only channels that pass this check produce a row. nRow advances only for
                    // rows that are written, so the sheet has no gaps.
                    if (this.EliminationNoStartChl(fix, Chl))
                    {
                        uint TestID = GetTestID(fix, Chl);
                        // A missing test ID on any channel aborts the whole export, and nothing is
                        // saved.
                        if (TestID == 0)
                        {
                            SendTip(fix.FixtureID, Common.Log.Leaver.SFC, string.Format(Common.Resource.Resource1.Export1Send7, Chl.Remark));
                            return false;
                        }
                        GetStepNameAndTestName(fix, Chl, TestID, ref strMeasureStepNo, ref strStepName, ref strTestName);
                        DcrParam dCrParam = ExportSinglePriralor8Ch(fix, Chl, false);

                        // Each written channel is also appended to ListDcirParams and
                        // ListTestResult, so both lists line up with the sheet rows in order.
                        fix.ListDcirParams.Add(dCrParam);
                        FormationResult formationResult = new FormationResult();
                        formationResult.ChlNo = Chl.ChlID;
                        formationResult.strBarcode = dCrParam.Barcode;
                        formationResult.TestResult = dCrParam.Result;
                        fix.ListTestResult.Add(formationResult);

                        int n = 0;
                        headerRow = xssfSheet.CreateRow(nRow);
                        xssfCell = (NPOI.XSSF.UserModel.XSSFCell)headerRow.CreateCell(n++);
                        xssfCell.CellStyle = dataStyle;
                        xssfCell.SetCellValue(fix.StepFile); //工序
                        xssfCell = (NPOI.XSSF.UserModel.XSSFCell)headerRow.CreateCell(n++);
                        xssfCell.CellStyle = dataStyle;
                        xssfCell.SetCellValue(fix.TrayCodeWnd.PostCode); //岗位条码
                        xssfCell = (NPOI.XSSF.UserModel.XSSFCell)headerRow.CreateCell(n++);
                        xssfCell.CellStyle = dataStyle;
                        xssfCell.SetCellValue(fix.TrayCodeWnd.TrayCode); //托盘号   
                        xssfCell = (NPOI.XSSF.UserModel.XSSFCell)headerRow.CreateCell(n++);
                        xssfCell.CellStyle = dataStyle;
                        // The sheet shows the zero-based Chl.Index plus one, while the test result
                        // above is keyed by Chl.ChlID.
                        xssfCell.SetCellValue((Chl.Index + 1).ToString()); //通道号
                        xssfCell = (NPOI.XSSF.UserModel.XSSFCell)headerRow.CreateCell(n++);
                        xssfCell.CellStyle = dataStyle;
                        xssfCell.SetCellValue(dCrParam.Barcode); //电池条码
                        xssfCell = (NPOI.XSSF.UserModel.XSSFCell)headerRow.CreateCell(n++);
                        xssfCell.CellStyle = dataStyle;
                        // The type is the first two characters and the batch is the four
                        // characters starting at offset 2: "AB1234XYZ" gives "AB" and "1234". A
                        // barcode shorter than six characters makes Substring throw, which is
                        // caught below.
                        xssfCell.SetCellValue(dCrParam.Barcode.Substring(0, 2)); //电芯型号
                        xssfCell = (NPOI.XSSF.UserModel.XSSFCell)headerRow.CreateCell(n++);
                        xssfCell.CellStyle = dataStyle;
                        xssfCell.SetCellValue(dCrParam.Barcode.Substring(2, 4)); //电芯批次  
                        xssfCell = (NPOI.XSSF.UserModel.XSSFCell)headerRow.CreateCell(n++);
                        xssfCell.CellStyle = dataStyle;
                        xssfCell.SetCellValue(dCrParam.TestTime); //测试时间
                        xssfCell = (NPOI.XSSF.UserModel.XSSFCell)headerRow.CreateCell(n++);
                        xssfCell.CellStyle = dataStyle;
                        // Rounded to two decimals only in the sheet. ListDcirParams keeps the full
                        // value.
                        xssfCell.SetCellValue(Math.Round(dCrParam.DCIR, 2)); //测试值 
                        xssfCell = (NPOI.XSSF.UserModel.XSSFCell)headerRow.CreateCell(n++);
                        xssfCell.CellStyle = dataStyle;
                        xssfCell.SetCellValue(dCrParam.Result.ToString()); //测试结果 
                        nRow++;
                    }
                }
                // OpenWrite creates the file if it is absent without truncating an existing one,
                // and the handle is closed before SaveExcel writes the workbook.
                File.OpenWrite(strFilePath).Close();
                this.SaveExcel(wk, strFilePath);
                return true;
            }
            catch (Exception exp)
            {
                // After a failure the two result lists keep the channels added before the throw,
                // and no file is saved.
                SendTip(fix.FixtureID, Common.Log.Leaver.SFC, string.Format(Common.Resource.Resource2.ExportPriralorDcr256ChDCRErr, fix.FixtureID, exp.Message));
                Common.LogFile.LogErr(string.Format("夹具{0} ExportPriralorDcr256ChDCR函数异常消息{1}", fix.FixtureID, exp.Message));
                return false;
            }
        }
        #endregion
    }


}
