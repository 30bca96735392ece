/*
 * Lists test history records read from one or more database servers, groups them by fixture and by
 * source test name in a tree, and shows the chosen group three ways: a virtual-mode grid, a
 * channel curve panel and a grid of OK/NG tiles. Query starts a background thread that builds a
 * SELECT per server and per history table, merges the results, trims them to the row limit and
 * marshals the DataSet to the UI thread, where GetDevFrom and SetTree split it by fixture before
 * the grid is filled from _dataSource. Deletion runs the same way on a worker thread, reports
 * percent progress and removes the deleted rows from the view when it finishes. The flags
 * _isSelecting and _isDeleting stop a query and a delete from overlapping, and _thread, which both
 * share, is what the cancel item aborts. Context-menu items are enabled by the logged-in user's
 * permissions and shown according to the configured menu list and whether the shown rows come from
 * a client on 127.0.0.1.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Linq;
using CommonCtrl;
using Common;
using BTSDALib;
using BTSDALib.Download;
using System.Collections.Concurrent;
using AutoLine;
namespace BTS.HistoryView
{
    public partial class HistoryResultFix : Form
    {
        /// <summary>
        /// Download window used to open remote channel data and reports. It is assigned only
        /// through the DownloadWnd setter, and the click handlers use it directly, so it must be
        /// set before any of them can run.
        /// </summary>
        private DownLoad.DownLoadWnd _downLoadWnd;
        /// <summary>
        /// Query condition window. BeginSelect reads every filter and the network client from it
        /// and returns without querying while it is null; Allow denies every permission while it is
        /// null.
        /// </summary>
        private HistoryCondition _cndWnd;
        /// <summary>
        /// System settings that several handlers read: the start mode (WCF or not), the list of
        /// context-menu entries to show, the language and the device remarks.
        /// </summary>
        private SysConfigParam _sysConfig = new SysConfigParam();
        /// <summary>
        /// Line configuration. GetFixInDev reads the fixture numbering from it, the Load handler
        /// copies its OK value into txtResultOK, and btnSave writes that value back.
        /// </summary>
        private AutoLineSysConfig _config = new AutoLineSysConfig();
        /// <summary>
        /// Configuration name passed to AutoLineSysConfig.SaveConfig when the OK value is saved.
        /// </summary>
        public string configFileName = "MiniCell";
        public HistoryCondition CndWnd {
            get { return _cndWnd; }
            set { _cndWnd = value; }
        }
        /// <summary>
        /// Helper that turns rows into Channel objects (GetChl) and builds SQL fragments; DoSelect
        /// assigns its _client before the rows are processed.
        /// </summary>
        HistoryResult historyResult = new HistoryResult();
        public SysConfigParam SysConfig {
            get { return _sysConfig;  }
            set { _sysConfig = value; }
        }
        public AutoLineSysConfig Config {
            get { return _config; }
            set { _config = value; }
        }
        public DownLoad.DownLoadWnd DownloadWnd
        {
            set { _downLoadWnd = value; }
        }
        /// <summary>
        /// Raised by BeginSelect before the worker starts and cleared only in UpdateListView on the
        /// UI thread. While it is set, BeginSelect, MenuItemDelete_Click and the context menu all
        /// refuse to start.
        /// </summary>
        private bool _isSelecting = false;
        /// <summary>
        /// Raised at the start of DoDelete on the worker thread and cleared in
        /// UpdateListViewEndDelete. While it is set, new queries, new deletes and the context menu
        /// are refused.
        /// </summary>
        private bool _isDeleting = false;
        /// <summary>
        /// Rows the grid currently shows. dataGridViewX1 runs in virtual mode and CellValueNeeded
        /// reads this table's DefaultView by row and column index, so the grid's RowCount has to be
        /// reset whenever this table is replaced or shrinks.
        /// </summary>
        private DataTable _dataSource = new DataTable();
        /// <summary>
        /// Most recent worker thread, for either a query or a delete; MenuItemCancel_Click aborts
        /// whichever one it holds.
        /// </summary>
        private Thread _thread;
        /// <summary>
        /// Client that produced the rows on display. Permission checks, deletes and exports use it,
        /// and the context menu compares it with the condition window's client.
        /// </summary>
        private Network.Client _client;
        public HistoryResultFix()
        {
            InitializeComponent();
            // Runs after InitializeComponent because it overwrites the designer's fixed texts with
            // resource strings for the current language.
            RefreshLanguage();
        }
        /// <summary>
        /// Refresh language
        /// </summary> 
        public void RefreshLanguage()
        {
            // Only display texts and headers change here. Column names and order keep their
            // designer values, which CellValueNeeded and GetFixCureData depend on.
            this.HistoryData.Text = Common.Resource.Resource.historyData;
            this.StripMenuItemData.Text = Common.Resource.Resource.ViewData;
            this.MenuItemCurveCompare.Text = Common.Resource.Resource.dataCompare;
            this.StripMenuItemChlInfo.Text = Common.Resource.Resource.ChlInfo;
            this.StripMenuItemSaveAs.Text = Common.Resource.Resource.SaveAs;
            this.StripMenuItemSaveAsNda.Text = Common.Resource.Resource.SaveAsNda;
            this.StripMenuItemSaveAsExcel.Text = Common.Resource.Resource.SaveAsExcel;
            this.StripMenuItemCustomReport.Text = Common.Resource.Resource.customRpt;
            this.StripMenuItemGeneralReport.Text = Common.Resource.Resource.exportGeneral;
            this.StripMenuItemLayerReport.Text = Common.Resource.Resource.layerRpt;
            this.StripMenuItemHuaChengReport.Text = Common.Resource.Resource.exportForm;
            this.StripMenuItemSimReport.Text = Common.Resource.Resource.exportSim;
            this.MenuItemExport.Text = Common.Resource.Resource.exportReport;
            this.MenuItemDCIR.Text = Common.Resource.Resource.DCIRReport;
            this.dGReportToolStripMenuItem.Text = Common.Resource.Resource.GFReport;
            this.StripMenuItemCycleReport.Text = Common.Resource.Resource.cycleReport;
            this.MenuItemDelete.Text = Common.Resource.Resource.delete;
            this.ChlCurvePan.Text = Common.Resource.Resource.chlCurve;
            this.Picture.Text = Common.Resource.Resource.visualizeGraphics;
            this.label5.Text = Common.Resource.Resource.clickViewChlData;
            this.lblOK.Text = Common.Resource.Resource.OKValue;
            this.btnSave.Text = Common.Resource.Resource.save;
            this.label3.Text = Common.Resource.Resource.standsForTestNG;
            this.label2.Text = Common.Resource.Resource.standsForTestOK;
            this.label1.Text = Common.Resource.Resource.illustrate + ": ";
            this.MenuItemCancel.Text = Common.Resource.Resource.cancel;
            this.colIndex.HeaderText = Common.Resource.Resource.index;
            this.ser_ip.HeaderText = Common.Resource.Resource.svrIP;
            this.dev_id.HeaderText = Common.Resource.Resource.devID;
            this.unit_id.HeaderText = Common.Resource.Resource.unitID;
            this.chl_id.HeaderText = Common.Resource.Resource.chlID;
            this.start_time.HeaderText = Common.Resource.Resource.StartTime;
            this.end_time.HeaderText = Common.Resource.Resource.endTime;
            this.max_seq_id.HeaderText = Common.Resource.Resource.recordCount;
            this.test_name.HeaderText = Common.Resource.Resource.batchDefault;
            this.barcode.HeaderText = Common.Resource.Resource.barcode;
            this.creator.HeaderText = Common.Resource.Resource.creator;
            this.result.HeaderText = Common.Resource.Resource.testResult;
            this.info.HeaderText = Common.Resource.Resource.remark;
            this.test_id.HeaderText = Common.Resource.Resource.testID;
            this.dev_type.HeaderText = Common.Resource.Resource.devType;
        }
        /// <summary>
        /// 查询
        /// </summary> 
        public void Query()
        {
            // Public entry point. BeginSelect does nothing, without any message, when no condition
            // window or client is set or when a query or delete is already running.
            BeginSelect();
        }
        /// <summary>
        /// Passing true shows a donut that starts at 0 with percentage text, used by deletion,
        /// where UpdateProgress feeds the value. Passing false starts the indeterminate dot
        /// animation used while querying.
        /// </summary>
        private void ShowProgress(bool bProgressTextVisible)
        {
            ProgressSelect.Visible = true;
            if (bProgressTextVisible)
            {
                ProgressSelect.Value = 0;
                ProgressSelect.ProgressBarType = DevComponents.DotNetBar.eCircularProgressType.Donut;
            }
            else
            {
                ProgressSelect.IsRunning = true;
                ProgressSelect.ProgressBarType = DevComponents.DotNetBar.eCircularProgressType.Dot;
            }
            ProgressSelect.ProgressTextVisible = bProgressTextVisible;
        }
        /// <summary>
        /// 从数据库读取历史数据列表
        /// </summary>
        private void BeginSelect()
        {
            if (_cndWnd == null)
            {
                return;
            }
            if (_cndWnd.Client == null)
            {
                return;
            }
            if (_isSelecting)
            {
                return;
            }
            if (_isDeleting)
            {
                return;
            }
            // All four guards must pass before the flag is raised, so an early return cannot leave
            // it set. Because it is raised on the UI thread before the worker exists, a second
            // call made before DoSelect starts is already rejected.
            _isSelecting = true;
            ShowProgress(false);
            HistoryResult.QueryCondition cnd = new HistoryResult.QueryCondition();

            cnd.DevType = _cndWnd.DeviceType;
            cnd.DevID = _cndWnd.DevID;
            cnd.UnitID = _cndWnd.UnitID;
            cnd.ChlID = _cndWnd.ChlID;
            cnd.SN = _cndWnd.SN;
            cnd.Creator = _cndWnd.Creator;
            cnd.Remark = _cndWnd.Remark;
            cnd.Barcode = _cndWnd.Barcode;
            cnd.CountLimit = _cndWnd.LimitCount;
            cnd.Client = _cndWnd.Client;
            cnd.DateTimeStartFrom = _cndWnd.StartTime;
            cnd.DateTimeStartTo = _cndWnd.EndTime;
            // In WCF mode the user picks a server, and the value "allip" makes every address in
            // SreverIPlist be queried in turn. In other modes only the server the client is
            // connected to is queried.
            if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.WCF)
            {
                cnd.ServerIP = _cndWnd.SreverIP;
                if (_cndWnd.SreverIP == "allip")
                {
                    foreach (string ip in _cndWnd.SreverIPlist)
                    {
                       cnd.SreverIPlist.Add(ip);
                    }
                }
                else
                {
                    cnd.SreverIPlist.Add(cnd.ServerIP);
                }
            }
            else
            {
                cnd.ServerIP = _cndWnd.Client.SvrIP;
                cnd.SreverIPlist.Add(cnd.ServerIP);
            }
            // A background thread does not keep the process alive when the application exits.
            // DoSelect receives the condition as its single object argument.
            _thread = new Thread(new ParameterizedThreadStart(DoSelect));
            _thread.IsBackground = true;
            _thread.Start(cnd);
        }

        /// <summary>
        /// 读取数据
        /// </summary> 
        private void DoSelect(object obj)
        {

            // Starts as an empty DataSet so that StartTimeSort in the finally block always gets a
            // DataSet, even when the condition is missing or a query throws.
            DataSet dgv = new DataSet();
            Network.Client client = null;
            try
            {
                HistoryResult.QueryCondition cnd = obj as HistoryResult.QueryCondition;
                if (cnd == null)
                {
                    return;
                }

                client = cnd.Client as Network.Client;
                Common.Version.ServerVersion ver;
                // Entries equal to "allip" are skipped, so only real addresses are queried. Each
                // server is asked for its version first because the table layout depends on it.
                foreach (string Ip in cnd.SreverIPlist)
                {
                    if (Ip != "allip")
                    {
                        ver = Common.MySql.GetSvrVersion(Ip, false);
                        List<string> listname = new List<string>();

                        // From SVR_3_18_0 on, history is split across several tables whose names
                        // the server supplies. Older servers get a single empty suffix, which
                        // makes GetSql query the unsuffixed h_test and outputstatistics_ tables.
                        if (ver >= Common.Version.ServerVersion.SVR_3_18_0)
                        {
                            listname = Common.MySql.GetAllTableName(Ip);
                        }
                        else
                        {
                            listname.Add("");
                        }
                        // Limt is the total row limit (-1 for none) and Limt1 is the number of
                        // rows still wanted from the next table. For example, with a limit of 100
                        // and 60 rows from the first table, the second table is queried with limit
                        // 40, and the loop stops once 100 merged rows exist.
                        int Limt = -1;
                        if (string.IsNullOrWhiteSpace(cnd.CountLimit) == false)
                        {
                            Limt = int.Parse(cnd.CountLimit);
                        }
                        // Both limits are reset for every server, so each server may contribute up
                        // to the full limit; StartTimeSort trims the merged total afterwards.
                        int Limt1 = Limt;
                        bool bool1 = true;
                        foreach (string add in listname)
                        {
                            if (bool1 == false)
                                break;
                            // Table names are read as yyyyMMdd from their first eight characters.
                            // The first table dated before the requested start date sets bool1 to
                            // false; that table is still queried, and the loop stops before any
                            // table listed after it. Names not in this form make int.Parse or
                            // Substring throw, which ends the query through the general catch.
                            if (cnd.DateTimeStartFrom != DateTime.MinValue && !string.IsNullOrWhiteSpace(add))
                            {
                                int year = int.Parse(add.Substring(0, 4));
                                int mon = int.Parse(add.Substring(4, 2));
                                int day = int.Parse(add.Substring(6, 2));
                                if ((new DateTime(year, mon, day) - cnd.DateTimeStartFrom).TotalDays < 0)
                                {
                                    bool1 = false;
                                }
                            }
                                DataSet tempdgv = new DataSet();
                            string strSql = GetSql(Ip, cnd, ver,add, Limt1);
                            tempdgv = Common.MySqlHelper.GetDataSet(Ip, strSql, false);
                        
                        historyResult.Setserveripaddress(tempdgv, Ip);
                            // The first partial result becomes the DataSet and later ones are
                            // merged into it, each after Setserveripaddress has been given it with
                            // its address. With MissingSchemaAction.Ignore, any column missing
                            // from the first result's schema is dropped.
                            if (dgv.Tables.Count == 0)
                            {
                                dgv = tempdgv;
                            }
                            else
                            {                        
                                dgv.Merge(tempdgv, false, MissingSchemaAction.Ignore);             
                            }

                            // Both limit checks use the merged row count across all tables read so
                            // far, not the count of the last query alone.
                            if (Limt >= 0)
                            {
                                if (dgv.Tables[0].DefaultView.Count >= Limt)
                                    break;
                            }

                            if (Limt >= 0)
                            {
                                Limt1 = Limt - dgv.Tables[0].DefaultView.Count;
                                if (Limt1 <= 0)
                                    break;

                            }        
                        }                                            
                    }
                }
                // _client must be set before ResetResultString, which reads its SvrVersion to
                // convert the text columns.
                _client = client;
                historyResult._client = client;            
                ResetResultString(dgv);
            }
            catch (ThreadAbortException)
            {
                // Reached when MenuItemCancel_Click aborts this thread. The abort is logged, and
                // the finally block still passes the rows gathered so far to the UI.
                LogFile.GetInstance().WriteLine(Common.Log.Leaver.Main, "退出历史查询线程");
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
            finally
            {
                // Runs on every path, including abort and errors, because only the UI update it
                // leads to clears _isSelecting and hides the progress animation.
                StartTimeSort(dgv, client);
            }

        }  
        /// <summary>
        /// 重置结果字符串
        /// </summary> 
        public void ResetResultString(DataSet dgv)
        {
            // Works in place on the first table's default view, in merge order, renumbering
            // colIndex as 1, 2, 3 and so on.
            if (dgv.Tables.Count <= 0)
            {
                return;
            }        
            for (int i = 0; i < dgv.Tables[0].DefaultView.Count; ++i)
            {
                // The local named row is the whole view; row[i] selects the i-th row of it.
                DataView row = dgv.Tables[0].DefaultView;
                row[i]["colIndex"] = i + 1;
                row[i]["test_name"] = row[i]["test_name"] as string;           
                // creator, info and test_name are converted from stored text with Utf8ToUnicode
                // according to the server version, and info is then reduced by
                // SplitInfoGetBarCodeSrc.
                row[i]["creator"] = Common.MySql.Utf8ToUnicode(row[i]["creator"] as string, _client.SvrVersion);
                string info = Common.MySql.Utf8ToUnicode(row[i]["info"] as string, _client.SvrVersion);
                row[i]["info"] = BTSDALib.ViewChlInfo.SplitInfoGetBarCodeSrc(info);
                row[i]["test_name"] = Common.MySql.Utf8ToUnicode(row[i]["test_name"] as string, _client.SvrVersion);
                // The barcode column is read and written under the alias barocde that GetSql gives
                // it.
                row[i]["barocde"] = StrChg.ChangeBarcode(row[i]["barocde"] as string);
           
                // For Plus devices the stored chl_id is a flat channel number counted in groups of
                // eight. chl_id 11 gives unit (11-1)/8+1 = 2 and channel (11-1)%8+1 = 3. Other
                // devices keep their stored unit and channel.
                if (DevType.IsPlus((DevType.type)Sql.ParseInt32(row, i, "dev_type")))
                {
                    int chlNum = Sql.ParseInt32(row, i, "chl_id");
                    row[i]["unit_id"] = (chlNum - 1) / 8 + 1;

                    row[i]["chl_id"] =  (chlNum - 1) % 8 + 1;
                }
            }
        }



        /// <summary>
        /// 拼装查询语句
        /// </summary>
        /// <returns>SELECT语句</returns>
        private string GetSql(string strSvrIP, HistoryResult.QueryCondition queryCnd, Common.Version.ServerVersion svrVer, string strTableName, int nLimit)
        {
            string sql;
            // The result table uses the same suffix as the history table, so each h_test table is
            // joined with its matching outputstatistics table.
            string sOutputTable = "outputstatistics_" + strTableName;
            // The aliases follow the grid's column order exactly, because CellValueNeeded copies
            // values by column index. A sixteenth column, from_name (the record's test_name), is
            // added for the tree. colIndex is a constant here and is renumbered later.
            sql = "select 1 as colIndex,'ip' as ser_ip,(t.dev_uid % 10000) as dev_id,t.unit_id as unit_id,t.chl_id as chl_id,t.start_time as start_time,t.end_time as end_time,t.rec_num as max_seq_id,t.batch_no as test_name,";
            sql += " t.battery_code as barocde,";
            sql += "t.creator as creator,r.result as result,t.info as info,";
            // dev_type and dev_id are taken from dev_uid as its quotient and remainder by 10000.
            // The left join keeps history rows that have no result row; their result is empty,
            // which GetTestResult reports as ---.
            sql = sql + "t.test_id as test_id,(t.dev_uid / 10000) as dev_type,t.test_name as from_name from h_test" + strTableName + " t left join " + sOutputTable + " r on ";
            string where = "";
            // Device filter. With both a type and a number, the exact dev_uid from MakeDevUid is
            // matched. With only a number, the remainder after dividing by 10000 is matched. With
            // only a type, every dev_uid strictly between the uid of that type with number 0 and
            // the uid of the next type with number 0 is matched.
            if ((queryCnd.DevType != (byte)DevType.type.None) && (string.IsNullOrWhiteSpace(queryCnd.DevID) == false))
            {
                int nDevID = 0;
                // A device number that does not parse stays 0 here because TryParse is used,
                // whereas SqlInt in the next branch throws on such text.
                int.TryParse(queryCnd.DevID, out nDevID);
                uint uid = Common.ValueValidate.MakeDevUid(queryCnd.DevType, nDevID);
                where += " t.dev_uid = " + uid.ToString();
            }
            else if (string.IsNullOrWhiteSpace(queryCnd.DevID) == false)
            {
                where += " t.dev_uid % 10000 = " + SqlInt(queryCnd.DevID);
            }
            else if (queryCnd.DevType != (byte)DevType.type.None)
            {
                where += " t.dev_uid > " + Common.ValueValidate.MakeDevUid(queryCnd.DevType, 0) +
                    " and t.dev_uid < " + Common.ValueValidate.MakeDevUid((byte)((byte)queryCnd.DevType + 1), 0);
            }

            // With no device type, both numbering schemes are matched. Rows with dev_uid above
            // 270000 are compared by flat channel number, the rest by unit_id and chl_id. Unit 2
            // with channel 3 becomes flat chl_id (2-1)*8+3 = 11. Non-numeric unit or channel text
            // throws, and DoSelect's catch logs it.
            if (queryCnd.DevType == (byte)DevType.type.None)
            {
                // 全设备类型
                if (false == string.IsNullOrWhiteSpace(queryCnd.UnitID) && false== string.IsNullOrWhiteSpace(queryCnd.ChlID))
                {
                    // The blocks below add " and " only when an earlier condition exists, so the
                    // clause never starts with a connective.
                    if (where.Length > 0)
                    {
                        where += " and ";
                    }
                    where += "(";
                    where += "( t.dev_uid > 270000 and t.chl_id = " + ((int.Parse(queryCnd.UnitID) - 1) * 8 + int.Parse(queryCnd.ChlID)).ToString() + ")";
                    where += " or (t.dev_uid < 270000 and t.unit_id = " + SqlInt(queryCnd.UnitID) + " and t.chl_id = " + SqlInt(queryCnd.ChlID) +")";
                    where += ")";
                }
                else if (!(string.IsNullOrWhiteSpace(queryCnd.UnitID)))
                {
                    // A unit alone matches flat channels whose group (chl_id-1)/8+1 equals that
                    // unit; flat channels 9 to 16 all belong to unit 2.
                    if (where.Length > 0)
                    {
                        where += " and ";
                    }
                    where += "(";
                    where += "( t.dev_uid > 270000 and (t.chl_id - 1) / 8 + 1 = " + SqlInt(queryCnd.UnitID) + ")";
                    where += " or (t.dev_uid < 270000 and t.unit_id = " + SqlInt(queryCnd.UnitID) + ")";
                    where += ")";
                }
                else if (!(string.IsNullOrWhiteSpace(queryCnd.ChlID)))
                {
                    // A channel alone matches the position inside the group, (chl_id-1)%8+1; flat
                    // channel 11 is position 3.
                    if (where.Length > 0)
                    {
                        where += " and ";
                    }
                    where += "(";
                    where += "( t.dev_uid > 270000 and (t.chl_id - 1) % 8 + 1 = " + SqlInt(queryCnd.ChlID) + ")";
                    where += " or (t.dev_uid < 270000 and t.chl_id = " + SqlInt(queryCnd.ChlID) + ")";
                    where += ")";
                }
            }
            else if (DevType.Is4SNormal(queryCnd.DevType))
            {
                // 4S normal devices store unit and channel separately, so both become plain
                // equality filters built by AddSqlCndInt.
                historyResult.AddSqlCndInt(ref where, queryCnd.UnitID, "t.unit_id");
                historyResult.AddSqlCndInt(ref where, queryCnd.ChlID, "t.chl_id");
            }
            else 
            {
                // Other device types store only the flat channel number, so unit and channel are
                // converted as in the all-types case, without the dev_uid split.
                if ((!string.IsNullOrWhiteSpace(queryCnd.UnitID)) && (!string.IsNullOrWhiteSpace(queryCnd.ChlID)))
                {
                    if (where.Length > 0)
                    {
                        where += " and ";
                    }
                    where += " t.chl_id = " + ((int.Parse(queryCnd.UnitID) - 1) * 8 + int.Parse(queryCnd.ChlID)).ToString();
                }
                else if (false == string.IsNullOrWhiteSpace(queryCnd.UnitID))
                {
                    if (where.Length > 0)
                    {
                        where += " and ";
                    }
                     where += " (t.chl_id - 1) / 8 + 1 = " + SqlInt(queryCnd.UnitID);
                }
                else if (false == string.IsNullOrWhiteSpace(queryCnd.ChlID))
                {
                    if (where.Length > 0)
                    {
                        where += " and ";
                    }
                     where += " (t.chl_id - 1) % 8 + 1 = " + SqlInt(queryCnd.ChlID);
                }
            }
            //添加测试ID的比较内容
            sql += " t.dev_uid % 10000 = r.dev_id and t.unit_id = r.unit_id  and t.chl_id = r.chl_id and t.test_id = r.test_id ";
            // The batch number, creator, remark and barcode filters are built with the server
            // version, and they use unqualified column names.
            historyResult.AddSqlCndCharEncoding(ref where, queryCnd.SN, "batch_no", svrVer);
            historyResult.AddSqlCndCharEncoding(ref where, queryCnd.Creator, "creator", svrVer);
                        historyResult.AddSqlCndCharEncoding(ref where, queryCnd.Remark, "info", svrVer);
            historyResult.AddSqlCndCharEncoding(ref where, queryCnd.Barcode, "battery_code", svrVer);
            // Both bounds apply to t.start_time. DoSelect also uses DateTimeStartFrom separately,
            // to stop walking older tables.
            historyResult.AddSqlCndTime(ref where, queryCnd.DateTimeStartFrom, "t.start_time", " >= ");
            historyResult.AddSqlCndTime(ref where, queryCnd.DateTimeStartTo, "t.start_time", " <= ");
            if (where.Length > 0)
            {
                sql += " where ";
                sql += where;
            }
         
            // Wrapping the join in a derived table lets ORDER BY and LIMIT use the aliases. The
            // newest start time comes first, so when a limit applies, the most recent records are
            // the ones kept.
            sql = "select * from (" + sql + ")b ";
            sql += " order by start_time desc,dev_type asc, dev_id asc,unit_id asc,chl_id asc,test_id desc";
            if (nLimit >= 0)
            {
                sql += " limit " + nLimit;
            }
            return sql;
        }
        /// <summary>
        /// 数字条件转为SQL文本
        /// </summary>
        private static string SqlInt(string value)
        {
            // Parsing and printing the value turns the text into a plain integer literal; text
            // that is not an integer throws FormatException instead of reaching the SQL.
            return int.Parse(value).ToString();
        }
        /// <summary>
        /// 过滤条件中的引号转义
        /// </summary>
        private static string EscapeFilter(string value)
        {
            // Doubles each single quote so a value can sit inside '...' in a DataTable.Select
            // expression, so a'b becomes a''b; null becomes an empty string.
            return value == null ? string.Empty : value.Replace("'", "''");
        }
        /// <summary>
        /// 开始排序时间
        /// </summary>
        public void StartTimeSort(DataSet dgv, Network.Client client)
        {
            try
            {
                if (dgv != null)
                {
                    if (dgv.Tables.Count > 0)
                    {
                        // Sorts the merged view newest first, then deletes rows from the end until
                        // at most LimitCount remain, since each server and table was limited on
                        // its own. With limit 100 and 130 merged rows, indexes 129 down to 100 are
                        // deleted. With no limit the loop exits at once.
                        DataView starttime = dgv.Tables[0].DefaultView;
                        starttime.Sort = "start_time desc";
                        int nLimit = -1;
                        if (!string.IsNullOrWhiteSpace(_cndWnd.LimitCount))
                        {
                            nLimit = Int32.Parse(_cndWnd.LimitCount);
                        }
                        for (int i = dgv.Tables[0].DefaultView.Count - 1; i > 0; i--)
                        {
                            if (nLimit < 0 || i < nLimit)
                            {
                                break;
                            }
                            // Rows are deleted from the end of the sorted view, so the lower
                            // indexes the loop still has to visit stay valid.
                            starttime[i].Delete();
                        }
                    }
                }
                OnEndSelect(dgv, client);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// 查看结束
        /// </summary> 
        private void OnEndSelect(DataSet dgv, Network.Client client)
        {
            try
            {
                // Invoke blocks the worker until UpdateListView has run on the UI thread; when the
                // form is disposed or has no handle, nothing is passed on.
                if (false == this.IsDisposed && this.IsHandleCreated)
                {
                    UpdateListDelegate dele = new UpdateListDelegate(UpdateListView);
                    this.Invoke(dele, new object[] { dgv, client });
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// 更新列表
        /// </summary> 
        private void UpdateListView(object obj, object objClient)
        {
            DataSet dgv = obj as DataSet;
            if (dgv != null)
            {
                if (dgv.Tables.Count > 0)
                {
                    // The grid does not show the whole result. GetDevFrom splits it by fixture,
                    // fills the tree, and returns only the rows of the first fixture's first
                    // source name.
                    _dataSource = GetDevFrom(dgv.Tables[0]);


                    // Setting RowCount to 0 first makes the virtual grid drop its rows, so every
                    // cell is requested again through CellValueNeeded even when the new count
                    // equals the old one.
                    dataGridViewX1.RowCount = 0;
                    dataGridViewX1.RowCount = _dataSource.DefaultView.Count;
                    _client = objClient as Network.Client;
                }
                else
                {
                    _dataSource = new DataTable();
                    dataGridViewX1.RowCount = 0;
                }
            }
            // Clearing the flag here, on the UI thread, is what allows the next query, delete or
            // context menu.
            _isSelecting = false;
            HideProgress();
        }
        /// <summary>
        /// 隐藏进度条
        /// </summary>
        private void HideProgress()
        {
            ProgressSelect.Visible = false;
            ProgressSelect.IsRunning = false;
            // Refresh repaints the form at once instead of waiting for the next paint message.
            this.Refresh();
        }
        /// <summary>
        /// 重绘数据的每行列值
        /// </summary>
        private void dataGridViewX1_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                // The bounds check leaves empty any cell the table cannot supply. colIndex is
                // always computed from the row position, so it reads 1, 2, 3 and so on in view
                // order, whatever value is stored. DateTime values are shown as yyyy-MM-dd
                // HH:mm:ss.
                if (e.RowIndex < _dataSource.DefaultView.Count && e.ColumnIndex < _dataSource.Columns.Count)
                {
                    if (e.ColumnIndex == colIndex.Index)
                    {
                        e.Value = e.RowIndex + 1;
                    }
                    else if (_dataSource.DefaultView[e.RowIndex][e.ColumnIndex] is DateTime)
                    {
                        e.Value = ((DateTime)_dataSource.DefaultView[e.RowIndex][e.ColumnIndex]).ToString("yyyy-MM-dd HH:mm:ss");
                    }
                    else
                    {
                        e.Value = _dataSource.DefaultView[e.RowIndex][e.ColumnIndex].ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// 查找选中的通道
        /// </summary> 
        private List<Channel> LookForSelectedChl()
        {
            // Converts every selected grid row into a Channel through historyResult.GetChl for the
            // comparison, RSS and DCIR handlers.
            List<Channel> list = new List<Channel>();
            foreach (DataGridViewRow row in this.dataGridViewX1.SelectedRows)
            {
                list.Add(historyResult.GetChl(row));
            }
            return list;
        }
        /// <summary>
        /// 显示下载界面
        /// </summary> 
        private void ShowDownLoadWnd()
        {
            // A window that is already visible is only activated; otherwise it is shown and
            // restored if it was minimized.
            if (_downLoadWnd.Visible)
            {
                _downLoadWnd.Activate();
                return;
            }
            _downLoadWnd.Show();
            if (_downLoadWnd.WindowState == FormWindowState.Minimized)
            {
                _downLoadWnd.WindowState = FormWindowState.Normal;
            }

        }
        /// <summary>
        /// 鼠标单击弹出菜单的响应函数
        /// </summary> 
        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {

            // The menu does not open while a query or delete is running, since both replace or
            // shrink _dataSource, which the handlers read by row index.
            if (_isDeleting || _isSelecting)
            {
                e.Cancel = true;
                return;
            }
          

            #region 右键菜单权限
            // Viewing data and channel info need exactly one selected row; with none or several
            // selected, they are disabled with a tooltip about the selection count.
            if (this.dataGridViewX1.SelectedRows.Count == 1)
            {
                bool bAllow = Allow(UserManager.type.ViewHisData);
                SetPopedom(this.StripMenuItemData, bAllow);

                bAllow = Allow(UserManager.type.ViewChlInfo);
                SetPopedom(this.StripMenuItemChlInfo, bAllow);
            }
            else
            {
                this.StripMenuItemData.Enabled = false;
                this.StripMenuItemData.ToolTipText = Common.Resource.Resource.selectChlCountErr;
                this.StripMenuItemChlInfo.Enabled = false;
                this.StripMenuItemChlInfo.ToolTipText = Common.Resource.Resource.selectChlCountErr;
            }
            // Every export and report entry shares the ExportHisData permission, while delete and
            // curve comparison each have their own permission.
            if (this.dataGridViewX1.SelectedRows.Count >= 1)
            {
                bool bAllow = Allow(UserManager.type.ExportHisData);
                SetPopedom(this.StripMenuItemSaveAsNda, bAllow);
                SetPopedom(this.StripMenuItemSaveAsExcel, bAllow);
                SetPopedom(this.MenuItemExport, bAllow);
                SetPopedom(this.MenuItemRss, bAllow);
                SetPopedom(this.MenuItemDCIR, bAllow);
                SetPopedom(this.dGReportToolStripMenuItem, bAllow);
                SetPopedom(this.bCOReportToolStripMenuItem, bAllow);

                SetPopedom(this.StripMenuItemCustomReport, bAllow);
                SetPopedom(this.StripMenuItemGeneralReport, bAllow);
                SetPopedom(this.StripMenuItemLayerReport, bAllow);
                SetPopedom(this.StripMenuItemHuaChengReport, bAllow);
                SetPopedom(this.StripMenuItemSimReport, bAllow);
                SetPopedom(this.StripMenuItemCycleReport, bAllow);

                bAllow = Allow(UserManager.type.DelHisData);
                SetPopedom(this.MenuItemDelete, bAllow);

                bAllow = Allow(UserManager.type.CurveCompare);
                SetPopedom(this.MenuItemCurveCompare, bAllow);
            }
            else
            {
                // With nothing selected, the multi-row entries are disabled with the no-selection
                // tooltip; the single-row entries were already disabled above.
                this.StripMenuItemSaveAsNda.Enabled = false;
                this.StripMenuItemSaveAsNda.ToolTipText = Common.Resource.Resource.selectChlNull;
                this.StripMenuItemSaveAsExcel.Enabled = false;
                this.StripMenuItemSaveAsExcel.ToolTipText = Common.Resource.Resource.selectChlNull;
                this.MenuItemDelete.Enabled = false;
                this.MenuItemDelete.ToolTipText = Common.Resource.Resource.selectChlNull;
                this.MenuItemExport.Enabled = false;
                this.MenuItemExport.ToolTipText = Common.Resource.Resource.selectChlNull;
                this.MenuItemRss.Enabled = false;
                this.MenuItemRss.ToolTipText = Common.Resource.Resource.selectChlNull;
                this.MenuItemDCIR.Enabled = false;
                this.MenuItemDCIR.ToolTipText = Common.Resource.Resource.selectChlNull;
                this.MenuItemCurveCompare.Enabled = false;
                this.MenuItemCurveCompare.ToolTipText = Common.Resource.Resource.selectChlNull;

                this.StripMenuItemCustomReport.Enabled = false;
                this.StripMenuItemCustomReport.ToolTipText = Common.Resource.Resource.selectChlNull;
                this.StripMenuItemGeneralReport.Enabled = false;
                this.StripMenuItemGeneralReport.ToolTipText = Common.Resource.Resource.selectChlNull;
                this.StripMenuItemLayerReport.Enabled = false;
                this.StripMenuItemLayerReport.ToolTipText = Common.Resource.Resource.selectChlNull;
                this.StripMenuItemHuaChengReport.Enabled = false;
                this.StripMenuItemHuaChengReport.ToolTipText = Common.Resource.Resource.selectChlNull;
                this.StripMenuItemSimReport.Enabled = false;
                this.StripMenuItemSimReport.ToolTipText = Common.Resource.Resource.selectChlNull;
                this.StripMenuItemCycleReport.Enabled = false;
                this.StripMenuItemCycleReport.ToolTipText = Common.Resource.Resource.selectChlNull;
            }
            #endregion
            #region 右键菜单的显示和隐藏
            // Visibility is applied after enabling. Each entry is shown only if its type is in the
            // configured list, and the block below can hide some entries again.
            this.SetVisible(this.MenuItemExport, SysConfigParam.RightMenuType.ExportReport);
            this.SetVisible(this.MenuItemRss, SysConfigParam.RightMenuType.Rss);
            this.SetVisible(this.MenuItemDCIR, SysConfigParam.RightMenuType.DCIR);
            this.SetVisible(this.MenuItemCurveCompare, SysConfigParam.RightMenuType.DataCompare);
            this.SetVisible(this.bCOReportToolStripMenuItem, SysConfigParam.RightMenuType.BCO);
            this.SetVisible(this.dGReportToolStripMenuItem, SysConfigParam.RightMenuType.MutiChannelReport);

            this.SetVisible(this.StripMenuItemCustomReport, SysConfigParam.RightMenuType.CustomizeReport);
            this.SetVisible(this.StripMenuItemGeneralReport, SysConfigParam.RightMenuType.GeneralReport);
            this.SetVisible(this.StripMenuItemLayerReport, SysConfigParam.RightMenuType.LayeredReport);
            this.SetVisible(this.StripMenuItemHuaChengReport, SysConfigParam.RightMenuType.FormationReport);
            this.SetVisible(this.StripMenuItemSimReport, SysConfigParam.RightMenuType.SimulationReport);
            this.SetVisible(this.StripMenuItemCycleReport, SysConfigParam.RightMenuType.CycleReportReport);

            // Delete, export report, RSS, DCIR, comparison and the two report entries are hidden
            // unless the shown rows came from the condition window's current client and that
            // client is connected to 127.0.0.1. Even then, delete is hidden in WCF mode.
            if (_client != _cndWnd.Client || _client.SvrIP != "127.0.0.1")
            {
                this.MenuItemDelete.Visible = false;
                this.MenuItemExport.Visible = false;
                this.MenuItemRss.Visible = false;
                this.MenuItemDCIR.Visible = false;
                this.MenuItemCurveCompare.Visible = false;
                this.dGReportToolStripMenuItem.Visible = false;
                this.bCOReportToolStripMenuItem.Visible = false;
            }
            else
            {
                if (this._sysConfig.sysSet.StartModee == SystemSet.StartMode.WCF)
                {
                    this.MenuItemDelete.Visible = false;
                }
                else
                {
                    this.MenuItemDelete.Visible = true;
                }
            }
            #endregion
        }

        /// <summary>
        /// Enables or disables an item and sets the matching tooltip, clearing any no-permission
        /// tooltip left over from an earlier opening.
        /// </summary>
        private void SetPopedom(ToolStripMenuItem menuItem, bool bAllow)
        {
            menuItem.Enabled = bAllow;
            if (false == bAllow)
            {
                menuItem.ToolTipText = Common.Resource.Resource.noPopedom;
            }
            else
            {
                menuItem.ToolTipText = string.Empty;
            }
        }
        /// <summary>
        /// An item is visible only when its menu type appears in sysSet.ListDisplayRightMenu.
        /// </summary>
        private void SetVisible(ToolStripMenuItem menuItem, SysConfigParam.RightMenuType t)
        {
            if (this._sysConfig.sysSet.ListDisplayRightMenu.Contains(t))
            {
                menuItem.Visible = true;
            }
            else
            {
                menuItem.Visible = false;
            }
        }
        /// <summary>
        /// 允许
        /// </summary>
        private bool Allow(UserManager.type t)
        {
            // Denies everything when there is no condition window, or when the client of the shown
            // rows is missing, disconnected or not logged in. Otherwise UserManager decides from
            // the user group's admin flag and permission set.
            if (_cndWnd == null)
            {
                return false;
            }
            if ((null == this._client) ||(false == this._client.Connected) || (false == this._client.IsUserLogin))
            {
                return false;
            }
            return UserManager.Allow(this._client.UserGroup.IsAdmin, this._client.UserGroup.Popedom, t,false);
        }
        /// <summary>
        /// Embeds a CurverComper form in pnlCuren; TopLevel must be false before a Form can be
        /// added as a child control. Earlier content is cleared, and the new form receives every
        /// row of _dataSource through GetFixCureData.
        /// </summary>
        private void ChlCurve()
        {
            CurverComper noe = new CurverComper(true);
            noe.TopLevel = false;
            pnlCuren.Controls.Clear();
            pnlCuren.Controls.Add(noe);
            noe.Dock = DockStyle.Fill;
            noe.SysConfig = _sysConfig;
            noe.ListChl = GetFixCureData();
            noe.Show();
        }

        /// <summary>
        /// 得到通道曲线数据
        /// </summary>
        /// <returns></returns>
        private List<Channel> GetFixCureData()
        {
            // Rebuilds Channel objects from the shown rows, using each grid column's index as the
            // table column index; this works because GetSql selects columns in grid order.
            List<Channel> listChl = new List<Channel>();
            for (int i = 0; i < _dataSource.DefaultView.Count; i++)
            {
                Channel chl = new Channel();
                // dev_type comes from the division dev_uid / 10000 in the query, which can yield a
                // decimal value, so it is parsed as double and the byte cast drops any fraction.
                chl.DevType = (DevType.type)((byte)double.Parse(_dataSource.DefaultView[i][dev_type.Index].ToString()));
                chl.DevID = UInt16.Parse(_dataSource.DefaultView[i][dev_id.Index].ToString());

                // Plus devices are shown with unit and channel split (see ResetResultString), so
                // the flat number is rebuilt here: unit 2, channel 3 gives (2-1)*8+3 = 11, and
                // UnitID is left unset.
                if ((DevType.IsPlus(chl.DevType)))
                {
                    byte UnitID = byte.Parse(_dataSource.DefaultView[i][unit_id.Index].ToString());                 
                    int ChlID = int.Parse(_dataSource.DefaultView[i][chl_id.Index].ToString());
                    chl.ChlID = ((UnitID - 1) * 8 + ChlID);
                }
                else
                {
                    chl.UnitID = byte.Parse(_dataSource.DefaultView[i][unit_id.Index].ToString());
                
                    chl.ChlID = int.Parse(_dataSource.DefaultView[i][chl_id.Index].ToString());   
                }
                chl.TestID = uint.Parse(_dataSource.DefaultView[i][test_id.Index].ToString());
                chl.SvrIP = _dataSource.DefaultView[i][ser_ip.Index].ToString();
                chl.Barcode = _dataSource.DefaultView[i][barcode.Index].ToString();
                listChl.Add(chl);
            }
            return listChl;
        }
        /// <summary>
        /// 添加分收数格子
        /// </summary>
        private Dictionary<int, DataTable> dicdata = new Dictionary<int, DataTable>();
        /// <summary>
        /// Groups the query result by fixture. Each distinct dev_id is keyed by fixture number
        /// GetFixInDev(dev_id)+1, and its rows are copied into their own table. When two devices
        /// map to the same fixture number, only the later device's rows remain. After SetTree fills
        /// the tree, the returned rows are those of the first dictionary entry whose from_name
        /// equals the first name SetTree met.
        /// </summary>
        private DataTable GetDevFrom(DataTable dataSource)
        {
            DataTable dtdevFrom = new DataTable();

            try
            {
                dicdata = new Dictionary<int, DataTable>();
                this._client.LookForAllDev(DevType.type.None);
                DataTable dtdevid = dataSource.DefaultView.ToTable(true, "dev_id");
                string Name = string.Empty;
                int nFixId = 0;
                for (int i = 0; i < dtdevid.DefaultView.Count; ++i)
                {
                    ushort nDevID = UInt16.Parse(dtdevid.DefaultView[i]["dev_id"].ToString());

                    DataRow[] dr = dataSource.Select(string.Format("dev_id = '{0}'", nDevID));
                    nFixId = GetFixInDev(nDevID) + 1;
                    if (dr != null && dr.Count() != 0)
                    {
                        dtdevFrom = dr.CopyToDataTable();
                        if (!dicdata.ContainsKey(nFixId))
                        {
                            dicdata.Add(nFixId, dtdevFrom);
                        }
                        else
                        {
                            dicdata[nFixId] = dtdevFrom;
                        }
                    }
                }


                Name = SetTree(dicdata);

                if (dicdata != null && dicdata.Count > 0)
                {
                    // CopyToDataTable throws when the filter matches no rows, for example when
                    // SetTree returned an empty name; the catch then returns the last device table
                    // assigned in the loop.
                    dtdevFrom = dicdata.Values.FirstOrDefault().Select(string.Format("from_name = '{0}'", EscapeFilter(Name))).CopyToDataTable();
                }
                return dtdevFrom;
            }
            catch (Exception ex)
            {
                LogFile.LogErr("GetDevFrom()" + ex.ToString());
                return dtdevFrom;
            }

        }
        /// <summary>
        /// 查看某夹具内有几个烧录机
        /// </summary>
        /// <param name="sDevID">夹具编号</param>
        /// <returns></returns>
        private int GetFixInDev(ushort sDevID)
        {
            // When one device drives several fixtures, fixtures are numbered in blocks: with
            // FixCountEachDev 4, device 3 gives (3-1)*4 = 8, so GetDevFrom keys it as fixture 9.
            // Otherwise the configuration maps the device number through GetFixID.
            int devid = 0;
            if (_config.OneZwjSomeFix)
            {
                devid = (sDevID - 1) * _config.FixCountEachDev;
            }
            else
            {
                devid = _config.GetFixID(sDevID);
            }
            return devid;
        }
        /// <summary>
        /// 设置节点
        /// </summary>
        /// <param name="dicdata"></param>
        private string SetTree(Dictionary<int, DataTable> dicdata)
        {
            try
            {
                // Rebuilds the tree from scratch. There is one parent per fixture key, labelled
                // through the fixStove format with the key and the child count, and one child per
                // distinct from_name, labelled name(OK), name(NG) or name(---). The first name of
                // the first fixture is returned so GetDevFrom can show that group first; an error
                // returns an empty name.
                treeViewDevFrom.Nodes.Clear();
                DataTable tem = new DataTable();
                bool bIfTemp = true;
                string Name = string.Empty; ;
                string strResult = string.Empty;
                foreach (var item in dicdata)
                {
                    TreeNode node = new TreeNode();
                    tem = item.Value.DefaultView.ToTable(true, "from_name");
                    for (int i = 0; i < tem.DefaultView.Count; ++i)
                    {
                        TreeNode node2 = new TreeNode();
                        if (bIfTemp)
                        {
                            Name = tem.DefaultView[i]["from_name"].ToString();
                            bIfTemp = false;
                        }
                        strResult = GetTestResult(item.Value, tem.DefaultView[i]["from_name"].ToString());
                        node2.Text = tem.DefaultView[i]["from_name"].ToString() + string.Format("({0})", strResult);
                        node.Nodes.Add(node2);
                    }
                    node.Text = string.Format(Common.Resource.Resource2.fixStove, item.Key, node.Nodes.Count);
                    treeViewDevFrom.Nodes.Add(node);
                    treeViewDevFrom.Nodes[0].Expand();
                }
                return Name;
            }
            catch (Exception ex)
            {
                LogFile.LogErr("SetTree()" + ex.ToString());
                return "";
            }

        }
        /// <summary>
        /// 评价测试结果
        /// </summary>
        /// <param name="data"></param>
        /// <param name="strFrom"></param>
        /// <returns></returns>
        private string GetTestResult(DataTable data, string strFrom)
        {
            try
            {
                DataTable dta = new DataTable();
                // The OK value is read from the text box at call time, so editing it changes later
                // tree labels; text that is not an integer makes every result ---.
                int nOK = int.Parse(this.txtResultOK.Text);
                List<int> test = new List<int>();
                DataRow[] dr = data.Select(string.Format("from_name = '{0}'", EscapeFilter(strFrom)));
                if (dr != null && dr.Count() != 0)
                {
                    dta = dr.CopyToDataTable();
                    // Only the first row's result decides whether results are read. Field<int>
                    // then reads every row, and an empty result in a later row throws, which the
                    // catch turns into ---.
                    if (!string.IsNullOrWhiteSpace(dta.Rows[0]["result"].ToString()))
                    {
                        test = dta.AsEnumerable().Select(d => d.Field<int>("result")).ToList();
                    }
                }

                if (test == null || test.Count == 0) return "---";
                // The result is OK only when every row equals the OK value. Results 0, 0, 1
                // against OK value 0 give NG, and an empty list gives ---.
                if (test.Where(p => p == nOK).Count() == test.Count)
                {
                    return "OK";
                }
                return "NG";
            }
            catch (Exception)
            {
                return "---";
            }
        }
        /// <summary>
        /// 双击treeview
        /// </summary>
        private void treeViewDevFrom_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {

            try
            {
                // Only child nodes, the source names, react; double-clicking a fixture node does
                // nothing.
                if (e.Node.Parent == null)
                {
                    return;
                }
                ushort devid = 0;
                // The fixture key is taken from two characters after the length of the fixture
                // resource text in the parent label. A failed parse leaves 0, and a key missing
                // from dicdata throws, which the catch logs.
                UInt16.TryParse(e.Node.Parent.Text.Substring(Common.Resource.Resource.fixture.Length, 2), out devid);
                // Child labels have the form name(result). Splitting at '(' gives the name for the
                // filter and the result text with its closing bracket, which is tested below for
                // ---.
                string Name = e.Node.Text.Split('(')[0];
                string result = e.Node.Text.Split('(')[1];
                DataRow[] dr = dicdata[devid].Select(string.Format("from_name = '{0}'", EscapeFilter(Name)));
                if (dr != null && dr.Count() != 0)
                {
                    // When the filter matches no rows, _dataSource keeps its previous rows.
                    _dataSource = dr.CopyToDataTable();
                }
                dataGridViewX1.RowCount = 0;
                dataGridViewX1.RowCount = _dataSource.DefaultView.Count;
                //显示通道曲线
                ChlCurve();
                //显示可视化界面
                ProgressSelectPic();
                // A group without results gets no tiles; otherwise one tile is built per shown
                // row.
                if (result.Contains("---"))
                {
                    InitializeVideo(0);
                }
                else
                {
                    InitializeVideo(_dataSource.DefaultView.Count);
                }
                HideProgressPic();
            }
            catch (Exception ex)
            {
                LogFile.LogErr("treeViewDevFrom_NodeMouseClick()" + ex.ToString());
            }

        }
        /// <summary>
        /// 创建通道格子
        /// </summary>
        /// <param name="videoNum"></param>
        /// <returns></returns>
        private bool InitializeVideo(int videoNum)
        {
            // Lays out one tile per row of _dataSource, at most 16 per table row. Under 16 tiles
            // they sit in one row docked left; from 16 on there are 16 columns docked top. Tile i
            // goes to column i % 16 and row i / 16, so with 20 tiles the seventeenth lands at
            // column 0, row 1. Tiles are 94 square, and the style loops resize only the styles
            // already in the collections.
            if (videoNum == 0)
            {
                MainPanel.Controls.Clear();
                return false;
            }
            int videoRowNum = (videoNum) / 16;
            int videoColumNum = videoNum;
            DockStyle dock = DockStyle.Left;
            if (videoRowNum > 0)
            {
                dock = DockStyle.Top;
                videoColumNum = 16;
            }
            int height = 94;
            MainPanel.Controls.Clear();
            MainPanel.RowCount = 2;
            MainPanel.ColumnCount = videoColumNum;
            MainPanel.CellBorderStyle = TableLayoutPanelCellBorderStyle.None;
            MainPanel.Refresh();
            for (int i = 0; i < MainPanel.ColumnStyles.Count; ++i)
            {
                MainPanel.ColumnStyles[i].SizeType = SizeType.Absolute;
                MainPanel.ColumnStyles[i].Width = height;
            }
            for (int i = 0; i < MainPanel.RowStyles.Count; ++i)
            {
                MainPanel.RowStyles[i].SizeType = SizeType.Absolute;
                MainPanel.RowStyles[i].Height = height;
            }
            for (int i = 0; i < _dataSource.DefaultView.Count; ++i)
            {
                ResultGrap userMay = new ResultGrap();
                userMay.Margin = userMay.Padding = new Padding(0);
                userMay.Name = "userStatus" + i;
                userMay.Height = userMay.Width = height;
                userMay.Dock = dock;
                // A tile shows the OK image only when its result text equals the text box exactly;
                // any other value, including an empty result, shows NG.
                if (_dataSource.DefaultView[i][result.Index].ToString() == txtResultOK.Text)
                {
                    userMay.BackgroundImage = global::BTS.Properties.Resources.ok;
                }
                else
                {
                    userMay.BackgroundImage = global::BTS.Properties.Resources.ng;
                }
                userMay.Subscript = (i + 1).ToString();
                userMay.Chl = historyResult.GetChl(_dataSource.DefaultView[i]);
                // Each tile carries its Channel, and clicking it opens that channel's data through
                // btnChl_Click.
                userMay.myEven_click += btnChl_Click;
                MainPanel.Controls.Add(userMay, i % videoColumNum, i / videoColumNum);
            }
            return true;
        }

        private void btnChl_Click(object sender, EventArgs e)
        {
            ResultGrap currBtn = (ResultGrap)sender;
            try
            {
                Channel chl = currBtn.Chl;
                if (chl.SvrIP == "127.0.0.1")
                {
                    HistoryResult.ViewDataBTSDAEx(this._sysConfig, chl.SvrIP,
                        chl.DevType, chl.DevID, chl.UnitID, chl.ChlID, chl.TestID, this.ProductVersion);
                }
                else if (_client.AllowDownloadNdc)
                {
                    _downLoadWnd.AddSaveAsNdaxTask(chl, "", "", false, true, SystemDA.ExportType.Default);
                    ShowDownLoadWnd();
                }
                else
                {
                    DownloadTaskItem item = new DownloadTaskItem();
                    item.SvrIP = chl.SvrIP;
                    item.DeviceType = chl.DevType;
                    item.DevID = (int)chl.DevID;
                    item.UnitID = (int)chl.UnitID;
                    item.ChlID = chl.ChlID;
                    item.TestID = chl.TestID;
                    item.OpenWhenFinished = true;
                    item.Language = _sysConfig.Language;
                    // Device remarks are looked up under the server address, device type and
                    // device number joined by underscores.
                    string key = string.Format("{0}_{1}_{2}", item.SvrIP, item.DeviceType, item.DevID);
                    if (this._sysConfig.DicDevRemark.ContainsKey(key))
                    {
                        item.DevRemark = this._sysConfig.DicDevRemark[key];
                    }
                    _downLoadWnd.AddTask(item);
                    ShowDownLoadWnd();
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());

            }
        }
        
        /// <summary>
        /// 显示进度条
        /// </summary>
        private void ProgressSelectPic()
        {
            // BringToFront places the spinner above MainPanel, which shares panlPicture with it.
            // Refresh paints it at once because tile building then runs on the UI thread without
            // yielding.
            this.ProgressPic.BringToFront();
            this.ProgressPic.Visible = true;
            this.ProgressPic.IsRunning = true;
            this.ProgressPic.ProgressBarType = DevComponents.DotNetBar.eCircularProgressType.Dot;
            this.ProgressPic.ProgressTextVisible = false;
            this.Refresh();
        }
        private delegate void ProgressDelegate(int iProgress);
        /// <summary>
        /// 隐藏进度条
        /// </summary>
        private void HideProgressPic()
        {
            // Stops and hides the spinner once the tiles are built.
            this.ProgressPic.Visible = false;
            this.ProgressPic.IsRunning = false;
            this.Refresh();
        }
        /// <summary>
        /// 右键菜单 通道数据
        /// </summary>
        private void StripMenuItemData_Click(object sender, EventArgs e)
        {
            try
            {
                // Ignored unless exactly one row is selected; the dispatch below matches
                // btnChl_Click.
                if (this.dataGridViewX1.SelectedRows.Count != 1)
                    return;
                DataGridViewRow row = this.dataGridViewX1.SelectedRows[0];
                Channel chl = historyResult.GetChl(row);
                if (chl.SvrIP == "127.0.0.1")
                {
                    HistoryResult.ViewDataBTSDAEx(this._sysConfig, chl.SvrIP,
                        chl.DevType, chl.DevID, chl.UnitID, chl.ChlID, chl.TestID, this.ProductVersion);
                }
                else if (_client.AllowDownloadNdc)
                {
                    _downLoadWnd.AddSaveAsNdaxTask(chl, "", "", false, true, SystemDA.ExportType.Default);
                    ShowDownLoadWnd();
                }
                else
                {
                    DownloadTaskItem item = new DownloadTaskItem();
                    item.SvrIP = chl.SvrIP;
                    item.DeviceType = chl.DevType;
                    item.DevID = (int)chl.DevID;
                    item.UnitID = (int)chl.UnitID;
                    item.ChlID = chl.ChlID;
                    item.TestID = chl.TestID;
                    item.OpenWhenFinished = true;
                    item.Language = _sysConfig.Language;
                    string key = string.Format("{0}_{1}_{2}", item.SvrIP, item.DeviceType, item.DevID);
                    if (this._sysConfig.DicDevRemark.ContainsKey(key))
                    {
                        item.DevRemark = this._sysConfig.DicDevRemark[key];
                    }
                    _downLoadWnd.AddTask(item);
                    ShowDownLoadWnd();
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// 右键菜单 通道信息
        /// </summary>
        private void StripMenuItemChlInfo_Click(object sender, EventArgs e)
        {
            historyResult.ItemChlInfo(this.dataGridViewX1.SelectedRows);
        }
        /// <summary>
        /// 右键菜单 数据对比
        /// </summary>
        private void MenuItemCurveCompare_Click(object sender, EventArgs e)
        {
            try
            {
                // The selected rows are passed to the shared right-menu handler along with the
                // client of the shown rows.
                List<Channel> list = LookForSelectedChl();
                ChlViewRightMenu.OnMenuCurveCompare(this._sysConfig, this._client, list, false);
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(string.Format("MenuItemCurveCompare_Click {0}", ex.ToString()));
            }
        }
        /// <summary>
        /// 右键菜单 导出报表
        /// </summary>
        private void MenuItemExport_Click(object sender, EventArgs e)
        {
            try
            {
                // Builds one task per selected row covering records 1 to int.MaxValue. In WCF mode
                // the test name is looked up from the server through the condition window's
                // client; otherwise it stays empty.
                CurrentView.LgExportWnd wnd = new CurrentView.LgExportWnd();
                List<CurrentView.LgExport.TaskParam> list = new List<CurrentView.LgExport.TaskParam>();
                int nFrom = 1;
                int nTo = int.MaxValue;
                foreach (DataGridViewRow row in this.dataGridViewX1.SelectedRows)
                {
                    Channel chl = historyResult.GetChl(row);
                    CurrentView.LgExport.TaskParam param = new CurrentView.LgExport.TaskParam();
                    param.DeviceType = chl.DevType;
                    param.Chl = string.Format("{0}_{1}_{2}", chl.DevID, chl.UnitID, chl.ChlID);
                    param.TestName = "";
                    if (this._sysConfig.sysSet.StartModee == SystemSet.StartMode.WCF)
                    {
                        param.TestName = ChlViewRightMenu.GetTestName(this._cndWnd.Client as Network.Client,
                            chl.SvrIP, (byte)chl.DevType, chl.DevID, chl.UnitID, chl.ChlID, chl.TestID);
                    }
                    param.From = nFrom.ToString();
                    param.To = nTo.ToString();
                    param.TestID = chl.TestID;
                    list.Add(param);
                }
                // Tasks are ordered by device, unit and channel before the dialog opens with the
                // condition window's server address.
                var newList = list.OrderBy(p => p.DevID).ThenBy(p => p.UnitID).ThenBy(p => p.ChlID).ToList();
                wnd.SysConfig = this._sysConfig;
                wnd.WndConfig.Load();
                wnd.SvrIP = _cndWnd.Client.SvrIP;
                wnd.SetTask(newList, nFrom, nTo, 1);
               
                wnd.IsShowDialog = true;
                wnd.ShowDialog();
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(string.Format("MenuItemExport_Click {0}", ex.ToString()));
            }
        }
        /// <summary>
        /// 右键菜单 导出良品信息
        /// </summary>
        private void MenuItemRss_Click(object sender, EventArgs e)
        {
            try
            {
                List<Channel> list = LookForSelectedChl();
                ChlViewRightMenu.OnMenuRss(this._sysConfig, this._client, list, "", true);
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(string.Format("MenuItemRss_Click {0}", ex.ToString()));
            }
        }
        /// <summary>
        /// 右键菜单 DCIR报表
        /// </summary>
        private void MenuItemDCIR_Click(object sender, EventArgs e)
        {
            try
            {
                List<Channel> list = LookForSelectedChl();
                ChlViewRightMenu.OnMenuDCIR(this._sysConfig, this._client, list, false);
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(string.Format("MenuItemDCIR_Click {0}", ex.ToString()));
            }
        }
   
        /// <summary>
        /// 多通道自定义报表
        /// </summary>
        private void dGReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // The report window gets the current user name from the condition window's client
                // and every selected row as a Channel.
                BTSDALib.GFReport wnd = new BTSDALib.GFReport(this._cndWnd.Client.CurrUserName, false);
                wnd.SysConfig = this._sysConfig;
                List<Channel> list = new List<Channel>();
                foreach (DataGridViewRow row in this.dataGridViewX1.SelectedRows)
                {
                    list.Add(historyResult.GetChl(row));
                }
                wnd.ListChl = list;
                wnd.IsCurrTest = false;
                wnd.ShowDialog();
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(string.Format("MenuItemExport_Click {0}", ex.ToString()));
            }
        }

        /// <summary>
        /// 右键菜单 BCO报表
        /// </summary>
        private void bCOReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                CurrentView.BCOReport wnd = new CurrentView.BCOReport();
                List<CurrentView.LgExport.TaskParam> list = new List<CurrentView.LgExport.TaskParam>();
                // The BCO report range starts at 0, unlike the export report above. The window
                // receives the condition window's client and server address.
                int nFrom = 0;
                int nTo = int.MaxValue;
                foreach (DataGridViewRow row in this.dataGridViewX1.SelectedRows)
                {
                    Channel chl = historyResult.GetChl(row);
                    CurrentView.LgExport.TaskParam param = new CurrentView.LgExport.TaskParam();
                    param.DeviceType = chl.DevType;
                    param.Chl = string.Format("{0}_{1}_{2}", chl.DevID, chl.UnitID, chl.ChlID);
                    param.TestName = "";
                    param.From = nFrom.ToString();
                    param.To = nTo.ToString();
                    param.TestID = chl.TestID;
                    list.Add(param);
                }
                wnd.client = this._cndWnd.Client as Network.Client;
                wnd.SvrIP = _cndWnd.Client.SvrIP;
                wnd.SetTask(list, nFrom, nTo);
                wnd.ShowDialog();
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(string.Format("MenuItemExport_Click {0}", ex.ToString()));
            }
        }
        /// <summary>
        /// 右键菜单 循环
        /// </summary>
        private void StripMenuItemCycleReport_Click(object sender, EventArgs e)
        {
            ExportExcel(SystemDA.ExportType.Cycle);
        }

        /// <summary>
        /// Shared by the cycle, custom, general, layer, formation and simulation report items. It
        /// does nothing without a selection and passes the report type on to OnMenuSaveAsReport.
        /// </summary>
        private void ExportExcel(Common.SystemDA.ExportType exportType)
        {
            if (this.dataGridViewX1.SelectedRows.Count == 0) return;
            List<Channel> list = new List<Channel>();
            foreach (DataGridViewRow row in this.dataGridViewX1.SelectedRows)
            {
                list.Add(historyResult.GetChl(row));
            }
            ChlViewRightMenu.OnMenuSaveAsReport(this._sysConfig, this._client, list, this._downLoadWnd,
                this.ProductVersion.ToString(), exportType, true);
        }
        /// <summary>
        /// 右键菜单 删除
        /// </summary>
        private void MenuItemDelete_Click(object sender, EventArgs e)
        {
            try
            {
                // Refuses while a query or delete is running. The password prompt checks the
                // DelHisData permission, and a refusal ends the action here.
                if (_isSelecting)
                {
                    return;
                }
                if (_isDeleting)
                {
                    return;
                }
                //验证密码
                if (false == UserLogin.CheckPwd(this._client, this._sysConfig,
                                UserLogin.type.CheckPwd, UserManager.type.DelHisData))
                {
                    return;
                }
                // The user name is read on the UI thread before the worker starts, so the log
                // entry names the user who confirmed the delete.
                _delUserName = _client.CurrUserName;
                // Each row is paired with its grid index, so the UI thread can later remove
                // exactly the rows that were deleted.
                List<Tuple<int, DataRowView>> list = new List<Tuple<int, DataRowView>>();
                foreach (DataGridViewRow row in this.dataGridViewX1.SelectedRows)
                {
                    list.Add(new Tuple<int, DataRowView>(row.Index, _dataSource.DefaultView[row.Index]));
                }

                // Sorted by ascending index, so deletion and progress follow grid order.
                var newList = from table in list
                              orderby table.Item1 ascending
                              select table;
                // Percentage mode: DoDelete reports its progress through Progress and
                // UpdateProgress.
                ShowProgress(true);
                _thread = new Thread(new ParameterizedThreadStart(DoDelete));
                _thread.IsBackground = true;
                _thread.Start(newList.ToList());
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        string _delUserName = string.Empty;
        private void DoDelete(object objDelRows)
        {
            List<string> listErrCode = new List<string>();
            List<int> listDelRowIndex = new List<int>();
            try
            {
                _isDeleting = true;
                List<Tuple<int, DataRowView>> rows = objDelRows as List<Tuple<int, DataRowView>>;
                int nDo = 0;
                List<Channel> listDeleted = new List<Channel>();
                // Each record is deleted separately. Successes are collected with their grid
                // indexes, and failures by the test id text the delete call returns.
                foreach (var r in rows)
                {
                    Channel chl = historyResult.GetChl(r.Item2);
                    // Barcode and Remark are overwritten with the test id and start time before
                    // deletion; these Channel objects are what the log entry below records.
                    chl.Barcode = chl.TestID.ToString();
                    chl.Remark = r.Item2[start_time.Index].ToString();
                    string strTest_id = string.Empty;
                    if (true == HistoryResult.DeleteSingleHisData(_client.SvrVersion, _client.SvrIP, chl, ref strTest_id))
                    {
                        listDeleted.Add(chl);
                        listDelRowIndex.Add(r.Item1);
                    }
                    else
                    {
                        listErrCode.Add(strTest_id);
                    }
                    // Progress is the share of rows handled, rounded down: with 3 rows it reports
                    // 33, 66 and 100.
                    Progress((++nDo * 100) / rows.Count);
                }
                // One log entry lists all deleted channels under the confirming user; it is
                // skipped when an exception ends the loop.
                LogAction.WriteLine(LogAction.LogType.DEL_HISTORY_RECORD, _delUserName, " ", listDeleted);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
            finally
            {
                // Runs even after an abort or error, so rows already deleted leave the grid and
                // _isDeleting is cleared.
                OnEndDelete(listDelRowIndex, listErrCode);
            }
        }
        private delegate void UpdateListDelegate(object obj1, object obj2);
        private void OnEndDelete(List<int> listDelRowIndex, List<string> listErrCode)
        {
            try
            {
                if (false == this.IsDisposed && this.IsHandleCreated)
                {
                    UpdateListDelegate dele = new UpdateListDelegate(UpdateListViewEndDelete);
                    // Invoke waits for the UI update; on a disposed form, the result is dropped.
                    this.Invoke(dele, new object[] { listDelRowIndex, listErrCode });
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        private void UpdateListViewEndDelete(object obj1, object obj2)
        {
            try
            {
                List<int> listDelRowIndex = obj1 as List<int>;
                List<string> listErrCode = obj2 as List<string>;
                // Indexes are removed from highest to lowest, so each deletion leaves the lower
                // indexes unchanged. Deleting rows 2 and 5 removes 5 first, then 2; in ascending
                // order, the old row 5 would have moved to 4.
                var sortRows = from table in listDelRowIndex
                               orderby table descending
                               select table;
                foreach (int i in sortRows)
                {
                    _dataSource.DefaultView.Delete(i);
                }
                // Only the count changes; the virtual grid rereads the remaining rows through
                // CellValueNeeded.
                dataGridViewX1.RowCount = _dataSource.DefaultView.Count;
                if (listErrCode.Count > 0)
                {
                    // All failed test ids are shown together in one tip window.
                    TipRange wnd = new TipRange();
                    wnd.ListTip.AddRange(listErrCode);
                    wnd.Timer = 3600 * 1000;
                    wnd.Show();
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
            // These lines sit outside the try, so the flag and spinner are reset even when the
            // update throws.
            _isDeleting = false;
            HideProgress();
        }
        /// <summary>
        /// 设置进度
        /// </summary>
        private void Progress(int nProgress)
        {
            // Called on the worker thread; Invoke hands the value to UpdateProgress on the UI
            // thread and waits for it.
            try
            {
                if (false == this.IsDisposed && this.IsHandleCreated)
                {
                    ProgressDelegate dele = new ProgressDelegate(UpdateProgress);
                    this.Invoke(dele, new object[] { nProgress });
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        private void UpdateProgress(int iProgress)
        {
            try
            {
                // Clamps the value to 0..100 before it reaches the progress control.
                if (iProgress > 100)
                {
                    iProgress = 100;
                }
                else if (iProgress < 0)
                {
                    iProgress = 0;
                }
                ProgressSelect.Value = iProgress;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// 右键菜单 另存为NDA
        /// </summary>
        private void StripMenuItemSaveAsNda_Click(object sender, EventArgs e)
        {
            try
            {
                OnMenuSaveAs(false);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// 右键菜单 另存为Excel
        /// </summary>
        private void StripMenuItemSaveAsExcel_Click(object sender, EventArgs e)
        {
            OnMenuSaveAs(true);
        }
        /// <summary>
        /// 右键菜单 另存为
        /// </summary>
        private void OnMenuSaveAs(bool bExcel)
        {
            // bExcel chooses Excel over NDA; all selected rows are passed to OnMenuSaveAs together
            // with the download window.
            if (this.dataGridViewX1.SelectedRows.Count == 0) return;
            List<Channel> list = new List<Channel>();
            foreach (DataGridViewRow row in this.dataGridViewX1.SelectedRows)
            {
                Channel chl = historyResult.GetChl(row);
                list.Add(chl);
            }
            ChlViewRightMenu.OnMenuSaveAs(this._sysConfig, this._client, list, this._downLoadWnd,
                this.ProductVersion.ToString(), bExcel, true);
        }
        /// <summary>
        /// 右键菜单 自定义报表
        /// </summary>
        private void StripMenuItemCustomReport_Click(object sender, EventArgs e)
        {
            ExportExcel(SystemDA.ExportType.Default);
        }
        /// <summary>
        /// 右键菜单 常规报表
        /// </summary>
        private void StripMenuItemGeneralReport_Click(object sender, EventArgs e)
        {
            ExportExcel(SystemDA.ExportType.General);
        }
        /// <summary>
        /// 右键菜单 分层报表
        /// </summary>
        private void StripMenuItemLayerReport_Click(object sender, EventArgs e)
        {
            ExportExcel(SystemDA.ExportType.Layer);
        }
        /// <summary>
        /// 右键菜单 化成报表
        /// </summary>
        private void StripMenuItemHuaChengReport_Click(object sender, EventArgs e)
        {
            ExportExcel(SystemDA.ExportType.Formation);
        }
        /// <summary>
        /// 右键菜单 工况模拟报表
        /// </summary>
        private void StripMenuItemSimReport_Click(object sender, EventArgs e)
        {
            ExportExcel(SystemDA.ExportType.CondSim);
        }
        /// <summary>
        /// 取消正在删除的线程
        /// </summary>
        private void MenuItemCancel_Click(object sender, EventArgs e)
        {
            try
            {
                // _thread holds the latest query or delete worker, so this stops whichever ran
                // last. Thread.Abort raises ThreadAbortException in it, and the finally blocks in
                // DoSelect and DoDelete still return the UI to idle.
                if (_thread != null)
                {
                    if (_thread.IsAlive)
                    {
                        _thread.Abort();
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// 保存设置好的评判标准
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // The OK value is parsed from the text box, stored in Config.nResultOk and written to
            // the configuration named by configFileName; the box is set up with MaxLength 2, Min
            // -20 and Max 20. Tree labels and tiles built earlier keep the old value until they
            // are rebuilt.
            Config.nResultOk = int.Parse(this.txtResultOK.Text);
            AutoLineSysConfig.SaveConfig(Config, configFileName);
        }
        private void HistoryResultFix_Load(object sender, EventArgs e)
        {
            // Shows the OK and NG legend images and copies the configured OK value into the box
            // that GetTestResult and InitializeVideo compare against, so Config must be assigned
            // before the form loads.
            piBoxOK.Image = BTS.Properties.Resources.ok;
            picBoxNG.Image = BTS.Properties.Resources.ng;
            this.txtResultOK.Text = Config.nResultOk.ToString();
        }
    }
}
