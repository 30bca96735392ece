/*
 * A dialog deletes history test records in a chosen date range from the MySQL server at _svrIP,
 * drops data tables that no record still references, and removes dated NDC folders and .7z
 * archives beside the server's install path. The OK click checks the user's password and starts
 * RunDelThread on a background thread, then locks the inputs and shows the progress bar. The
 * worker reads the two date pickers directly and reports progress to the UI thread through Invoke.
 * Its finally block always restores the controls through OnEndDeleteThread. Closing only hides the
 * form unless AllowDispose is set, so one instance is shown again and again.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

using System.IO;
using Network;
using Common;

namespace BTS.MenuBarView
{
    public partial class DelHisDataWnd : Form
    {
        /// <summary>
        /// Holds the worker thread; OK uses it to refuse a second run, and Cancel uses it to choose
        /// between stopping the run and hiding the form.
        /// </summary>
        private Thread _thread = null;
        /// <summary>
        /// Every version lookup, table query and drop in this class goes to this one address.
        /// </summary>
        private string _svrIP ="127.0.0.1";

        public Network.Client Client { get; set; }
        /// <summary>
        /// While false, FormClosing turns a close into a hide, so the form keeps its state and can
        /// be reused.
        /// </summary>
        public bool AllowDispose { get; set; }
        /// <summary>
        /// Passed to UserLogin.CheckPwd when OK is clicked.
        /// </summary>
        private SysConfigParam _sysConfig = new SysConfigParam();
        public SysConfigParam SysConfig
        {
            get { return _sysConfig; }
            set { _sysConfig = value; }
        }

        public DelHisDataWnd()
        {
            InitializeComponent();

            this.Icon = ProgramImage.Icon;

            // 多语言翻译
            this.RefreshLanguage();

            // The default range runs from ten years back to six months back from now, so recent
            // data is outside it unless the user widens it.
            this.dateTimeInputFrom.Value = DateTime.Now.AddYears(-10);
            this.dateTimeInputTo.Value = DateTime.Now.AddMonths(-6);
        }

        /// <summary>
        /// Replaces the designer texts with resource strings; the OK button gets the generic ok
        /// text rather than the designer's delete text.
        /// </summary>
        public void RefreshLanguage()
        {
            this.Text = Common.Resource.Resource.delHisData;
            this.lblFrom.Text = Common.Resource.Resource.from;
            this.lblTo.Text = Common.Resource.Resource.to;
            this.buttonOK.Text = Common.Resource.Resource.ok;
            this.buttonCancel.Text = Common.Resource.Resource.cancel;
        }

        private void DelHisDataWnd_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Unless AllowDispose is set, the close is cancelled and the form hidden, so its handle
        /// stays alive for later Invoke calls from the worker.
        /// </summary>
        private void DelHisDataWnd_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!this.AllowDispose)
            {
                e.Cancel = true;
                this.Hide();
            }
        }

        /// <summary>
        /// Steps run in this order: a missing Client ends silently, the end date is adjusted, the
        /// password is checked, a running thread blocks a second start, and only then is the worker
        /// started and the UI locked.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                if (null == this.Client)
                {
                    return;
                }
                // An end value at or after the present moment is moved back one day. An end
                // earlier today keeps today, because the worker extends the end to 23:59:59 of
                // that day.
                if (this.dateTimeInputTo.Value >=DateTime.Now)
                {
                    this.dateTimeInputTo.Value = this.dateTimeInputTo.Value.AddDays(-1);
                }
                // 校验用户密码 
                if (!UserLogin.CheckPwd(this.Client,_sysConfig, UserLogin.type.CheckPwd, UserManager.type.DelHisData))
                {
                    return;
                }

                // A deletion already in progress turns this click into a no-op, after the password
                // has already been asked for.
                if (this._thread != null && this._thread.IsAlive)
                {
                    return;
                }

                // The worker starts before the pickers are disabled; it reads their values itself,
                // so they must not change during the run.
                this._thread = new System.Threading.Thread(new System.Threading.ThreadStart(this.RunDelThread));
                this._thread.IsBackground = true;
                this._thread.Start();

                this.dateTimeInputFrom.Enabled = false;
                this.dateTimeInputTo.Enabled = false;
                this.buttonOK.Enabled = false;
                this.buttonCancel.Text = Common.Resource.Resource.stop;
                // Called directly because this handler already runs on the UI thread; the worker
                // uses ProgressThread instead.
                this.UpdateProgress(0);
                this.progressBar1.Visible = true;
                this.lblProgress.Visible = true;

                // Logged after the worker starts, with the range as shown in the pickers after any
                // end-date shift.
                LogAction.WriteLine(LogAction.LogType.DELETE_HISTORY_DATA,
                Client.CurrUserName, this.dateTimeInputFrom.Value.ToString(),
                new List<Channel>(), this.dateTimeInputTo.Value.ToString());

            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// While a deletion runs, this button reads as stop and aborts the worker. The abort lands
        /// in RunDelThread's catch, and its finally still restores the controls. Otherwise the
        /// button hides the form.
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            try
            {
                if (this._thread != null && this._thread.IsAlive)
                {
                    this._thread.Abort();
                }
                else
                {
                    this.Hide();
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// 执行删除行为
        /// </summary>
        private void RunDelThread()
        {
            try
            {
                // The server version decides once whether there are several h_test tables or one.
                Common.Version.ServerVersion svrVer = Common.MySql.GetSvrVersion(this._svrIP);
                List<string> h_testTableName = new List<string>();
                //历史数据结果表
                if((int)svrVer >= 2048)
                {
                    //2048起 h_test表分表
                    List<string> allTbls = Common.MySql.GetAllTableName(this._svrIP);
                    foreach (var tbl in allTbls)
                    {
                        // Each name returned by GetAllTableName becomes a table named h_test
                        // followed by that name.
                        h_testTableName.Add("h_test"+tbl);
                    }
                }
                else
                {
                    h_testTableName.Add("h_test");
                }

                for (int i= 0;i<h_testTableName.Count; i++)
                {
                    // Only finished tests are picked: end_time must be set, the start must come
                    // after midnight of the From day, and the end must come before 23:59:59 of the
                    // To day. Both comparisons are strict, so a test starting exactly at midnight
                    // of the From day is kept.
                    string sql = "select * from "+ h_testTableName[i] + " where end_time is not null and start_time > '"
                                                                    + this.dateTimeInputFrom.Value.ToString("yyyy-MM-dd 00:00:00")
                                                                    + "' and end_time < '"
                                                                    + this.dateTimeInputTo.Value.ToString("yyyy-MM-dd 23:59:59") + "'";
                    DataView dv = MySqlHelper.Execute(this._svrIP, sql);
                    // The version is read again for each table and passed on to
                    // DeleteSingleHisData.
                    Common.Version.ServerVersion cur_Ver = Common.MySql.GetSvrVersion(this._svrIP);
                    // 逐个删除测试中数据
                    for (int j = 0; j < dv.Count; j++)
                    {
                        // The row's key columns identify the test to DeleteSingleHisData; a failed
                        // delete is logged and the loop goes on.
                        Channel chl = new Channel();
                        chl.DevUid = Sql.ParseUInt32(dv, j, "dev_uid");
                        chl.UnitID = Sql.ParseByte(dv, j, "unit_id");
                        chl.ChlID = Sql.ParseInt32(dv, j, "chl_id");
                        chl.TestID = Sql.ParseUInt32(dv, j, "test_id");

                        chl.Remark = Sql.ParseStr(dv, j, "start_time");// 记录测试开始时间

                        string strExceptionMsg = string.Empty;
                        if (!HistoryResult.DeleteSingleHisData(cur_Ver, this._svrIP, chl, ref strExceptionMsg))
                        {
                            LogFile.LogErr(strExceptionMsg);
                        }
                        // Each table gets an equal share of 0..99 using integer division. With 2
                        // tables and table i=1 at row j=50 of 100: 50*99/100=49, /2=24, plus
                        // 1*100/2=50, gives 74. An empty result never enters this loop, so the
                        // division by dv.Count cannot be reached with zero.
                        ProgressThread((j*99)/dv.Count/h_testTableName.Count+ i * 100 / h_testTableName.Count);
                    }
                }
                // 删除数据表和它的辅助表
                this.DeleteDfTable();

                // 删除NDC目录
                DateTime dtFrom = new DateTime(
                                this.dateTimeInputFrom.Value.Year,
                                this.dateTimeInputFrom.Value.Month,
                                this.dateTimeInputFrom.Value.Day, 0, 0, 0);
                // Both bounds are rebuilt as whole days, midnight of From to 23:59:59 of To,
                // because folder and archive dates parsed from names carry no time.
                DateTime dtTo = new DateTime(
                                    this.dateTimeInputTo.Value.Year,
                                    this.dateTimeInputTo.Value.Month,
                                    this.dateTimeInputTo.Value.Day, 23, 59, 59);
                // Runs only after the table cleanup, so every database step is finished before
                // files are touched.
                DelEmptyNdcDirAnd7z(dtFrom, dtTo);

                // Progress reaches 100 only here, after the tables and files are handled.
                ProgressThread(100);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
            finally
            {
                // Runs on success, on a logged error and after an abort, so the inputs are always
                // unlocked again.
                this.OnEndDeleteThread();
            }
        }
        /// <summary>
        /// 删除数据表
        /// </summary>
        private void DeleteDfTable()
        {
            // Runs over every table in schema bts63 matching data_%, whatever the date range;
            // DeleteSingleDfTable's reference checks decide what is dropped.
            try
            {
                // 获得所有数据表表名
                string sql = "SELECT TABLE_NAME FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_SCHEMA = 'bts63' AND TABLE_NAME LIKE 'data_%'";
                DataView dv = MySqlHelper.Execute(this._svrIP, sql);

                // 逐个删除数据表
                for (int i = 0; i < dv.Count; i++)
                {
                    string strMainTable = Sql.ParseStr(dv, i, "TABLE_NAME");
                    // Each table is handled on its own, and a failure there is logged inside, so
                    // one bad table does not stop the rest.
                    this.DeleteSingleDfTable(strMainTable);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        /// <param name="strMainTable">表名</param>
        private void DeleteSingleDfTable(string strMainTable)
        {
            // A table is dropped only when no h_test table references it as main or secondary
            // table, no device still uses it, and no moved test is linked to it. Any hit logs the
            // reason and returns with nothing dropped.
            try
            {
                List<string> h_testTableName = new List<string>();
                // The escaped form goes inside quoted string literals; the backtick-doubled form
                // below goes inside the backtick-quoted names of the drop statements.
                string strMainTableEsc = global::MySql.Data.MySqlClient.MySqlHelper.EscapeString(strMainTable);
                string strMainTableId = strMainTable.Replace("`", "``");
                string sql;

                //历史数据结果表
                if ((int)Common.MySql.GetSvrVersion(this._svrIP) >= 2048)
                {
                    //2048起 h_test表分表
                    List<string> allTbls = Common.MySql.GetAllTableName(this._svrIP);
                    foreach (var tbl in allTbls)
                    {
                        h_testTableName.Add("h_test" + tbl);
                    }
                }
                else
                {
                    h_testTableName.Add("h_test");
                }

                // 判断是否可删除（该表数据是否被历史表引用，若被引用则不可删除）
                foreach (string strhtestTable in h_testTableName)
                {
                    sql = "SELECT * FROM " + strhtestTable + " where main_first_table='" + strMainTableEsc + "' limit 0,1";
                    if (MySqlHelper.Execute(this._svrIP, sql).Count > 0)
                    {
                        LogFile.LogHit(string.Format("主数据表{0}还有数据在h_test表，不能删除", strMainTable));
                        return;
                    }

                    sql = "SELECT * FROM " + strhtestTable + " where main_second_table='" + strMainTableEsc + "' limit 0,1";
                    if (MySqlHelper.Execute(this._svrIP, sql).Count > 0)
                    {
                        LogFile.LogHit(string.Format("辅助数据表{0}还有数据在h_test表，不能删除", strMainTable));
                        return;
                    }

                    // This device check does not depend on the h_test table, so it runs again once
                    // per h_test table.
                    sql = "SELECT * FROM device where main_first_table='"
                                + strMainTableEsc + "' limit 0,1";
                    if (MySqlHelper.Execute(this._svrIP, sql).Count > 0)
                    {
                        LogFile.LogHit(string.Format("数据表{0}为该设备最后一张表，不能删除", strMainTable));
                        return;
                    }

                    // Joins step-move rows to the tests stored in this table; any row at all
                    // blocks the drop.
                    sql = "SELECT m.first_test_index FROM h_bts_step_move AS m,"
                                + strhtestTable + " AS t " +
                                " WHERE t.main_first_table = '" + strMainTableEsc + "' " +
                            "AND m.test_id = t.test_id " +
                            "AND m.dev_uid = t.dev_uid " +
                            "AND m.unit_id = t.unit_id " +
                            "AND m.chl_id = t.chl_id " +
                            " group by first_test_index;";
                    if (MySqlHelper.Execute(this._svrIP, sql).Count > 0)
                    {
                        LogFile.LogHit(string.Format("数据表{0}中有测试被迁移，并且迁移后的测试未完成，不能删除", strMainTable));
                        return;
                    }
                }

                // 删除数据主表和辅助表
                sql = "drop table `" + strMainTableId + "`";
                // The main table goes first. If that drop throws, the catch below skips the aux_
                // table too.
                MySqlHelper.ExecuteNonQuery(this._svrIP, sql);
                LogFile.LogHit(string.Format("删除表{0}", strMainTable));

                sql = "drop table `aux_" + strMainTableId + "`";
                MySqlHelper.ExecuteNonQuery(this._svrIP, sql);
                LogFile.LogHit(string.Format("删除表{0}aux_", strMainTable));

            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// The NDC folder is found one level above the path registered for the BtsServer service;
        /// without that path, or without the folder, nothing on disk is removed.
        /// </summary>
        private void DelEmptyNdcDirAnd7z(DateTime dtFrom, DateTime dtTo)
        {
            string btsPath = Common.BTS.GetWindowsServiceInstallPath("BtsServer");
            if (string.IsNullOrWhiteSpace(btsPath))
            {
                return;
            }
            string ndcPath = btsPath + "\\..\\NdcFile";

            DirectoryInfo rootDir = new DirectoryInfo(ndcPath);
            if (!rootDir.Exists)
            {
                LogFile.LogErr(string.Format("NDC目录{0}不存在",ndcPath));
                return;
            }
            
            // 逐个检查文件夹
            DirectoryInfo[] dirs = rootDir.GetDirectories();
            foreach (DirectoryInfo dr in dirs)
            {
                this.DeleteSingleNdcDir(dr, dtFrom, dtTo);
            }

            // 逐个检查.7z文件
            FileInfo[] szFiles = rootDir.GetFiles("*.7z");
            foreach (FileInfo szFile in szFiles)
            {
                this.Delete7zFile(szFile, dtFrom, dtTo);
            }
        }
        /// <summary>
        /// 删除NDC文件夹
        /// </summary>
        private void DeleteSingleNdcDir(DirectoryInfo dr, DateTime dtFrom, DateTime dtTo)
        {
            // A folder whose date is outside the range, or is today or later, is kept. Otherwise
            // it is removed with all its contents when its name holds NoTestInfoData after
            // position 0; any other folder is removed only if it is already empty.
            try
            {
                // 逐个删除
                DateTime dt = GetNdcDirCreateDate(dr.Name);
                if (dt < dtFrom || dt > dtTo)
                {
                    LogFile.LogHit(string.Format("文件夹{0}不在删除时间范围内",dr.FullName));
                    return;
                }
                //当天的文件夹,不能删除
                if(dt.Date >= DateTime.Now.Date)
                {
                    LogFile.LogHit(string.Format("文件夹{0}为当天文件夹，不能删除", dr.FullName));
                    return;
                }


                if (dr.Name.IndexOf("NoTestInfoData") >0)
                {
                    Directory.Delete(dr.FullName, true);
                    LogFile.LogHit(string.Format("删除文件夹:{0}",dr.FullName));
                }
                else if (dr.GetFiles().Count() == 0 && dr.GetDirectories().Count() == 0)
                {
                    Directory.Delete(dr.FullName);
                    LogFile.LogHit(string.Format("删除文件夹:{0}", dr.FullName));
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Uses the same yyyyMMdd name prefix as the folders, but an unparsable name throws here
        /// and is logged, leaving the file in place. The parsed date is at midnight, so a file
        /// dated on the To day still falls inside dtTo.
        /// </summary>
        private void Delete7zFile(FileInfo file,DateTime dtFrom, DateTime dtTo)
        {
            try
            {
                int y = int.Parse(file.Name.Substring(0, 4));
                int M = int.Parse(file.Name.Substring(4, 2));
                int d = int.Parse(file.Name.Substring(6, 2));
                DateTime dt = new DateTime(y,M,d);

                if (dt < dtFrom || dt > dtTo)
                {
                    LogFile.LogHit(string.Format("压缩文件{0}不在删除时间范围内", file.FullName));
                    return;
                }
                //当天的文件夹,不能删除
                if (dt.Date >= DateTime.Now.Date)
                {
                    LogFile.LogHit(string.Format("压缩文件{0}为当天文件夹，不能删除", file.FullName));
                    return;
                }
                
                // Logged before the delete, so the entry appears even when File.Delete then
                // throws.
                LogFile.LogHit(string.Format("删除压缩文件:{0}",file.FullName));
                File.Delete(file.FullName);

            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Reads the first eight characters as year, month and day. A short name makes Substring
        /// throw and a bad date makes the DateTime constructor throw; both are logged and end at
        /// the fallback.
        /// </summary>
        private DateTime GetNdcDirCreateDate(string strName)
        {
            try
            {
                // 格式20110722
                string strYear = strName.Substring(0, 4);
                string strMonth = strName.Substring(4, 2);
                string strDay = strName.Substring(6, 2);

                int ny = int.Parse(strYear);
                int nm = int.Parse(strMonth);
                int nd = int.Parse(strDay);
                DateTime date = new DateTime(ny, nm, nd);
                return date;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
            // 用于排除错误目录的删除
            return DateTime.MaxValue;
        }

        private delegate void EndDeleteDelegate();
        /// <summary>
        /// 退出删除线程
        /// </summary>
        private void OnEndDeleteThread()
        {
            try
            {
                if (!this.IsDisposed && this.IsHandleCreated)
                {
                    EndDeleteDelegate edd = new EndDeleteDelegate(this.OnEndDelete);
                    this.Invoke(edd);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// 退出删除行为
        /// </summary>
        private void OnEndDelete()
        {
            this.dateTimeInputFrom.Enabled = true;
            this.dateTimeInputTo.Enabled = true;
            this.buttonOK.Enabled = true;
            this.buttonCancel.Text = Common.Resource.Resource.cancel;
            this.progressBar1.Visible = false;
            this.lblProgress.Visible = false;
        }

        private delegate void ProgressDelegate(int iProgress);
        /// <summary>
        /// 修改进度条
        /// </summary>
        /// <param name="nProgress">进度条的进度数</param>
        private void ProgressThread(int nProgress)
        {
            try
            {
                if (!this.IsDisposed && this.IsHandleCreated)
                {
                    ProgressDelegate pd = new ProgressDelegate(this.UpdateProgress);
                    this.Invoke(pd, new object[] { nProgress });
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// 修改进度条
        /// </summary>
        /// <param name="iProgress">进度条的进度数</param>
        private void UpdateProgress(int iProgress)
        {
            try
            {
                if (iProgress > 100)
                {
                    iProgress = 100;
                }
                else if (iProgress < 0)
                {
                    iProgress = 0;
                }
                this.progressBar1.Value = iProgress;
                this.lblProgress.Text = string.Format("{0}%", iProgress);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
    }
}
