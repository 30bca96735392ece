/*
 * Lists test-history records from one or more test servers in a virtual-mode grid, and runs the
 * context-menu commands that view, export, report on or delete the selected records. Query, wired
 * to the condition window's query click, copies that window's filters into a QueryCondition and
 * starts DoSelect on a worker thread. DoSelect builds SQL with GetSql or GetSql9 for each server,
 * merges the results and normalises them, then StartTimeSort trims them to the row limit and
 * marshals them to UpdateListView on the UI thread. The _isSelecting and _isDeleting flags keep a
 * query and a delete from overlapping, and _thread holds whichever worker started last so Cancel
 * and Dispose can abort it. Menu handlers turn selected rows into Channel objects through GetChl
 * and pass them to export, download or delete code; DoDelete removes database rows and data files
 * per channel, after which UpdateListViewEndDelete drops the deleted rows from the view.
 */
namespace BTS
{
	using System;
	using System.IO;
	using System.Windows.Forms;
	using System.Data;
	using System.Drawing;
	using System.Threading;
	using System.Collections.Generic;
	using System.Linq;
	using Common;
	using Common.Ndc;
	using Common.Version;
	using BTSDALib;
	using CommonCtrl;
	using BTS.CurrentView;

    /// <summary>
    /// Borderless form holding the result grid and a circular progress indicator. CndWnd must be
    /// set before a query can run, and DownloadWnd must be set before the view-data and save-as
    /// commands, which show that window.
    /// </summary>
    public class HistoryResult : System.Windows.Forms.Form
	{
		/// <summary>
		/// The grid runs in virtual mode, so it stores no cell values. It keeps only RowCount and
		/// reads every cell from _dataSource.DefaultView in dataGridViewX1_CellValueNeeded.
		/// </summary>
		private DataGridViewNF dataGridViewX1;
		/// <summary>
		/// One indicator is shared by both workers: a spinning dot with no text while a query runs,
		/// and a donut with percentage text while a delete runs. Its own context menu carries the
		/// Cancel item.
		/// </summary>
		DevComponents.DotNetBar.Controls.CircularProgress ProgressSelect;
		/// <summary>
		/// The language applied by the last RefreshLanguage call. BeginSelect passes it in again
		/// after creating a new worker thread, so that thread gets the matching UI culture.
		/// </summary>
		private Common.SysConfigParam.Language_Tpye _language = SysConfigParam.Language_Tpye.Chinese;
		/// <summary>
		/// The start mode and right-menu settings read from this object decide how server IPs are
		/// collected, which menu items are visible and whether permission checks are skipped.
		/// </summary>
		private SysConfigParam _sysConfig = new SysConfigParam();
		public SysConfigParam SysConfig
		{
			get { return _sysConfig; }
			set { _sysConfig = value; }
		}

		/// <summary>
		/// Write-only reference to the download window. The view-data, save-as and report commands
		/// queue tasks on it and bring it to the front.
		/// </summary>
		private DownLoad.DownLoadWnd _downLoadWnd;
		public DownLoad.DownLoadWnd DownloadWnd
		{
			set { _downLoadWnd = value; }
		}

		private HistoryCondition _cndWnd;
		public HistoryCondition CndWnd
		{
			get { return _cndWnd; }
			// Each assignment subscribes Query to the new window's QueryClick. If the same window
			// is assigned again, it gets a second handler; on a click, the second Query call
			// returns at once because _isSelecting is already set.
			set
			{
				_cndWnd = value;
				// 条件窗口的"查询"按钮
				if (_cndWnd != null)
				{
					_cndWnd.QueryClick += (s, e) => Query();
				}
			}
		}		

		/// <summary>
		/// The table shown by the grid. A finished query replaces it whole, and a delete removes
		/// rows from its view in place. Grid row indexes are indexes into its DefaultView.
		/// </summary>
		private DataTable _dataSource = new DataTable();
		/// <summary>
		/// BeginSelect sets this on the UI thread and only UpdateListView clears it. While it is
		/// set, new queries, deletes and the context menu are refused.
		/// </summary>
		private bool _isSelecting;
		/// <summary>
		/// The delete worker sets this and UpdateListViewEndDelete clears it. Like _isSelecting, it
		/// blocks queries, deletes and the context menu.
		/// </summary>
		private bool _isDeleting;
		/// <summary>
		/// The user name captured when a delete starts. It is written to the action log after the
		/// worker finishes.
		/// </summary>
		string _delUserName = string.Empty;
		/// <summary>
		/// The last worker started, either a query or a delete. RefreshLanguage sets its UI
		/// culture, and Cancel and Dispose abort it if it is still alive.
		/// </summary>
		private Thread _thread = null;
		/// <summary>
		/// The client behind the rows currently shown. DoSelect sets it before normalising rows,
		/// because ResetResultString reads its SvrVersion, and UpdateListView sets it again.
		/// Permission checks, deletes and exports all use it.
		/// </summary>
		public Network.IClient _client = null;

		/// <summary>
		/// Snapshot of the filter values handed to the worker thread, so the worker does not read
		/// the condition window's controls. An empty or whitespace string leaves that filter out of
		/// the SQL.
		/// </summary>
		public class QueryCondition
		{
			/// <summary>
			/// Zero means any device type. GetSql then filters only by the id, unit and channel
			/// values that are given.
			/// </summary>
			byte _devType = 0;
			public byte DevType
			{
				get { return _devType; }
				set { _devType = value; }
			}

			string _devID = String.Empty;
			public string DevID
			{
				get { return _devID; }
				set { _devID = value; }
			}

			string _unitID = String.Empty;
			public string UnitID
			{
				get { return _unitID; }
				set { _unitID = value; }
			}

			string _chlID = string.Empty;
			public string ChlID
			{
				get { return _chlID; }
				set { _chlID = value; }
			}

			string _sn = string.Empty;
			public string SN
			{
				get { return _sn; }
				set { _sn = value; }
			}

			string _creator = string.Empty;
			public string Creator
			{
				get { return _creator; }
				set { _creator = value; }
			}

			string _remark = string.Empty;
			public string Remark
			{
				get { return _remark; }
				set { _remark = value; }
			}

			string _barocde = string.Empty;
			public string Barcode
			{
				get { return _barocde; }
				set { _barocde = value; }
			}
		    public Network.IClient Client { get; set; }

			DateTime _dateTimeStartFrom;
			public DateTime DateTimeStartFrom
			{
				get { return _dateTimeStartFrom; }
				set { _dateTimeStartFrom = value; }
			}

			DateTime _dateTimeStartTo;
			public DateTime DateTimeStartTo
			{
				get { return _dateTimeStartTo; }
				set { _dateTimeStartTo = value; }
			}

			/// <summary>
			/// Kept as text. Empty or whitespace means no limit (-1); any other value goes through
			/// int.Parse in DoSelect and Select9, and text that does not parse ends that query
			/// through the logged exception.
			/// </summary>
			string _countLimit = string.Empty;
			public string CountLimit
			{
				get { return _countLimit; }
				set { _countLimit = value; }
			}

			string _svrIP = string.Empty;
	
			string _serverip = string.Empty;
			/// <summary>
			/// The server picked in the condition window. In cloud mode this can be "allip", which
			/// stands for every server in the window's list.
			/// </summary>
			public string ServerIP
			{
				get { return _serverip; }
				set { _serverip = value; }
			}
			private List<string> _sreverIPlist  = new List<string>();
			/// <summary>
			/// The servers the worker actually queries, in order. A 9-series server carries
			/// Client9.EndTag9s appended, so that DoSelect routes it to Select9.
			/// </summary>
			public List<string> SreverIPlist
			{
				get { return _sreverIPlist; }
				set { _sreverIPlist = value; }
			}
		}

		/// <summary>
		/// Builds the controls, then applies the default language to the headers and menu texts.
		/// </summary>
		public HistoryResult()
		{
            this.InitializeComponent();	
            this.RefreshLanguage(_language);
		}

		/// <summary>
		/// Sets every column header and menu text from the resource strings. If a worker thread
		/// exists, this also sets that thread's UI culture to the chosen language.
		/// </summary>
		public void RefreshLanguage(SysConfigParam.Language_Tpye language)
		{
			_language = language;
			colIndex.HeaderText = Common.Resource.Resource.index;
		    this.dev_id.HeaderText = Common.Resource.Resource.devID;
			unit_id.HeaderText = Common.Resource.Resource.unitID;
			chl_id.HeaderText = Common.Resource.Resource.chlID;
			start_time.HeaderText = Common.Resource.Resource.StartTime;
			end_time.HeaderText = Common.Resource.Resource.endTime;
			max_seq_id.HeaderText = Common.Resource.Resource.recordCount;
			test_name.HeaderText = Common.Resource.Resource.batterySn;
			barcode.HeaderText = Common.Resource.Resource.barcode;
			creator.HeaderText = Common.Resource.Resource.creator;
			info.HeaderText = Common.Resource.Resource.remark;
            this.StripMenuItemData.Text = Common.Resource.Resource.ViewData;
            this.StripMenuItemChlInfo.Text = Common.Resource.Resource.ChlInfo;
            this.StripMenuItemSaveAs.Text = Common.Resource.Resource.SaveAs;
            this.StripMenuItemSaveAsNda.Text = Common.Resource.Resource.SaveAsNda;
            this.StripMenuItemSaveAsExcel.Text = Common.Resource.Resource.SaveAsExcel;
			this.MenuItemExport.Text = Common.Resource.Resource.exportReport;
            this.MenuItemDelete.Text = Common.Resource.Resource.delete;
            this.MenuItemCurveCompare.Text = Common.Resource.Resource.curveCompare;
            this.MenuItemDCIR.Text = Common.Resource.Resource.DCIRReport;
            ser_ip.HeaderText = Common.Resource.Resource.svrIP;
            this.dGReportToolStripMenuItem.Text= Common.Resource.Resource.GFReport;
            this.bCOReportToolStripMenuItem.Text = Common.Resource.Resource.BCOReport;
            this.StripMenuItemCustomReport.Text = Common.Resource.Resource.customRpt;
            this.StripMenuItemGeneralReport.Text = Common.Resource.Resource.exportGeneral;
            this.StripMenuItemLayerReport.Text = Common.Resource.Resource.layerRpt;
            this.StripMenuItemHuaChengReport.Text = Common.Resource.Resource.exportForm;
            this.StripMenuItemSimReport.Text = Common.Resource.Resource.exportSim;
            this.StripMenuItemCycleReport.Text = Common.Resource.Resource.cycleReport;
            StripMenuItemExportMDB.Text = Common.Resource.Resource.ExportMDBReport;
            MenuItemCancel.Text = Common.Resource.Resource.cancel;
            result.HeaderText = Common.Resource.Resource.testResult;
            test_id.HeaderText = Common.Resource.Resource.testID;
            dev_type.HeaderText = Common.Resource.Resource.devType; 
			// Only the worker thread's culture changes here. A language not listed in the switch
			// leaves the worker's culture as it was.
			if (_thread != null)
			{
				switch (language)
				{
					case SysConfigParam.Language_Tpye.English:
						_thread.CurrentUICulture = System.Globalization.CultureInfo.GetCultureInfo("en");
						break;
					case SysConfigParam.Language_Tpye.Chinese:
						_thread.CurrentUICulture = System.Globalization.CultureInfo.GetCultureInfo("zh-CN");
						break;
					case SysConfigParam.Language_Tpye.TraditionalChinese:
						_thread.CurrentUICulture = System.Globalization.CultureInfo.GetCultureInfo("zh-TW");
						break;
					case SysConfigParam.Language_Tpye.Korean:
						_thread.CurrentUICulture = System.Globalization.CultureInfo.GetCultureInfo("ko");
						break;
					case SysConfigParam.Language_Tpye.Japanese:
						_thread.CurrentUICulture = System.Globalization.CultureInfo.GetCultureInfo("ja");
						break;
					default:
						break;
				}
			}
		}


		/// <summary>
		/// 设置是否显示服务器ip列
		/// </summary>
		/// <param name="startmode"></param>
		public void SetServerShow(SystemSet.StartMode startmode)
        {
            //IP列显示
            if (startmode == SystemSet.StartMode.SERVER_CLOUD)
            {
                // The server IP column is shown only in cloud mode, where one query can gather
                // rows from several servers.
                ser_ip.Visible = true;
            }
            else
            {
                ser_ip.Visible = false;
            }
        }

		/// <summary>
		/// Besides disposing the components, this aborts a live worker so it does not outlive the
		/// form. The aborted worker's finally block still runs and reaches OnEndSelect or
		/// OnEndDelete, and both of those catch and log any failure to reach the UI.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();

				if (_thread != null && _thread.IsAlive)
				{
					_thread.Abort();
					_thread = null;
				}

			}
			base.Dispose(disposing);
		}


		/// <summary>
		/// Public entry point for a search, subscribed to the condition window's query click by the
		/// CndWnd setter.
		/// </summary>
		public void Query()
		{
			BeginSelect(); 
		}

		/// <summary>
		/// When passed true (delete), resets the value to 0 and shows a donut with percentage text.
		/// When passed false (query), starts the spinning dot without text.
		/// </summary>
		private void ShowProgress(bool bProgressTextVisible)
		{
			this.ProgressSelect.Visible = true;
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
		/// Refresh repaints the grid area that the indicator covered straight away.
		/// </summary>
		private void HideProgress()
		{
			this.ProgressSelect.Visible = false;
			ProgressSelect.IsRunning = false;
			this.Refresh();
		}

		/// <summary>
		/// Runs on the UI thread. It returns silently when there is no condition window or client,
		/// or when a query or delete is already running. Otherwise it snapshots the filters and
		/// starts DoSelect.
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

			// The flag is set before the worker starts, so a second click returns immediately.
			// Only UpdateListView clears it, through the worker's finally path.
			_isSelecting = true;
			ShowProgress(false);
            QueryCondition queryCnd = new QueryCondition();
			queryCnd.DevType = _cndWnd.DeviceType;
			queryCnd.DevID = _cndWnd.DevID;
			queryCnd.UnitID = _cndWnd.UnitID;
			queryCnd.ChlID = _cndWnd.ChlID;
			queryCnd.SN = _cndWnd.SN;
			queryCnd.Creator = _cndWnd.Creator;
			queryCnd.Remark = _cndWnd.Remark;
			queryCnd.Barcode = _cndWnd.Barcode;
			queryCnd.CountLimit = _cndWnd.LimitCount;
			queryCnd.Client = _cndWnd.Client;
			queryCnd.DateTimeStartFrom = _cndWnd.StartTime;
			queryCnd.DateTimeStartTo = _cndWnd.EndTime;

		    // In cloud mode the server choice comes from the condition window. "allip" expands to
		    // that window's full list; for example, a list of two servers makes the worker query
		    // the first server and then the second. Any other value queries just that one server.
		    if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.SERVER_CLOUD)
		    {
                queryCnd.ServerIP = _cndWnd.SreverIP; 
                if (_cndWnd.SreverIP=="allip")  //选择所有ip查询时执行
                { 
                    foreach (string addIp in _cndWnd.SreverIPlist)
                    {
                        queryCnd.SreverIPlist.Add(addIp);
                    }
                }
                else
                { 
                    queryCnd.SreverIPlist.Add(queryCnd.ServerIP);
                }
            }
            else
            {
                // Outside cloud mode, the connected client's own server is queried. For a Client9,
                // EndTag9s is appended so DoSelect sends it through Select9, and Filter9sSvrIP
                // strips the tag off again there.
                string svrIp = _cndWnd.Client.SvrIP;
                if (_cndWnd.Client is Network.Client9)
                {
                    svrIp += Network.Client9.EndTag9s;
                }
                queryCnd.ServerIP = svrIp;
                queryCnd.SreverIPlist.Add(queryCnd.ServerIP);
            }
			// RefreshLanguage runs after the thread object exists and before Start, so the new
			// thread already has the UI culture for the current language when DoSelect begins.
			_thread = new Thread(new ParameterizedThreadStart(DoSelect));
			RefreshLanguage(_language);
			// A background thread does not keep the process alive if the application exits
			// mid-query.
			_thread.IsBackground = true;
			_thread.Start(queryCnd);			
		}

		/// <summary>
		/// 选择查询
		/// </summary>
		/// <param name="obj">QueryCondition</param>
		private void DoSelect(object obj)
		{
			// The accumulator for all servers. The first non-empty result replaces it and later
			// ones are merged in. It is declared outside the try block so the finally block can
			// pass on whatever was gathered, even after an exception.
			DataSet dgv = new DataSet();
            Network.IClient client = null;
			try
			{
                // A wrong argument type returns here, but the finally block still calls
                // StartTimeSort with the empty DataSet. That path ends in UpdateListView, which
                // empties the grid, clears _isSelecting and hides the progress.
                var queryCnd = obj as QueryCondition;
                if (queryCnd == null)
                {
                    return;
                }

                client = queryCnd.Client;
                foreach (var svrForeach in queryCnd.SreverIPlist)
                {
                    var strSvrIP = svrForeach;
                    // The "allip" marker itself is never queried; only the real server entries
                    // are.
                    if (strSvrIP == "allip") continue;
                    // Entries carrying the 9-series tag are stripped of it and queried by Select9,
                    // which has its own schema and SQL.
                    if (strSvrIP.Contains(Network.Client9.EndTag9s)) // 是9s
                    {
                        strSvrIP = Network.Client9.Filter9sSvrIP(strSvrIP);
                        Select9(strSvrIP, queryCnd, ref dgv);
                        continue;
                    }
                    // The server version selects the table layout. At or above VERSION_2048,
                    // history is spread over several tables whose name suffixes come from
                    // GetAllTableName. Below it, there is a single h_test table, represented by
                    // one empty suffix.
                    var ver = Common.MySql.GetSvrVersion(strSvrIP, false);
                    var listTableName = new List<string>(); //配方名称

					if (ver >= ServerVersion.VERSION_2048) //当前服务器支持独立测试历史表
					{
                        listTableName = Common.MySql.GetAllTableName(strSvrIP); //获取所有表名称
                    }
                    else
                    {
                        listTableName.Add(""); //这个表名之后没有任何后缀
                    }
                    // -1 means no limit; GetSql then adds no LIMIT clause, and the break checks
                    // below never fire.
                    var limit = -1;
					if (!string.IsNullOrWhiteSpace(queryCnd.CountLimit))
					{
						limit = int.Parse(queryCnd.CountLimit);
                    }
                    // limitLie is the quota still open for the next table. It starts at the full
                    // limit for every server and shrinks as the merged result grows.
                    int limitLie = limit; //记录当前需要查询条数
                    // Cleared when a table's date falls before the start filter. That table is
                    // still queried, but the loop stops before the next one, so the table list is
                    // treated as ordered newest first.
                    bool beakDown = true; //遇到早于开始时间的配方表后，后续的表都不再查询
                    foreach (var sTablename in listTableName)
                    {
                        if (!beakDown)
                        {
                            break;
                        }
                        #region 传入开始时间时，遇到早于开始时间的配方表后，后续的表不再查询  yyyyMMdd
                        // A non-empty suffix is read as yyyyMMdd from its first eight characters.
                        // The comparison uses the full DateTimeStartFrom, so a table dated the
                        // same day as a start time later than midnight gives a negative TotalDays
                        // and also ends the scan after that table.
                        if (queryCnd.DateTimeStartFrom != DateTime.MinValue && !string.IsNullOrWhiteSpace(sTablename))
                        {
                            int year = int.Parse(sTablename.Substring(0, 4));
                            int month = int.Parse(sTablename.Substring(4, 2));
                            int day = int.Parse(sTablename.Substring(6, 2));
                            if ((new DateTime(year, month, day) - queryCnd.DateTimeStartFrom).TotalDays < 0)
                            {
                                beakDown = false;
                            }
                        }
                        #endregion
                        // Each table gets its own query, with the remaining quota as its LIMIT.
                        var dgvTemp = new DataSet();
                        var cmd = GetSql(strSvrIP, queryCnd, ver, sTablename, limitLie);
                        dgvTemp = Common.MySqlHelper.GetDataSet(strSvrIP, cmd, false);
                        // Rows are stamped with their server before merging, so rows from
                        // different servers stay distinguishable in the ser_ip column.
                        Setserveripaddress(dgvTemp, strSvrIP);
                        if (dgv.Tables.Count == 0)
                        {
                            dgv = dgvTemp;
                        }
                        else
                        {
                            // MissingSchemaAction.Ignore drops any column the first result did not
                            // have, so every merged row fits the grid's column layout.
                            dgv.Merge(dgvTemp, false, MissingSchemaAction.Ignore);
                        }
                        // Worked example with a limit of 100: the first table returns 60 rows,
                        // limitLie becomes 40, and the second table is queried with LIMIT 40. If
                        // it returns 40, the count reaches 100 and this server's loop ends. The
                        // count covers all servers merged so far, and StartTimeSort trims the
                        // final total to the limit.
                        if (limit >= 0 && dgv.Tables[0].DefaultView.Count >= limit)
                        {
                            break;
                        }
                        if (limit>=0)  //累加记录条数，总条数超过预设值则结束循环。
                        {
                            limitLie = limit - dgv.Tables[0].DefaultView.Count;
                            if (limitLie <= 0)
                            {
                                break;
                            }
                        }
                    }
                }

                // _client is assigned here on the worker thread because ResetResultString reads
                // _client.SvrVersion to decode the text columns.
                _client = client;
				ResetResultString(dgv);
			}
			catch (System.Threading.ThreadAbortException)
			{
				Common.LogFile.GetInstance().WriteLine(Common.Log.Leaver.History, "退出历史查询线程");
			}
			catch (Exception ex)
			{
				Common.LogFile.LogErr(ex.ToString());
			}
			finally
			{
				// This always hands the result to StartTimeSort, which ends the query on the UI
				// thread. Without it, _isSelecting would stay set and the spinner would stay
				// visible after a failure.
				StartTimeSort(dgv, client);
			}
		}

        /// <summary>
        /// Queries one 9-series server and adds its rows to the caller's DataSet through the ref
        /// parameter. It leaves dgv untouched when the database does not exist, when GetSql9 finds
        /// no matching test tables, or when any step throws; exceptions are logged.
        /// </summary>
        private void Select9(string strSvrIP, QueryCondition queryCnd, ref DataSet dgv)
        {
            try
            {
                if (!Common.MySqlHelper.DataBaseExists(strSvrIP, Common.MySqlHelper9.UserName, 
                    Common.MySqlHelper9.Pwd, Common.MySqlHelper9.Port, Common.MySqlHelper9.DbName))
                {
                    return;
                }
                var listTableNames = new List<string>(); //总配方名称
                // Both table lists are fetched once. GetSql9 narrows them by device, channel and
                // month before building the union query.
                listTableNames = Common.MySqlHelper9.GetAllTestTableName(strSvrIP); //获取所有表名称

                var listBarcodeTableNames = new List<string>(); //总条码表名称
                listBarcodeTableNames = Common.MySqlHelper9.GetAllBarcodeTableName(strSvrIP); //获取所有条码表名称

                int limit = -1; //查询条数
                if (!string.IsNullOrWhiteSpace(queryCnd.CountLimit))
                {
                    limit = int.Parse(queryCnd.CountLimit);
                }

                var limitLie = limit; //记录当前需要查询条数
                var dgvTemp = new DataSet();
                var cmd = GetSql9(strSvrIP, queryCnd, listTableNames, listBarcodeTableNames, limitLie);
                if (string.IsNullOrWhiteSpace(cmd))
                {
                    return;
                }
                dgvTemp = Common.MySqlHelper9.GetDataSet(strSvrIP, cmd);
                // The tag is put back on the stamped IP, so the grid shows the same tagged form
                // used in the server list. GetChl later strips it with Filter9sSvrIP.
                Setserveripaddress(dgvTemp, strSvrIP + Network.Client9.EndTag9s);
                // The SQL returns placeholder text for start_time and end_time. ResetResultDate9
                // replaces it with times computed from the microsecond columns before the rows are
                // merged.
                ResetResultDate9(dgvTemp);
                if (dgv.Tables.Count == 0)
                {
                    dgv = dgvTemp;
                }
                else
                {
                    dgv.Merge(dgvTemp, false, MissingSchemaAction.Ignore);
                }
            }
            catch (System.Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>   要注意 sql时间字段格式为utc（微秒），需要单独query
        ///      
        /// </summary>
        /// <param name="StrSvrIP"></param>
        /// <param name="queryCnd"></param>
        /// <param name="listTableNames"></param>
        /// <param name="listBarcodeTableNames"></param>
        /// <param name="nLimit"></param>
        /// <returns></returns>
        private string GetSql9(string StrSvrIP,QueryCondition queryCnd, List<string> listTableNames, List<string> listBarcodeTableNames, int nLimit)
        {
            // A fixed version is passed to AddSqlCndCharEncoding for every 9-series text filter.
            // That method picks plain or UTF-8-converted matching by comparing this version with
            // VERSION_2048.
            var serverVersion = ServerVersion.VERSION_36864;
            // The outer select over the union. colIndex, ser_ip, result and the time columns are
            // placeholders filled in later on the client, dev_type is the constant IEB9 for every
            // row, and the raw microsecond times travel as start_timelong and end_timelong. Those
            // two extra columns sit past the grid's columns, so the grid never shows them.
            string s1 = string.Format("select 1 as colIndex,'ip' as ser_ip,c.dev_id,c.unit_id,c.chl_id,'0001-01-01 00:00:00' as start_time,'0001-01-01 00:00:00' as end_time,"
            + "c.max_seq_id,c.test_name,b.barcode as barocde,c.creator,c.info,1 as result,c.test_id, {0} as dev_type ,c.start_timelong,c.end_timelong from ", (byte)DevType.type.IEB9);
            // Every subquery starts with this condition, so each later filter is joined with " and
            // ".
            string s2 = "data_type=0"; // 历史查询用的是data_type =0 的数据，实时的没有用到这个表

            // When both device and unit are given, the device's nuid is looked up and formatted as
            // eight lowercase hex digits to match test table names. For example, a ChangeNuid
            // result of 0x1A2B with channel 3 gives "00001a2b_3". If the lookup finds nothing, the
            // table list is not narrowed by device.
            if (!string.IsNullOrWhiteSpace(queryCnd.DevID) && !string.IsNullOrWhiteSpace(queryCnd.UnitID)) //设备获取单元获取通道获取
            {
                // 先通过ZWJ类获取nuid再获取nuid_chlphyID 组装表名称  查询比较多时需要配合建立的mid_nuid和unit_nuid 的索引做优化
                var tableName = "";
                var item = Common.MySqlHelper9.GetZwj(StrSvrIP, uint.Parse(queryCnd.DevID), uint.Parse(queryCnd.UnitID));
                if (item != null)
                {
                    uint nuid = BTS9.BTS.ChangeNuid(item.Nuid);
                    tableName = string.Format("{0:x8}", nuid);
                }
                if (!string.IsNullOrWhiteSpace(tableName) && !string.IsNullOrWhiteSpace(queryCnd.ChlID))
                {
                    tableName = tableName + "_" + queryCnd.ChlID;
                }
                if (!string.IsNullOrWhiteSpace(tableName))
                {
                    // 表名称筛选
                    listTableNames = listTableNames.Where(n => n.Contains(tableName)).ToList();
                }
            }
            // The channel must match the end of the name after an underscore. Channel 1 therefore
            // matches "..._1" but not "..._11".
            if (!string.IsNullOrWhiteSpace(queryCnd.ChlID))  //按通道号全匹配表名称
            {
                var chlIdFull = "_" + queryCnd.ChlID;
                // 表名称筛选
                listTableNames = listTableNames.Where(n => n.EndsWith(chlIdFull)).ToList();
            }
            // With no candidate test table there is nothing to union, and the empty string makes
            // Select9 skip the server.
            if (listTableNames.Count == 0)
            {
                return string.Empty;
            }

            // The device id is parsed with TryParse, so text that is not a number filters on id 0.
            if (!string.IsNullOrWhiteSpace(queryCnd.DevID))  //设备
            {
                int id = 0;
                int.TryParse(queryCnd.DevID, out id);
                if (s2.Length > 0)
                {
                    s2 = s2 + " and ";
                }
                s2 = s2 + " a.mid_dev_id = " + id;
            }
            // Unit and channel map to a.unit_id and a.chl_phyid; int.Parse throws on non-numeric
            // text, which Select9 catches and logs.
            if (!string.IsNullOrWhiteSpace(queryCnd.UnitID) && !string.IsNullOrWhiteSpace(queryCnd.ChlID)) // 单元
            {
                if (s2.Length > 0)
                {
                    s2 = s2 + " and ";
                }
                s2 = s2 + "a.unit_id = " + int.Parse(queryCnd.UnitID) + " and a.chl_phyid = " + int.Parse(queryCnd.ChlID);
            }
            else if (!string.IsNullOrWhiteSpace(queryCnd.UnitID)) //单元
            {
                if (s2.Length > 0)
                {
                    s2 = s2 + " and ";
                }
                s2 = s2 + "a.unit_id = " + int.Parse(queryCnd.UnitID);
            }
            else if (!string.IsNullOrWhiteSpace(queryCnd.ChlID))//单纯 只有ChlID 不可能 没unitid
            {
                if (s2.Length > 0)
                {
                    s2 = s2 + " and ";
                }
                s2 = s2 + "a.chl_phyid = " + int.Parse(queryCnd.ChlID); //单元
            }
            // utf-8 转码匹配

            AddSqlCndCharEncoding(ref s2, queryCnd.SN, "a.batch", serverVersion); // 批号
            AddSqlCndCharEncoding(ref s2, queryCnd.Creator, "a.creator", serverVersion);// 创建者
            AddSqlCndCharEncoding(ref s2, queryCnd.Remark, "a.description", serverVersion);//备注

            // 日期筛选
            DateTime okMinDatetime = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));
            long startderviceTimeStamp = (long)(queryCnd.DateTimeStartFrom - okMinDatetime).TotalMilliseconds * 1000;
            long endderviceTimeStamp = (long)(queryCnd.DateTimeStartTo - okMinDatetime).TotalMilliseconds * 1000;
            // Both bounds are always added: bgn_time must be at or after From, and end_time at or
            // before To.
            AddSqlCndLongCompare(ref s2, startderviceTimeStamp, "a.bgn_time", " >= ");
            AddSqlCndLongCompare(ref s2, endderviceTimeStamp, "a.end_time", " <= ");
            // Barcode tables are kept by month. The six characters before the last two of a name
            // are parsed as yyyyMM, giving the first day of that month. Names shorter than eight
            // characters, or names that do not parse, are dropped.
            List<string> listBarcodeTableNames2 = new List<string>();
            foreach (var listBarcodeTableName in listBarcodeTableNames)
            {
                if (listBarcodeTableName.Length >= 8)
                {
                    var timeTemp = listBarcodeTableName.Substring(listBarcodeTableName.Length - 8, 6);
                    DateTime tabledata = DateTime.MinValue;
                    if (DateTime.TryParseExact(timeTemp, "yyyyMM", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.AssumeLocal, out tabledata))
                    {
                        // With no start filter, a month qualifies when its first day lies between
                        // From and To.
                        if (queryCnd.DateTimeStartFrom == DateTime.MinValue)
                        {
                            if (tabledata >= queryCnd.DateTimeStartFrom && tabledata <= queryCnd.DateTimeStartTo )
                            {
                                listBarcodeTableNames2.Add(listBarcodeTableName);
                            }
                        }
                        else
                        {
                            //开始时间前推一个月
                            if (tabledata >= queryCnd.DateTimeStartFrom.AddMonths(-1) && tabledata <= queryCnd.DateTimeStartTo )
                            {
                                listBarcodeTableNames2.Add(listBarcodeTableName);
                            }
                        }
                    }
                }
            }
            listBarcodeTableNames = listBarcodeTableNames2;

            //拼接 条码表
            string tableName1 = "(";
            // Derived table c is a UNION ALL of the same select over every candidate test table,
            // each filtered by s2. The selected tables share one column list, so the union lines
            // up.
            for (int i = 0; i < listTableNames.Count; i++)
            {
                //拼接 配方表
                var sonStr = " SELECT a.mid_nuid as zwj_nuid,a.mid_dev_id as dev_id,a.unit_id as unit_id,a.chl_phyid as chl_id,a.test_datasn as max_seq_id,"
                + @"a.test_id as test_id,a.bgn_time as start_timelong,a.end_time as end_timelong,a.creator as creator,a.batch as test_name,a.description as info FROM `"+ listTableNames[i] + "` as a WHERE " + s2;
                tableName1 = tableName1 + sonStr;
                if (i != listTableNames.Count - 1)
                {
                    tableName1 += "UNION all ";
                }
            }
            tableName1 += ") as c ";
            s1 = s1 + tableName1;
            s1 = s1 + " LEFT JOIN";

            //拼接 条码表
            string tableName2 = "(";
            // With no barcode table, a row-less select with the right column names keeps the LEFT
            // JOIN valid, and every test row comes back with a null barcode.
            if (listBarcodeTableNames.Count == 0)
            {
                tableName2 += " SELECT NULL as mid_nuid,NULL as unit_id,NULL as chl_phyid,NULL as test_id,NULL as barcode LIMIT 0\r\n";
            }
            for (int i = 0; i < listBarcodeTableNames.Count; i++)
            {
                var sonStr = " SELECT mid_nuid,unit_id,chl_phyid,test_id,barcode FROM `" + listBarcodeTableNames[i] + "`\r\n";
                tableName2 = tableName2 + sonStr;
                if (i != listBarcodeTableNames.Count - 1)
                {
                    tableName2 += "UNION all ";
                }
            }
            tableName2 += ") as b";
            //条码表 和 配方表拼接 左连接使用
            tableName2 += " ON c.zwj_nuid=b.mid_nuid and c.unit_id=b.unit_id and c.chl_id=b.chl_phyid and c.test_id=b.test_id" + "\r\n";
            s1 = s1 + tableName2;
            // s2 is reused for the outer WHERE. A barcode filter there drops test rows that have
            // no matching barcode row, because a null barcode never satisfies LIKE.
            s2 = string.Empty;
            AddSqlCndCharEncoding(ref s2, queryCnd.Barcode, "b.barcode", serverVersion); //条码 条码表只筛选年月 内容要全条件筛选
            if (!string.IsNullOrWhiteSpace(s2))
            {
                s1 = s1 + " WHERE " + s2;
            }

            // Newest first, then by position. The LIMIT applies to the whole union, not to each
            // table.
            s1 = s1 + @" ORDER BY c.start_timelong desc,c.dev_id asc,c.unit_id asc,c.chl_id asc,c.test_id desc";
            //data_type则含设备类型和通道无效情况，需要再计算
            if (nLimit >= 0)
            {
                s1 = s1 + " limit " + nLimit;
            }
            return s1;
        }

        /// <summary>
        /// Builds the history query for servers that are not 9-series. Below VERSION_2048, h_test
        /// is joined to test_note and barcode_history through equality conditions in WHERE, so a
        /// test is listed only when it has rows on all three sides. At or above that version, one
        /// suffixed h_test table holds every column.
        /// </summary>
        private string GetSql(string strSvrIP, QueryCondition queryCnd, ServerVersion svrVer, string strTableName, int nLimit)
		{
            string s1;
			if (svrVer < ServerVersion.VERSION_2048)
			{
				// dev_uid packs type and id: dev_id is the remainder modulo 10000 and dev_type the
				// quotient. For example, dev_uid 30012 gives dev_id 12, and a dev_type beginning
				// with 3.
				s1 = "select 1 as colIndex,'ip' as ser_ip,(t.dev_uid % 10000) as dev_id,t.unit_id as unit_id,t.chl_id as chl_id,t.start_time as start_time,t.end_time as end_time,t.rec_num as max_seq_id,n.batch_no as test_name,";
				s1 += " b.battery_code as barocde,";
				s1 += "n.creator as creator,n.info as info,1 as result,t.test_id as test_id,(t.dev_uid / 10000) as dev_type from h_test as t,test_note as n ";
				s1 += ",barcode_history as b ";
            }
			else
			{
				s1 = "select 1 as colIndex,'ip' as ser_ip,(t.dev_uid % 10000) as dev_id,t.unit_id as unit_id,t.chl_id as chl_id,t.start_time as start_time,t.end_time as end_time,t.rec_num as max_seq_id,t.batch_no as test_name,";
				s1 += " t.battery_code as barocde,";
				s1 += "t.creator as creator,t.info as info,1 as result,t.test_id as test_id,(t.dev_uid / 10000) as dev_type from h_test" + strTableName + " as t ";
            }

            string s2 = "";
			// With type and id, the exact dev_uid from MakeDevUid is matched. With only an id, the
			// remainder is matched. With only a type, an open range between MakeDevUid(type, 0)
			// and MakeDevUid(type + 1, 0) is used.
			if (queryCnd.DevType != 0 && !string.IsNullOrWhiteSpace(queryCnd.DevID))
			{
				int id = 0;
				int.TryParse(queryCnd.DevID, out id);
                uint devUid = ValueValidate.MakeDevUid(queryCnd.DevType, id);
				s2 = s2 + " t.dev_uid = " + devUid.ToString();
			}
			else if (!string.IsNullOrWhiteSpace(queryCnd.DevID))
			{
				s2 = s2 + " t.dev_uid % 10000 = " + int.Parse(queryCnd.DevID);
			}
			else if (queryCnd.DevType != 0)  // dev_uid %1000000 = dev_id
			{
				s2 = s2 + " t.dev_uid > " + (ValueValidate.MakeDevUid(queryCnd.DevType, 0)).ToString() + " and t.dev_uid < " + (ValueValidate.MakeDevUid((byte)(queryCnd.DevType + 1), 0)).ToString();
			}

			// With any device type allowed, each unit or channel filter ORs two forms split at
			// dev_uid 270000. Above it, chl_id holds a flat number (unit - 1) * 8 + channel; below
			// it, unit_id and chl_id are separate. For example, unit 2 with channel 3 gives flat
			// chl_id 11.
			if (queryCnd.DevType == 0)
			{
				if (!string.IsNullOrWhiteSpace(queryCnd.UnitID) && !string.IsNullOrWhiteSpace(queryCnd.ChlID))
				{
					if (s2.Length > 0)
					{
						s2 = s2 + " and ";
					}
					s2 = s2 + "(";
					s2 = s2 + "( t.dev_uid > 270000 and t.chl_id = " + ((int.Parse(queryCnd.UnitID) - 1) * 8 + int.Parse(queryCnd.ChlID)).ToString() + ")";//添加通道号筛选
					s2 = s2 + " or (t.dev_uid < 270000 and t.unit_id = " + int.Parse(queryCnd.UnitID) + " and t.chl_id = " + int.Parse(queryCnd.ChlID) + ")";
					s2 = s2 + ")";
				}
				else if (!string.IsNullOrWhiteSpace(queryCnd.UnitID))
				{
					if (s2.Length > 0)
					{
						s2 = s2 + " and ";
					}
					s2 = s2 + "(";
					s2 = s2 + "( t.dev_uid > 270000 and (t.chl_id - 1) / 8 + 1 = " + int.Parse(queryCnd.UnitID) + ")";//添加通道号筛选
					s2 = s2 + " or (t.dev_uid < 270000 and t.unit_id = " + int.Parse(queryCnd.UnitID) + ")";
					s2 = s2 + ")";
				}
				else if (!string.IsNullOrWhiteSpace(queryCnd.ChlID))//单纯 只有ChlID 不可能 没unitid
				{
					if (s2.Length > 0)
					{
						s2 = s2 + " and ";
					}
					s2 = s2 + "(";
					s2 = s2 + "( t.dev_uid > 270000 and (t.chl_id - 1) % 8 + 1 = " + int.Parse(queryCnd.ChlID) + ")";//添加通道号筛选
					s2 = s2 + " or (t.dev_uid < 270000 and t.chl_id = " + int.Parse(queryCnd.ChlID) + ")";
					s2 = s2 + ")";
				}
			}
			else if (DevType.Is4SNormal(queryCnd.DevType))
			{
				AddSqlCndInt(ref s2, queryCnd.UnitID, "t.unit_id");
				AddSqlCndInt(ref s2, queryCnd.ChlID, "t.chl_id");
			}
			else if (!string.IsNullOrWhiteSpace(queryCnd.UnitID) && !string.IsNullOrWhiteSpace(queryCnd.ChlID))
			{
				if (s2.Length > 0)
				{
					s2 = s2 + " and ";
				}
				s2 = s2 + " t.chl_id = " + ((int.Parse(queryCnd.UnitID) - 1) * 8 + int.Parse(queryCnd.ChlID)).ToString();//添加通道号筛选
			}
			else if (!string.IsNullOrWhiteSpace(queryCnd.UnitID))
			{
				if (s2.Length > 0)
				{
					s2 = s2 + " and ";
				}
				s2 = s2 + " (t.chl_id - 1) / 8 + 1 = " + int.Parse(queryCnd.UnitID);
			}
			else if (!string.IsNullOrWhiteSpace(queryCnd.ChlID))//单纯 只有ChlID 不可能 没unitid
			{
				if (s2.Length > 0)
				{
					s2 = s2 + " and ";
				}
				s2 = s2 + " (t.chl_id - 1) % 8 + 1 = " + int.Parse(queryCnd.ChlID);

			}


			// Text filters go through AddSqlCndCharEncoding, which converts the value to the
			// server's UTF-8 storage form on versions below VERSION_2048.
			AddSqlCndCharEncoding(ref s2, queryCnd.SN, "batch_no", svrVer);
			AddSqlCndCharEncoding(ref s2, queryCnd.Creator, "creator", svrVer);
			AddSqlCndCharEncoding(ref s2, queryCnd.Remark, "info", svrVer);
			AddSqlCndCharEncoding(ref s2, queryCnd.Barcode, "battery_code", svrVer);

			// Both bounds apply to start_time, and each one is skipped when it is
			// DateTime.MinValue or MaxValue.
			AddSqlCndTime(ref s2, queryCnd.DateTimeStartFrom, "t.start_time", " >= ");
			AddSqlCndTime(ref s2, queryCnd.DateTimeStartTo, "t.start_time", " <= ");

			if (s2.Length > 0)
			{
				s1 += " where ";
				s1 += s2;
			}

			// The old layout's join conditions come after the filters. When there are no filters,
			// the join conditions need the WHERE keyword themselves.
			if (svrVer < ServerVersion.VERSION_2048)
			{
				if (s2.Length > 0)
				{
					s1 += " and ";
				}
				else
				{
					s1 += " where ";
				}
				s1 += " t.dev_uid = n.dev_uid and t.unit_id = n.unit_id  and t.chl_id = n.chl_id and t.test_id = n.test_id";
				s1 += " and t.dev_uid = b.dev_uid and t.unit_id = b.unit_id  and t.chl_id = b.chl_id and t.test_id = b.test_id";
				s1 += " ORDER BY n.update_time DESC ";

            }
			// The query is wrapped in an outer select so it can sort by the aliased columns. In
			// the old layout it also groups by type, id, unit, channel and test, leaving one row
			// per test.
			s1 = "select * from (" + s1 + ")b ";

            if (svrVer < ServerVersion.VERSION_2048)
			{
				s1 += " group by dev_type,dev_id,unit_id,chl_id,test_id ";
			}
			s1 += " order by start_time desc,dev_type asc, dev_id asc,unit_id asc,chl_id asc,test_id desc";

			// A negative limit adds no LIMIT clause.
			if (nLimit >= 0)
			{
				s1 = s1 + " limit " + nLimit;
			}

			return s1;
		}

		/// <summary>
		/// Writes the given server string into ser_ip for every row in the first table's view. A
		/// null DataSet is ignored.
		/// </summary>
		public void Setserveripaddress(DataSet dgv, string serverip)
		{
			if (dgv != null)
			{
				for (int i = 0; i < dgv.Tables[0].DefaultView.Count; i++)
				{
					dgv.Tables[0].DefaultView[i]["ser_ip"] = serverip;
				}
            }
        }
        /// <summary>
        /// Runs on the worker over the merged first table before it reaches the grid. It numbers
        /// colIndex, decodes creator, info and test_name with Utf8ToUnicode for _client.SvrVersion,
        /// and reduces info with SplitInfoGetBarCodeSrc. A null barcode becomes empty before
        /// ChangeBarcode.
        /// </summary>
        public void ResetResultString(DataSet dgv)
        {
            if (dgv.Tables.Count <= 0)
            {
                return;
            }

            // 更新性能数据库之后的数据处理，不再分九代和4s设备，一样的表，顺序行区分设备和通道
            for (int i = 0; i < dgv.Tables[0].DefaultView.Count; i++)
            {
                DataView dgvDataView = dgv.Tables[0].DefaultView;
                dgvDataView[i]["colIndex"] = i + 1;
                dgvDataView[i]["test_name"] = dgvDataView[i]["test_name"] as string;
                dgvDataView[i]["creator"] = Common.MySql.Utf8ToUnicode(dgvDataView[i]["creator"] as string, _client.SvrVersion);
                string info = Common.MySql.Utf8ToUnicode(dgvDataView[i]["info"] as string, _client.SvrVersion);
                dgvDataView[i]["info"] = ViewChlInfo.SplitInfoGetBarCodeSrc(info);
                dgvDataView[i]["test_name"] = Common.MySql.Utf8ToUnicode(dgvDataView[i]["test_name"] as string, _client.SvrVersion);
                string Str = dgvDataView[i]["barocde"] as string;
                if (Str == null)
                {
                    Str = string.Empty;
                }
                dgvDataView[i]["barocde"] = StrChg.ChangeBarcode(Str);
                // Plus device types come back with a flat channel, which is split for display.
                // Flat 11 gives unit (11 - 1) / 8 + 1 = 2 and channel (11 - 1) % 8 + 1 = 3; GetChl
                // reverses this.
                if (DevType.IsPlus((DevType.type)(Sql.ParseInt32(dgvDataView, i, "dev_type"))))
                {
                    var chlTemp = (int)Sql.ParseInt32(dgvDataView, i, "chl_id");
                    dgvDataView[i]["unit_id"] = (chlTemp - 1) / 8 + 1;
                    dgvDataView[i]["chl_id"] = (chlTemp - 1) % 8 + 1;
                }
            }
        }

        /// <summary>
        /// Fills start_time and end_time of 9-series rows from the microsecond columns. Integer
        /// division turns 1,500,000 into 1500 ms, which is added to the local epoch to give 1.5
        /// seconds after it.
        /// </summary>
        public void ResetResultDate9(DataSet dgv)
        {
            if (dgv.Tables.Count <= 0)
            {
                return;
            }
            DateTime okMinDatetime = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));
            for (int i = 0; i < dgv.Tables[0].DefaultView.Count; i++)
            {
                DataView dgvDataView = dgv.Tables[0].DefaultView;
                var start = Sql.ParseInt64(dgvDataView, i, "start_timelong");
                var end = Sql.ParseInt64(dgvDataView, i, "end_timelong");
                DateTime sTemp = okMinDatetime.AddMilliseconds(start / 1000);
                DateTime eTemp = okMinDatetime.AddMilliseconds(end / 1000);
                dgvDataView[i]["start_time"] = sTemp;
                dgvDataView[i]["end_time"] = eTemp;
            }
        }

        //整合所有筛选后的历史数据进行排序筛选  保留开始时间最迟的数据
        public void StartTimeSort(DataSet dgv,Network.IClient client)
        {
            // Runs on the worker inside DoSelect's finally block, so its own exceptions are caught
            // here rather than escaping the thread.
            try
            {
                if (dgv != null && dgv.Tables.Count > 0)
                {
                    var dvg = dgv.Tables[0].DefaultView;
                    // The merged rows from all servers are sorted newest first, then the rows past
                    // the limit are deleted from the end. With 150 rows and a limit of 100,
                    // indexes 149 down to 100 go. A LimitCount that is missing or not a number
                    // gives -1 and deletes nothing. The loop stops above index 0, so the first row
                    // always stays.
                    dvg.Sort = "start_time desc";
                    int limit;
                    // The limit is read from the condition window as it is at this moment, not
                    // from the QueryCondition snapshot.
                    if (!int.TryParse(_cndWnd.LimitCount, out limit))
                    {
                        limit = -1;
                    }
                    for (int i = dgv.Tables[0].DefaultView.Count - 1; i > 0; i--)
                    {
                        if (limit < 0 || i < limit)
                        {
                            break;
                        }
                        dvg[i].Delete();
                    }
                }
                // This is called even when nothing was gathered, so the UI always leaves the
                // querying state.
                OnEndSelect(dgv, client); //添加一个调用函数确认调用主线程中的函数
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Does nothing once the form is disposed or has no handle. Otherwise Invoke blocks the
        /// worker until UpdateListView has run on the UI thread.
        /// </summary>
        private void OnEndSelect(DataSet dgv, Network.IClient client)
		{
			try
			{
				if (this.IsDisposed || !this.IsHandleCreated)
				{
                    return;
                }
				UpdateListDelegate UpdateList = new UpdateListDelegate(UpdateListView);
				this.Invoke(UpdateList, new object[] { dgv, client });
			}
			catch (System.ObjectDisposedException ex)
			{
                //主动到delete窗口时释放资源
                Common.LogFile.LogErr(ex.ToString());
			}
			catch (System.InvalidOperationException ex)
			{
                //新起线程执行到程序末尾时匹配目标窗口不存在                
                Common.LogFile.LogErr(ex.ToString());
			}
			catch (Exception ex)
			{
				Common.LogFile.LogErr(ex.ToString());
			}
		}

		/// <summary>
		/// Installs the first table as the grid's source. RowCount is set to 0 first so the virtual
		/// grid drops its old rows and asks for every cell again. The client is replaced too, and
		/// the querying flag and progress are reset even when no DataSet arrived.
		/// </summary>
		private void UpdateListView(object obj, object objClient)
		{
			DataSet dgv = obj as DataSet;
			if (dgv != null)
			{
				if (dgv.Tables.Count > 0)
				{
					_dataSource = dgv.Tables[0];
					dataGridViewX1.RowCount = 0;
					dataGridViewX1.RowCount = _dataSource.DefaultView.Count;
					_client = objClient as Network.IClient;
				}
				else
				{
					_dataSource = new DataTable();
					dataGridViewX1.RowCount = 0;
				}
			}
			_isSelecting = false;

			HideProgress();
		}

		/// <summary>
		/// Appends "key = n", joined with " and " when the condition already has text. An empty
		/// value adds nothing, and int.Parse throws on text that is not a number.
		/// </summary>
		public void AddSqlCndInt(ref string strCnd, string strValue, string strKey)
		{
			if (!string.IsNullOrWhiteSpace(strValue))
			{
				if (strCnd.Length > 0)
				{
					strCnd = strCnd + " and ";
				}
				strCnd = strCnd + " " + strKey + " = " + int.Parse(strValue);
			}
		}

		/// <summary>
		/// Appends a substring LIKE match after passing the value through StrChg.ChgSymbol.
		/// </summary>
		public void AddSqlCndChar(ref string strCnd, string strValue, string strKey)
		{
			if (!string.IsNullOrWhiteSpace(strValue))
			{
				if (strCnd.Length > 0)
				{
					strCnd = strCnd + " and ";
				}
				strCnd = strCnd + " "  + strKey + " like '%" + StrChg.ChgSymbol(strValue) + "%'";
			}
		}

        /// <summary>
        /// 日志、创建者直接传字符带入并查询不到数据（历史错误）；当字符为ascii码时需要做处理
        /// </summary>
        /// <param name="strCnd"></param>
        /// <param name="strValue"></param>
        /// <param name="strKey"></param>
        /// <param name="svrVer"></param>
        public void AddSqlCndCharEncoding(ref string strCnd, string strValue, string strKey, ServerVersion svrVer)
        {
            // Versions at or above VERSION_2048 match the text as typed. Older servers get it
            // converted with UnicodeToUtf8Str first, and ResetResultString decodes their results
            // back with Utf8ToUnicode.
            if (!string.IsNullOrWhiteSpace(strValue))
            {
                if (strCnd.Length > 0)
                {
                    strCnd = strCnd + " and ";
                }
                if (svrVer >= ServerVersion.VERSION_2048)
                {
                    strCnd = strCnd + " " + strKey + " like '%" + StrChg.ChgSymbol(strValue) + "%'";
                }
                else
                {
                    strCnd = strCnd + " " + strKey + " like '%" + StrChg.UnicodeToUtf8Str(StrChg.ChgSymbol(strValue)) + "%'";
                }
            }
        }
        public void AddSqlCndTime(ref string strCnd, DateTime dateTime, string strKey, string strCompare)
		{
			// DateTime.MinValue and MaxValue mean no bound. Any other value is formatted field by
			// field as year-month-day hour:minute:second, so the culture has no effect on the
			// text.
			if (dateTime != DateTime.MaxValue && dateTime != DateTime.MinValue)
			{
				if (strCnd.Length > 0)
				{
					strCnd = strCnd + " and ";
				}
				string sqlTimeData = dateTime.Year.ToString() + @"-" + dateTime.Month.ToString("D2") + @"-" + dateTime.Day.ToString("D2") +
					@" " + dateTime.Hour.ToString("D2") + @":" + dateTime.Minute.ToString("D2") + @":" + dateTime.Second.ToString("D2");
				strCnd = strCnd + " " + strKey + " " + strCompare + " \'" + sqlTimeData + "\'";
			}
		}

		/// <summary>
		/// Unlike AddSqlCndTime, this has no sentinel value and always appends the comparison.
		/// </summary>
		public void AddSqlCndLongCompare(ref string strCnd, long value, string strKey, string strCompare)
		{
			if (strCnd.Length > 0)
			{
				strCnd = strCnd + " and ";
			}
			strCnd = strCnd + " " + strKey + " " + strCompare + " " + value + " ";
		}
        #region data
        /// <summary>
        /// Grid column indexes are used directly as DataTable column indexes. The designer column
        /// order must therefore match the SELECT order, from colIndex through dev_type. Row numbers
        /// come from position, and DateTime values are formatted as text. Indexes beyond the view's
        /// rows or columns get no value.
        /// </summary>
        private void dataGridViewX1_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
		{
			try
			{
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
			catch (System.Exception ex)
			{
				LogFile.LogErr(ex.ToString());
			}
        }
        #endregion


        #region MenuItem
        private void contextMenuStrip1_Opening(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// While a query or delete runs, the menu does not open at all, so no command can act
			// on rows that are about to change.
			if (_isDeleting || _isSelecting)
			{
				e.Cancel = true;
				return;
			}

			// Viewing data and channel info work on exactly one row. Any other selection count
			// disables them with a tooltip.
			if (dataGridViewX1.SelectedRows.Count == 1)
			{
				bool bAllow = Allow(UserManager.type.ViewHisData);
				SetPopedom(StripMenuItemData, bAllow);
				bAllow = Allow(UserManager.type.ViewChlInfo);
				SetPopedom(StripMenuItemChlInfo, bAllow);
			}
			else
			{
				StripMenuItemData.Enabled = false;
				StripMenuItemData.ToolTipText = Common.Resource.Resource.selectChlCountErr;
				StripMenuItemChlInfo.Enabled = false;
				StripMenuItemChlInfo.ToolTipText = Common.Resource.Resource.selectChlCountErr;
			}

			// Export, report, delete, compare and MDB commands need at least one selected row.
			// Each is enabled or disabled by the user's rights from Allow.
			if (dataGridViewX1.SelectedRows.Count >= 1)
			{
				bool bAllow = Allow(UserManager.type.ExportHisData);
				SetPopedom(StripMenuItemSaveAsNda, bAllow);
				SetPopedom(StripMenuItemSaveAsExcel, bAllow);
				SetPopedom(MenuItemExport, bAllow);
                SetPopedom(MenuItemRss, bAllow);
			    SetPopedom( MenuItemDCIR,  bAllow);
			    SetPopedom( dGReportToolStripMenuItem,  bAllow);
			    SetPopedom(bCOReportToolStripMenuItem, bAllow);
                SetPopedom(StripMenuItemCustomReport, bAllow);
			    SetPopedom(StripMenuItemGeneralReport, bAllow);
			    SetPopedom(StripMenuItemLayerReport, bAllow);
			    SetPopedom(StripMenuItemHuaChengReport, bAllow);
			    SetPopedom(StripMenuItemSimReport, bAllow);
                SetPopedom(StripMenuItemCycleReport, bAllow);
                bAllow = Allow(UserManager.type.DelHisData);
				SetPopedom(MenuItemDelete, bAllow);
				bAllow = Allow(UserManager.type.CurveCompare);
				SetPopedom(MenuItemCurveCompare, bAllow);
                bAllow = Allow(UserManager.type.ExportMDBReport);
                SetPopedom(StripMenuItemExportMDB, bAllow);
            }
			else
			{
                StripMenuItemExportMDB.Enabled = false;
                StripMenuItemExportMDB.ToolTipText = Common.Resource.Resource.selectChlNull;
                StripMenuItemSaveAsNda.Enabled = false;
				StripMenuItemSaveAsNda.ToolTipText = Common.Resource.Resource.selectChlNull;
				StripMenuItemSaveAsExcel.Enabled = false;
				StripMenuItemSaveAsExcel.ToolTipText = Common.Resource.Resource.selectChlNull;
				MenuItemDelete.Enabled = false;
				MenuItemDelete.ToolTipText = Common.Resource.Resource.selectChlNull;
				MenuItemExport.Enabled = false;
				MenuItemExport.ToolTipText = Common.Resource.Resource.selectChlNull;
                MenuItemRss.Enabled = false;
                MenuItemRss.ToolTipText = Common.Resource.Resource.selectChlNull;
                MenuItemDCIR.Enabled = false;
				MenuItemDCIR.ToolTipText = Common.Resource.Resource.selectChlNull;
				MenuItemCurveCompare.Enabled = false;
                MenuItemCurveCompare.ToolTipText = Common.Resource.Resource.selectChlNull;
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

			// Visibility comes from the configured right-menu list. The server checks below run
			// afterwards and can hide items again.
			SetVisible(MenuItemExport, SysConfigParam.RightMenuType.ListDisplay_Report);
            SetVisible(MenuItemRss, SysConfigParam.RightMenuType.ListDisplay_Rss);
            SetVisible(MenuItemDCIR, SysConfigParam.RightMenuType.ListDisplay_DCIR);
			SetVisible(MenuItemCurveCompare, SysConfigParam.RightMenuType.ListDisplay_CurveCompare);
			SetVisible(bCOReportToolStripMenuItem, SysConfigParam.RightMenuType.ListDisplay_BCOReport);
			SetVisible(dGReportToolStripMenuItem, SysConfigParam.RightMenuType.ListDisplay_GFReport);
			SetVisible(this.StripMenuItemCustomReport, SysConfigParam.RightMenuType.ListDisplay_CustomReport);
            SetVisible(this.StripMenuItemGeneralReport, SysConfigParam.RightMenuType.ListDisplay_GeneralReport);
            SetVisible(this.StripMenuItemLayerReport, SysConfigParam.RightMenuType.ListDisplay_LayerReport);
            SetVisible(this.StripMenuItemHuaChengReport, SysConfigParam.RightMenuType.ListDisplay_HuaChengReport);
            SetVisible(this.StripMenuItemSimReport, SysConfigParam.RightMenuType.ListDisplay_SimReport);
            SetVisible(this.StripMenuItemCycleReport, SysConfigParam.RightMenuType.ListDisplay_CycleReport);

            // Delete and several report items are hidden in cloud mode, when the shown rows came
            // from a client other than the condition window's current one, or when that client's
            // server is not the loopback address. In local-server mode only delete is hidden.
            if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.SERVER_CLOUD || _client != _cndWnd.Client || _client.SvrIP != "127.0.0.1")
			{
				MenuItemDelete.Visible = false;
				MenuItemExport.Visible = false;
                MenuItemRss.Visible = false;
                MenuItemDCIR.Visible = false;
				MenuItemCurveCompare.Visible = false; 
                dGReportToolStripMenuItem.Visible = false;
				bCOReportToolStripMenuItem.Visible = false;
			}
			else if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.SERVER_LOCAL)
			{
				MenuItemDelete.Visible = false;
            }
			else
			{
				MenuItemDelete.Visible = true;
			}

            // In 9-series mode the MDB export is made visible. This handler never hides it again,
            // and the designer starts it hidden.
            if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.SEVER_9SERIES)
            {
                StripMenuItemExportMDB.Visible = true;
            }

        }

        /// <summary>
        /// Enables the item, or disables it with the no-permission tooltip. When allowed, the
        /// tooltip is cleared so a stale message does not remain.
        /// </summary>
        private void SetPopedom(ToolStripMenuItem menuItem, bool bAllow)
		{
			menuItem.Enabled = bAllow;
			if (!bAllow)
			{
				menuItem.ToolTipText = Common.Resource.Resource.noPopedom;
			}
			else
			{
				menuItem.ToolTipText = string.Empty;
			}
		}

		private void SetVisible(ToolStripMenuItem menuItem, SysConfigParam.RightMenuType t)
		{
			if (_sysConfig.sysSet.ListDisplayRightMenu.Contains(t))
			{
				menuItem.Visible = true;
			}
			else
			{
				menuItem.Visible = false;
			}
		}

		/// <summary>
		/// Checks against _client, the client of the shown rows. In cloud mode a connected client
		/// allows everything. With no condition window or no connected client, nothing is allowed.
		/// A 9-series client allows everything. Otherwise the logged-in user's group decides
		/// through UserManager.Allow, and a client with no login is refused.
		/// </summary>
		private bool Allow(UserManager.type t)
		{
			if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.SERVER_CLOUD && _client != null && _client.Connected)
			{
				return true;
			}

			if (_cndWnd == null || _client == null || !_client.Connected)
			{
				return false;
			}

			if (_client is Network.Client9)
			{
				return true;
			}

			var client = _client as Network.Client;

			if (!client.IsUserLogin)
			{
				return false;
			}
            return UserManager.Allow(client.UserGroup.IsAdmin, client.UserGroup.Popedom, t, false);
		}

		//获取每行通道信息 历史记录界面的表格
		public Channel GetChl(DataGridViewRow row)
		{
			// Cell values are the strings produced by CellValueNeeded. dev_type is parsed as a
			// double and truncated to a byte, so a fractional quotient such as 3.0012 gives type
			// 3.
			Channel chl = new Channel();
			chl.DevType = (DevType.type)(byte)double.Parse(row.Cells[dev_type.Index].Value.ToString());
			chl.DevID = ushort.Parse(row.Cells[dev_id.Index].Value.ToString());
			// Plus types get the flat channel back, which reverses ResetResultString: unit 2 with
			// channel 3 gives ChlID 11, and UnitID stays at its default.
			if (DevType.IsPlus(chl.DevType))
			{
				byte ul = byte.Parse(row.Cells[unit_id.Index].Value.ToString());
				int ch = int.Parse(row.Cells[chl_id.Index].Value.ToString());
				chl.ChlID = (ul - 1) * 8 + ch; // 1 2 3 4 1 2 3 4     1 2 3 4 9 10 11 12
			}
			else
			{
				chl.UnitID = byte.Parse(row.Cells[unit_id.Index].Value.ToString());
				chl.ChlID = int.Parse(row.Cells[chl_id.Index].Value.ToString());
			}
			chl.TestID = uint.Parse(row.Cells[test_id.Index].Value.ToString());
			string strSvrIP = row.Cells[ser_ip.Index].Value.ToString();
            // The 9-series tag is removed so SvrIP is a plain address for database calls.
            strSvrIP = Network.Client9.Filter9sSvrIP(strSvrIP);
            chl.SvrIP = strSvrIP;
            //9s主机
            if (DevType.Is9S(chl.DevType))
            {
                var item =
                    Common.MySqlHelper9.GetZwj(chl.SvrIP, chl.DevID, chl.UnitID);
                if (item != null)
                {
                    chl.Zwj = item;
                }
                chl.RealChlID = chl.ChlID;
            }
            return chl;
		}

        //获取每行通道信息 内存查看界面的表格
        public Channel GetChl(DataRowView row)
        {
            // Same conversion as the grid-row overload, but it reads a DataRowView by grid column
            // index, relying on the same column order. DoDelete uses it on the worker with rows
            // snapshotted at menu time.
            Channel chl = new Channel();
            chl.DevType = (DevType.type)(byte)double.Parse(row[dev_type.Index].ToString());
            chl.DevID = ushort.Parse(row[dev_id.Index].ToString());
            if (DevType.IsPlus(chl.DevType))
            {
                byte ul = byte.Parse(row[unit_id.Index].ToString());
                int ch = int.Parse(row[chl_id.Index].ToString());
                chl.ChlID = (ul - 1) * 8 + ch; // 1 2 3 4 1 2 3 4     1 2 3 4 9 10 11 12
            }
            else
            {
                chl.UnitID = byte.Parse(row[unit_id.Index].ToString());
                chl.ChlID = int.Parse(row[chl_id.Index].ToString());
            }
            chl.TestID = uint.Parse(row[test_id.Index].ToString());
            string strSvrIP = row[ser_ip.Index].ToString();
            strSvrIP = Network.Client9.Filter9sSvrIP(strSvrIP);
            chl.SvrIP = strSvrIP;
            //9s主机
            if (DevType.Is9S(chl.DevType))
            {
                var item =
                    Common.MySqlHelper9.GetZwj(chl.SvrIP, chl.DevID, chl.UnitID);
                if (item != null)
                {
                    chl.Zwj = item;
                }
                chl.RealChlID = chl.ChlID;
            }
            return chl;
        }

        private void StripMenuItemData_Click(object sender, EventArgs e)
		{
            try
            {
                if (this.dataGridViewX1.SelectedRows.Count != 1)
                {
                    return;
                }
                DataGridViewRow row = this.dataGridViewX1.SelectedRows[0];
                Channel chl = GetChl(row);//通道信息

                // Data from the loopback server, except 9-series, opens in the external viewer
                // with the channel identity on its command line.
                if (chl.SvrIP == "127.0.0.1" && !DevType.Is9S(chl.DevType))
                {
                    ViewDataBTSDAEx(_sysConfig, chl.SvrIP, chl.DevType, chl.DevID, chl.UnitID, chl.ChlID, chl.TestID, ProductVersion);
                }
                else if (_client is Network.Client && (_client as Network.Client).AllowDownloadNdc || DevType.Is9S(chl.DevType))
                {
                    _downLoadWnd.AddSaveAsNdaxTask(chl, "", "", false, true);
                    ShowDownLoadWnd();
                }
                else
                {
                    // Any other case queues a plain download task that opens when finished. The
                    // device remark is found under the key "{server}_{type}_{id}".
                    var taskItem = new BTSDALib.Download.DownloadTaskItem();
                    taskItem.SvrIP = chl.SvrIP;
                    taskItem.DeviceType = chl.DevType;
                    taskItem.DevID = chl.DevID;
                    taskItem.UnitID = chl.UnitID;
                    taskItem.ChlID = chl.ChlID;
                    taskItem.TestID = chl.TestID;
                    taskItem.OpenWhenFinished = true;
                    taskItem.Language = _sysConfig.Language;
                    string strSvrRemark = string.Format("{0}_{1}_{2}", taskItem.SvrIP, taskItem.DeviceType, taskItem.DevID);
                    if (_sysConfig.DicDevRemark.ContainsKey(strSvrRemark))
                    {
                        taskItem.DevRemark = _sysConfig.DicDevRemark[strSvrRemark];
                    }
                    _downLoadWnd.AddTask(taskItem);
                    ShowDownLoadWnd();
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
		}

        private void StripMenuItemExportMDB_Click(object sender, EventArgs e)
        {
            try
            {
                string strFileName = string.Empty;
                string strDir = string.Empty;
                var tableName = "capacity_table";
                // An open dialog with CheckFileExists off serves as a save picker. The chosen
                // folder is stored in the ini file as the next default.
                OpenFileDialog dlg = new OpenFileDialog();
                string strDefaultDir = Common.IniFile.ReadDocuments("BTS.ini", "DefaultDir", "SaveAsReport", "");
                if (!string.IsNullOrWhiteSpace(strDefaultDir) && Directory.Exists(strDefaultDir))
                {
                    dlg.InitialDirectory = strDefaultDir;
                }
                dlg.CheckFileExists = false;
                dlg.Title = "另存为";
                dlg.Filter = "*.mdb|*.mdb";
                if (dlg.ShowDialog() != DialogResult.OK)
                {
                    return;
                }

                Common.IniFile.WriteDocuments("BTS.ini", "DefaultDir", "SaveAsReport", Path.GetDirectoryName(dlg.FileName));
                strDir = Path.GetDirectoryName(dlg.FileName);
                strFileName = Path.GetFileNameWithoutExtension(dlg.SafeFileName);

                // The path is rebuilt from the folder and the bare file name, so any extension
                // typed by the user is replaced by .mdb.
                string path  = string.Format("{0}\\{1}.mdb", strDir, strFileName);
                //创建数据库
                if (!Common.AccessDbHelper.GARDELIXCreatAccess(path, tableName))
                {
                    System.Windows.Forms.MessageBox.Show(Common.Resource.Resource.createMDBReportFailure,
                                                         Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                if (!ExportMDB(path))
				{
					Common.LogFile.LogHit(string.Format(Common.Resource.Resource.exportMDBReportFailure));
                    System.Windows.Forms.MessageBox.Show(Common.Resource.Resource.exportMDBReportFailure,
                        Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
				else
				{
					Common.LogFile.LogHit(string.Format(Common.Resource.Resource.exportMDBReportSuccess));
					System.Windows.Forms.MessageBox.Show(Common.Resource.Resource.exportMDBReportSuccess, "提示",
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
			}
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

		/// <summary>
		/// First collects every selected channel with its start and end time text, and returns
		/// false before exporting anything if an end time is empty. Then each channel's data file
		/// is located, opened and written to the database. The first failure returns false, leaving
		/// the channels before it already exported.
		/// </summary>
		private bool ExportMDB(string MDBPath)
		{
			try
			{
                string fileauxPath = string.Empty;
                string baseDirectory = string.Empty;
                List<DataGridViewRow> listRows = GetSelRows();
                if (listRows.Count == 0)
                {
                    return false;
                }
                List<Channel> listChl = new List<Channel>();
                Dictionary<Channel, string> StartTimeTemp = new Dictionary<Channel, string>();
                Dictionary<Channel, string> EndTimeTemp = new Dictionary<Channel, string>();
                foreach (DataGridViewRow row in listRows)
                {
					Channel chl = GetChl(row);
					listChl.Add(chl);
					StartTimeTemp.Add(chl, row.Cells["start_time"].Value.ToString());

					if (!string.IsNullOrWhiteSpace(row.Cells["end_time"].Value.ToString()))
					{
						EndTimeTemp.Add(chl, row.Cells["end_time"].Value.ToString());
					}
					else
					{
						Common.LogFile.LogHit(string.Format("通道{0},结束时间为空！", chl.ChlID));
						return false;
					}
                }
                foreach (var chl in listChl)
                {
                    NdcFile file = new NdcFile();
                    if (!AutoLine.AutoLine.GetNDCFilePath(chl,chl.TestID,ref fileauxPath, ref baseDirectory))
                    {
                        Common.LogFile.LogHit(string.Format("通道{0},获取NDC路径失败", chl.ChlID));
                        return false;
                    }
                    file.FilePathMain = fileauxPath;
                    if (!file.OpenFile(true))
                    {
                        Common.LogFile.LogErr(string.Format("通道{0},打开ndc数据失败", chl.ChlID));
                        return false;
                    }
                    MiniCell352.MiniCell miniCell = new MiniCell352.MiniCell("GARDELIX", _sysConfig,false);                   
					if (!miniCell.AutoLinee.AnalyticThrowMDBData_GARDELIX(MDBPath, _client as Network.Client, file, chl, StartTimeTemp[chl],EndTimeTemp[chl]))
					{
						return false;
					}
                }
                return true;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
                return false;
            }
        }

		/// <summary>
		/// 根据运行目录启动BTSDA
		/// </summary>
		/// <param name="sysConfig"></param>
		/// <param name="strSvrIP"></param>
		/// <param name="devType"></param>
		/// <param name="sDevID"></param>
		/// <param name="btUnitID"></param>
		/// <param name="nChlID"></param>
		/// <param name="nTestID"></param>
		/// <param name="strPrtVer"></param>
		public static void ViewDataBTSDAEx(SysConfigParam sysConfig, string strSvrIP, DevType.type devType, UInt16 sDevID, Byte btUnitID, int nChlID, UInt32 nTestID, string strPrtVer)
		{
			//BTSDA路径应该为本机路径
			string strFullName = "\"" + Application.StartupPath + "\\BTSDA.exe" + "\"";
			string strConfig = string.Format("OPENLOCALBYCHL####DEVTYPE={0}####DEVID={1}####UNITID={2}####CHLID={3}####TESTID={4}####SVRIP={5}####LANGUAGE={6}",
				(byte)devType, sDevID, btUnitID, nChlID, nTestID, strSvrIP, (int)sysConfig.Language);
			Common.LogFile.LogHit(strConfig);
			System.Diagnostics.Process.Start(strFullName, strConfig);
		}

        private void StripMenuItemChlInfo_Click(object sender, EventArgs e)
		{
			// Handles one selected row only; ItemChlInfo returns for any other count.
			ItemChlInfo(dataGridViewX1.SelectedRows);
		}

        private void StripMenuItemSaveAsNda_Click(object sender, EventArgs e)
        {
            try
            {
                // Both save-as handlers go through OnMenuSaveAs. This one differs from the Excel
                // handler only by logging exceptions here.
                OnMenuSaveAs(false);
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

		private void StripMenuItemSaveAsExcel_Click(object sender, EventArgs e)
		{
            OnMenuSaveAs(true);
		}

		void OnMenuSaveAs(bool bExcel)
		{
			// GetSelRows sorts by row index, so channels are passed in grid order rather than
			// selection order.
			List<DataGridViewRow> listRows = GetSelRows();
			if (listRows.Count == 0)
			{
				return;
			}
			List<Channel> listChl = new List<Channel>();
			foreach (DataGridViewRow row in listRows)
			{
				Channel chl = GetChl(row);
				listChl.Add(chl);
			}
			ChlViewRightMenu.OnMenuSaveAs(_sysConfig, _client, listChl, _downLoadWnd, this.ProductVersion.ToString(), bExcel, true);
		}

		void ShowDownLoadWnd()
		{
			// A visible window is only activated. Otherwise it is shown and, if minimized,
			// restored so the queued task can be seen.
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

		private void MenuItemExport_Click(object sender, EventArgs e)
		{
			try
			{
				LgExportWnd wnd = new LgExportWnd();
				List<LgExport.TaskParam> taskParams = new List<LgExport.TaskParam>();
				// Each task covers record numbers from 1 up to int.MaxValue. The test name is
				// fetched from the server only in normal server mode and stays empty otherwise.
				int min = 1;
				int max = int.MaxValue;
				foreach (DataGridViewRow row in GetSelRows())
				{
					Channel chl = GetChl(row);
					LgExport.TaskParam param = new LgExport.TaskParam();
					param.DeviceType = chl.DevType;
					param.Chl = string.Format("{0}_{1}_{2}", chl.DevID, chl.UnitID, chl.ChlID);
					param.TestName = string.Empty;
					if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.SERVER_NORMAL)
					{
						param.TestName = ChlViewRightMenu.GetTestName(_cndWnd.Client as Network.Client, chl.SvrIP, (byte)chl.DevType, chl.DevID, chl.UnitID, chl.ChlID, chl.TestID);
					}
					param.From = min.ToString();
					param.To = max.ToString();
					param.TestID = chl.TestID;
					taskParams.Add(param);
				}

                var listTasksSorted = taskParams.OrderBy(p => p.DevID).ThenBy(p => p.UnitID).ThenBy(p => p.ChlID).ToList();
                wnd.SysConfig = _sysConfig;
				wnd.WndConfig.Load();
				// The export window uses the condition window's current server, not the server
				// stamped on each row.
				wnd.SvrIP = _cndWnd.Client.SvrIP;
				wnd.SetTask(listTasksSorted, min, max, 1);
				wnd.IsShowDialog = true;
				wnd.ShowDialog();
				wnd.Dispose();
			}
			catch (Exception ex)
			{
				Common.LogFile.LogErr(string.Format("MenuItemExport_Click {0}", ex.ToString()));
			}
		}
	    // 查找已选则的行转化为 Channel格式
		private List<Channel> LookForSelectedChl()
		{
			// Converts the selected rows, in grid order, into channels for the report and compare
			// commands.
			var listChl = new List<Channel>();
			foreach (DataGridViewRow row in GetSelRows())
			{
				listChl.Add(GetChl(row));
			}
			return listChl;
		}
		///Rss ///wRss
        private void MenuItemRss_Click(object sender, EventArgs e)
        {
			try
			{
				var listChl = LookForSelectedChl();
                // The Rss, DCIR and curve-compare handlers hand the channels and _client to
                // ChlViewRightMenu and log any exception under their own name.
                ChlViewRightMenu.OnMenuRss(_sysConfig, _client, listChl);
			}
			catch (Exception ex)
			{
				Common.LogFile.LogErr(string.Format("MenuItemRss_Click {0}", ex.ToString()));
			}
        }
        ///DCIR  
        private void MenuItemDCIR_Click(object sender, EventArgs e)
        {
            try
            {
                var listChl = LookForSelectedChl();
                ChlViewRightMenu.OnMenuDCIR(_sysConfig, _client, listChl, false);
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(string.Format("MenuItemDCIR_Click {0}", ex.ToString()));
            }
        }
        ///curveContrast
        private void MenuItemCurveCompare_Click(object sender, EventArgs e)
        {
            try
            {
                var listChl = LookForSelectedChl();
                ChlViewRightMenu.OnMenuCurveCompare(_sysConfig, _client, listChl, false);
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(string.Format("MenuItemCurveCompare_Click {0}", ex.ToString()));
            }
        }
        ///delete
        private void MenuItemDelete_Click(object sender, EventArgs e)
		{
			try
			{
				// The same busy checks as the context menu apply, and a password check for the
				// delete right follows.
				if (_isSelecting)
				{
					return;
				}
				if (_isDeleting)
				{
					return;
				}
				if (!UserLogin.CheckPwd(_client, _sysConfig, UserLogin.type.CheckPwd, UserManager.type.DelHisData))
				{
					return;
				}

				// The user name is kept so the action log names who deleted the records after the
				// worker finishes.
				_delUserName = _client.CurrUserName;
				// Each selected row is snapshotted as its view index plus its DataRowView, sorted
				// by ascending index. The worker reads these snapshots instead of the grid.
				List<Tuple<int, DataRowView>> listRows = new List<Tuple<int, DataRowView>>();
				foreach (DataGridViewRow row in GetSelRows())
				{
					listRows.Add(new Tuple<int, DataRowView>(row.Index, _dataSource.DefaultView[row.Index]));
				}

				var listRowsOrderByDesc = listRows.OrderBy(table => table.Item1);
				// The progress appears as a donut at 0 before the worker starts. The worker then
				// sets _isDeleting itself.
				ShowProgress(true);
				_thread = new Thread(new ParameterizedThreadStart(DoDelete));
				_thread.IsBackground = true;
				_thread.Start(listRowsOrderByDesc.ToList());
			}
			catch (Exception ex)
			{
				Common.LogFile.LogErr(ex.ToString());
			}
		}

		private void DoDelete(object objDelRows)
		{
			List<string> listErrCode = new List<string>();
            List<int> listDelRowIndex = new List<int>();    // 用于存放已经删除的维护信息

            try
            {
				_isDeleting = true;
				List<Tuple<int, DataRowView>> listDelRows = objDelRows as List<Tuple<int, DataRowView>>;
				int i = 0;
				List<Channel> listChl = new List<Channel>();
				foreach (Tuple<int, DataRowView> row in listDelRows)
				{
					Channel chl = GetChl(row.Item2);
					// Barcode and Remark are overwritten with the test id and start time text.
					// These are the fields the action log records for each deleted channel.
					chl.Barcode = chl.TestID.ToString();
					chl.Remark = row.Item2[start_time.Index].ToString();
					string strErrDes = string.Empty;
                    // 9-series channels use their own table set and are deleted against the
                    // current client's server. Other types also pass the server version, which
                    // decides table suffixes.
                    if (DevType.Is9S(chl.DevType))
                    {
                        if (DeleteSingleHisData9(_client.SvrIP, chl, ref strErrDes))
                        {
                            listChl.Add(chl);
                            listDelRowIndex.Add(row.Item1);
                        }
                        else
                        {
                            listErrCode.Add(strErrDes);
                        }
                    }
                    else if (DeleteSingleHisData(_client.SvrVersion, _client.SvrIP, chl, ref strErrDes))
                    {
                        listChl.Add(chl);
                        listDelRowIndex.Add(row.Item1);
                    }
                    else
                    {
                        listErrCode.Add(strErrDes);
                    }
                    // Integer progress: after the 3rd of 4 rows, 3 * 100 / 4 = 75.
                    Progress(++i * 100 / listDelRows.Count);
				}
				Common.LogAction.WriteLine(Common.LogAction.LogType.DelHisData, _delUserName, " ", listChl);
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
            finally
            {
                // OnEndDelete always runs, so the deleted rows leave the view, errors are shown
                // and the busy flag is cleared even after an exception or abort.
                OnEndDelete(listDelRowIndex, listErrCode);
            }
		}

		private void OnEndDelete(List<int> listDelRowIndex, List<string> listErrCode)
		{
			try
			{
                // Nothing is marshalled once the form is gone. Invoke blocks the worker until the
                // UI update finishes.
                if (this.IsDisposed || !this.IsHandleCreated)
                {
					return;
                }
				UpdateListDelegate UpdateList = new UpdateListDelegate(UpdateListViewEndDelete);
				this.Invoke(UpdateList, new object[] { listDelRowIndex, listErrCode });
			}
			catch (Exception ex)
			{
				Common.LogFile.LogErr(ex.ToString());
			}
		}

		private void UpdateListViewEndDelete(object obj1, object obj2)
		{
			try
			{
                List<int> listDelRowIndex = obj1 as List<int>;
                List<string> listErrCode = obj2 as List<string>;
                // Rows are removed from the highest index down, so the lower indexes stay valid.
                // Removing index 2 first would shift index 5 to 4.
                foreach (var nTableRow in listDelRowIndex.OrderByDescending(table => table))
				{
					_dataSource.DefaultView.Delete(nTableRow);
				}

				//根据records最新状态更新datagridview
				dataGridViewX1.RowCount = _dataSource.DefaultView.Count;
				if (listErrCode.Count > 0)
				{
					// Each failure message collected by the worker is listed in a tip window with
					// its Timer set to 3600 * 1000.
					TipRange wnd = new TipRange();
					wnd.ListTip.AddRange(listErrCode);
					wnd.Timer = 3600 * 1000;
					wnd.Show();
				}
			}
			catch (Exception ex)
			{
				Common.LogFile.LogErr(ex.ToString());
			}
			// The flag and the progress are reset outside the try block, so a failure in the
			// update still unlocks the menu.
			_isDeleting = false;
			HideProgress();
		}

		/// <summary>
		/// Called from the delete worker; it marshals each value to UpdateProgress on the UI thread
		/// and does nothing once the form is gone.
		/// </summary>
		private void Progress(int nProgress)
		{
			try
			{
				if (this.IsDisposed || !this.IsHandleCreated)
				{
					return;
				}
				ProgressDelegate progress = new ProgressDelegate(UpdateProgress);
				this.Invoke(progress, new object[] { nProgress });
			}
			catch (Exception ex)
			{
				Common.LogFile.LogErr(ex.ToString());
			}
		}

		private void UpdateProgress(int iProgress)
		{
			try
			{
				// Values are clamped to 0 through 100 before they reach the indicator.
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
				Common.LogFile.LogErr(ex.ToString());
			}
		}

		/// <summary>
		/// A two-object delegate shared by the query and delete completion paths, so one Invoke
		/// signature serves both.
		/// </summary>
		private delegate void UpdateListDelegate(object obj1, object obj2);
		private delegate void ProgressDelegate(int iProgress);

		public static bool DeleteSingleHisData(ServerVersion ver, string strSvrIP, Channel chl, ref string strErrCode)
		{
			NdcFile ndc = null;
			try
			{
				// strChlId matches unit and channel. strChlId2 omits unit_id and is used for the
				// Plus-type tables, whose channel is the flat number.
				string strChlId = " dev_uid = " + chl.DevUid + " and unit_id = " + chl.UnitID + " and chl_id = " + chl.ChlID + " and test_id = " + chl.TestID; //用来删除 CHL 同一个 utest 的数据
                string strChlId2 = " dev_uid = " + chl.DevUid +  " and chl_id = " + chl.ChlID + " and test_id = " + chl.TestID;   //用来删除 CHL 同一个 utest 的数据
                // 通道当前测试仍在 test 表中时不能删除
                string s = "select * from test where " + strChlId + " order by test_id desc limit 1";
				// A test still present in the live test table is refused with a message naming the
				// channel.
				DataView dgv = Common.MySqlHelper.Execute(strSvrIP, s, false);
				if (dgv.Count > 0)
				{
					strErrCode = string.Format(Common.Resource.Resource1.delCurrTestFailed, chl.ToString(true, false, true));
					return false;
				}
				// A test that was moved to another channel is refused, and the message names the
				// destination channel read from the move record.
				s = "select * from h_bts_step_move where " + strChlId;
				dgv = Common.MySqlHelper.Execute(strSvrIP, s, false);
				if (dgv.Count > 0)
				{
					Channel chl1 = new Channel();
					chl1.DevUid = Sql.ParseUInt32(dgv, 0, "move_dev_uid");
					chl1.UnitID = Sql.ParseByte(dgv, 0, "move_unit_id");
					chl1.ChlID = Sql.ParseInt32(dgv, 0, "move_chl_id");
					chl1.TestID = Sql.ParseUInt32(dgv, 0, "move_test_id");
					chl1.Remark = Sql.ParseStr(dgv, 0, "move_time");
					strErrCode = string.Format(Common.Resource.Resource2.delMoveTestFailed, chl.ToString(true, false, true), chl1.ToString(true, false, true));
					return false;
				}

				Common.LogFile.LogHit(string.Format("删除历史数据{0}", chl.ToString(true, false, true)));
                string tableName = string.Empty;
				// From VERSION_2048 on, the row lives in a suffixed table. With no suffix found,
				// the delete fails without an error message.
				if (ver >= ServerVersion.VERSION_2048)
				{
					tableName = Common.MySql.LookForTableName(strSvrIP, chl.DevType, chl.DevID, chl.UnitID, chl.ChlID, chl.TestID);
					if (string.IsNullOrWhiteSpace(tableName)) // 如果 applyid 为 空，测试结果可能不在历史 表中，直接return
					{
						return false;
					}
				}

                s = "select * from h_test" + tableName + " where " + strChlId;
				dgv = Common.MySqlHelper.Execute(strSvrIP, s, false);
				if (dgv.Count < 0)
				{
					strErrCode = string.Format(Common.Resource.Resource1.selectFromHTestFailed, chl.ToString(true, false, true));
					return false;
				}
				ndc = new NdcFile();
				// The data file path comes from the h_test row. The files are deleted only if the
				// main file exists, and then the log, the aux index and each aux file go with it.
				ndc.FilePathMain = Sql.ParseStr(dgv, 0, "ndc_path");

                if (File.Exists(ndc.FullFilePathMain))
				{
					ndc.OpenFile(true);
					ndc.CloseFile();
                    File.Delete(ndc.FullFilePathLog);
					Common.LogFile.LogDebug(string.Format("删除文件{0}", ndc.FullFilePathLog));
                    File.Delete(ndc.FullFilePathMain);
					Common.LogFile.LogDebug(string.Format("删除文件{0}", ndc.FullFilePathMain));
					if (File.Exists(ndc.FullFilePathAuxIndex))
					{
						File.Delete(ndc.FullFilePathAuxIndex);
						Common.LogFile.LogDebug(string.Format("删除文件{0}", ndc.FullFilePathAuxIndex));
					}
					foreach (var pair in ndc.DicFullPathAux)
					{
						File.Delete(pair.Value);
						Common.LogFile.LogDebug(string.Format("删除文件{0}", pair.Value));
					}
				}
				// The .7z sibling keeps the folder and base name of the main file, so dir\name.ext
				// becomes dir\name.7z. It is checked on its own, so it is removed even when the
				// main file is already gone.
				string strNdaPath = Path.GetDirectoryName(ndc.FullFilePathMain) + @"\" + Path.GetFileNameWithoutExtension(ndc.FullFilePathMain) + @".7z";
				if (File.Exists(strNdaPath))
				{
					File.Delete(strNdaPath);
					Common.LogFile.LogDebug(string.Format("删除文件{0}", strNdaPath));
				}

				// These tables exist only in the old layout. Newer servers keep that information
				// in the suffixed h_test table.
				if (ver < ServerVersion.VERSION_2048)
				{
					s = "delete from h_version where " + strChlId;
					Common.MySqlHelper.ExecuteNonQuery(strSvrIP, s);
					s = "delete from h_version_xwj where " + strChlId;
					Common.MySqlHelper.ExecuteNonQuery(strSvrIP, s);
					s = "delete from remark where " + strChlId;
					Common.MySqlHelper.ExecuteNonQuery(strSvrIP, s);
					s = "delete from barcode_history where " + strChlId;
					Common.MySqlHelper.ExecuteNonQuery(strSvrIP, s);
					s = "delete from h_comb_zwj_map where dev_type = " + (byte)chl.DevType + " and dev_id_real = " + chl.DevID + " and unit_id_real = " + chl.UnitID + " and chl_id_real = " + chl.ChlID 
                        + " and test_id = " + chl.TestID;
					Common.MySqlHelper.ExecuteNonQuery(strSvrIP, s);
					s = "delete from test_note where " + strChlId;
					Common.MySqlHelper.ExecuteNonQuery(strSvrIP, s);
                }
				s = "delete from bts_step_modify where " + strChlId;
				Common.MySqlHelper.ExecuteNonQuery(strSvrIP, s);
				s = "delete from h_bts_step_move where move_dev_uid = " + chl.DevUid + " and move_unit_id = " + chl.UnitID + " and move_chl_id = " + chl.ChlID + " and move_test_id = " + chl.TestID;
				Common.MySqlHelper.ExecuteNonQuery(strSvrIP, s);
				s = "delete from h_bts612_chlmap" + tableName + " where dev_uid = " + chl.DevUid + " and unit_id = " + chl.UnitID + " and chl_map_id = " + chl.ChlID + " and test_id = " + chl.TestID;
				Common.MySqlHelper.ExecuteNonQuery(strSvrIP, s);
                // 跟多路复合有关的表，有一个表记录映射编号
				if (DevType.Is4SNormal(chl.DevType))
				{
					s = "delete from h_bts613_step" + tableName + " where " + strChlId;
					Common.MySqlHelper.ExecuteNonQuery(strSvrIP, s);
				}
				s = "delete from h_multichl where " + strChlId;
				Common.MySqlHelper.ExecuteNonQuery(strSvrIP, s);
				s = "delete from bts_dfdata_finish" + tableName + " where " + strChlId;
				Common.MySqlHelper.ExecuteNonQuery(strSvrIP, s);
				// The step, platform and log tables depend on device type: Plus types use the
				// tables ending in 85 with the unit-free match, types from RD_OLD upward use those
				// ending in 83, and the rest use the base tables.
				if (DevType.IsPlus(chl.DevType))
				{
					s = "delete from cap_step85" + tableName + " where " + strChlId2;
					Common.MySqlHelper.ExecuteNonQuery(strSvrIP, s);
					s = "delete from cap_plat85 where " + strChlId2;
					Common.MySqlHelper.ExecuteNonQuery(strSvrIP, s);
					s = "delete from h_log_mid85" + tableName + " where " + strChlId2;
					Common.MySqlHelper.ExecuteNonQuery(strSvrIP, s);
				}
				else if (chl.DevType >= DevType.type.RD_OLD)
				{
					s = "delete from cap_step83" + tableName + " where " + strChlId;
					Common.MySqlHelper.ExecuteNonQuery(strSvrIP, s);
					s = "delete from cap_plat83 where " + strChlId;
					Common.MySqlHelper.ExecuteNonQuery(strSvrIP, s);
					s = "delete from h_log_mid83" + tableName + " where " + strChlId;
					Common.MySqlHelper.ExecuteNonQuery(strSvrIP, s);
				}
				else
				{
					s = "delete from cap_step" + tableName + " where " + strChlId;
					Common.MySqlHelper.ExecuteNonQuery(strSvrIP, s);
					s = "delete from cap_plat where " + strChlId;
					Common.MySqlHelper.ExecuteNonQuery(strSvrIP, s);
					s = "delete from h_log_mid" + tableName + " where " + strChlId;
					Common.MySqlHelper.ExecuteNonQuery(strSvrIP, s);
				}

				// The h_test row, which is what the history query lists, is deleted last. If an
				// earlier step throws, the record stays listed and the catch reports it with the
				// exception message.
				s = "delete from h_test" + tableName + " where " + strChlId;
				Common.MySqlHelper.ExecuteNonQuery(strSvrIP, s);
				return true;
			}
			catch (Exception ex)
			{
				strErrCode = string.Format(Common.Resource.Resource2.delTestFailed, chl.ToString(true, false, true), ex.Message);
				return false;
			}
			finally
			{
				if (ndc != null)
				{
					ndc.CloseFile();
				}
			}
		}

        public static bool DeleteSingleHisData9(string strSvrIP, Channel chl, ref string strErrCode)
        {
            try
            {
                // Non-9-series channels and channels without a ZWJ record return false here.
                if (!DevType.Is9S(chl.DevType))
                {
                    return false;
                }

                if (chl.Zwj == null)
                {
                    chl.Zwj = Common.MySqlHelper9.GetZwj(strSvrIP, chl.DevID, chl.UnitID);
                }
                if (chl.Zwj == null)
                {
                    return false;
                }

                // Per-channel table names end in the unit nuid as eight hex digits, an underscore
                // and the real channel id.
                var chlStr = $"{chl.Zwj.UnitNuid:x8}" + "_" + chl.RealChlID;

                var startTime = Common.MySqlHelper9.GetStartTime(strSvrIP, chl.Zwj.Nuid, chl.RealChlID, chl.TestID);
                // A start time on the epoch day means no test record was found, and the delete
                // stops there.
                if (startTime.Year == 1970 && startTime.Month == 1 && startTime.Day == 1)
                {
                    return false;
                }

                // Barcode and channel-map tables are named by year, month and half-month day: day
                // 20 gives 20 / 15 * 15 = 15, day 1 to 14 gives 00, and day 30 or 31 gives 30.
                var barcodeTalebyM = startTime.Year.ToString("D4") + startTime.Month.ToString("D2") + ((startTime.Day / 15 * 15).ToString("D2"));
                var s = $"select * from bts902_chl_move where src_mid_nuid={chl.Zwj.Nuid} and " +
                        $"src_unit_id={chl.UnitID} and src_chl_phyid={chl.RealChlID} and src_test_id={chl.TestID}";
                var dgv = Common.MySqlHelper9.Execute(strSvrIP, s);
                // A moved test is refused. The destination's begin time, in microseconds, is
                // converted to local time for the message.
                if (dgv.Count > 0)
                {
                    var chl1 = new Channel();
                    chl1.DevType = DevType.type.IEB9;
                    chl1.Zwj = new ZwjItem();
                    chl1.Zwj.Nuid = Sql.ParseUInt32(dgv, 0, "desc_mid_nuid");
                    chl1.UnitID = Sql.ParseByte(dgv, 0, "desc_unit_id");
                    chl1.ChlID = Sql.ParseInt32(dgv, 0, "desc_chl_phyid");
                    chl1.TestID = Sql.ParseUInt32(dgv, 0, "desc_test_id");
                    var startTicks = Sql.ParseInt64(dgv, 0, "bgn_time");
                    DateTime okMinDatetime = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));
                    chl1.Remark = okMinDatetime.AddMilliseconds(startTicks / 1000).ToString();
                    strErrCode = string.Format(Common.Resource.Resource2.delMoveTestFailed, chl.ToString(true, false, true),
                        chl1.ToString(true, false, true));
                    return false;
                }

                Common.LogFile.LogHit(string.Format("删除历史数据{0}", chl.ToString(true, false, true)));

                //11 delete from 主曲线数据压缩
                s = $"delete from bts902_data_df_blob_{chlStr} where chltest_uid={chl.TestID}";
                // The numbered comments give each table's number in the 9-series deletion order.
                // Every statement removes only rows of this test id and, where the table has it,
                // this physical channel.
                Common.MySqlHelper9.ExecuteNonQuery(strSvrIP, s);

                //12 delete from  辅助表的数据压缩
                s = $"delete from bts902_data_comprehensive_{chlStr} where chltest_uid={chl.TestID}";
                Common.MySqlHelper9.ExecuteNonQuery(strSvrIP, s);

                //6 delete from bts902_testinfo_h_ 配方
                s = $"delete from bts902_testinfo_h_{chlStr} where test_id={chl.TestID} and chl_phyid={chl.RealChlID}";
                Common.MySqlHelper9.ExecuteNonQuery(strSvrIP, s);

                //8 delete from bts902_barcode_h_ 条码表
                s = $"delete from bts902_barcode_h_{barcodeTalebyM} where unit_nuid={chl.Zwj.UnitNuid}" +
                 $" and test_id={chl.TestID} and chl_phyid={chl.RealChlID}";

                Common.MySqlHelper9.ExecuteNonQuery(strSvrIP, s);

                //7 bts902_chl_map_ 多通道关联表
                s = $"delete from bts902_chl_map_{barcodeTalebyM} where mid_nuid={chl.Zwj.Nuid} and " +
                    $"unit_nuid={chl.Zwj.UnitNuid} and test_id={chl.TestID} and chl_phyid={chl.RealChlID}";
                Common.MySqlHelper9.ExecuteNonQuery(strSvrIP, s);

                //9 delete from 测试搬移表(被搬移)
                s = $"delete from bts902_chl_move where desc_mid_nuid={chl.Zwj.Nuid} and " +
                    $"desc_unit_nuid={chl.Zwj.UnitNuid} and desc_test_id={chl.TestID} and desc_chl_phyid={chl.RealChlID}";
                Common.MySqlHelper9.ExecuteNonQuery(strSvrIP, s);

                //13 bts902_testinfo_h_backupdate_测试信息冷备表
                s = $"delete from bts902_testinfo_h_backupdate_{chlStr} where test_id={chl.TestID} and chl_phyid={chl.RealChlID}";
                Common.MySqlHelper9.ExecuteNonQuery(strSvrIP, s);

                //14 bts902_testinfo_h_memory_
                s = $"delete from bts902_testinfo_h_memory_{chlStr} where test_id={chl.TestID} and chl_phyid={chl.RealChlID}";
                Common.MySqlHelper9.ExecuteNonQuery(strSvrIP, s);

                // Any exception is logged and returns false; strErrCode is left as it was.
                return true;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
            return false;
        }

        private void MenuItemCancel_Click(object sender, EventArgs e)
		{
			try
			{
				// Aborts whichever worker is alive, query or delete. Its finally block still
				// completes the UI update and clears the busy flag.
				if (_thread != null && _thread.IsAlive)
				{
					_thread.Abort();
				}
			}
			catch (Exception ex)
			{
				Common.LogFile.LogErr(ex.ToString());
			}
        }
        #endregion

        #region CI

        private void dGReportToolStripMenuItem_Click(object sender, EventArgs e)
		{
			try
			{
				// The report runs as the condition window's current user. IsCurrTest is false
				// because these are finished tests.
				var gfReport = new BTSDALib.GFReport(_cndWnd.Client.CurrUserName, false);
				gfReport.SysConfig = _sysConfig;
				var listChl = new List<Channel>();

				foreach (DataGridViewRow row in GetSelRows())
				{
					listChl.Add(GetChl(row));
				}

				gfReport.IsCurrTest = false;
				gfReport.ListChl = listChl;
				gfReport.ShowDialog();
				gfReport.Dispose();
			}
			catch (Exception ex)
			{
				Common.LogFile.LogErr(string.Format("MenuItemExport_Click {0}", ex.ToString()));
			}
		}

		private void bCOReportToolStripMenuItem_Click(object sender, EventArgs e)
		{
			try
			{
				var bcoReport = new BCOReport();
				List<LgExport.TaskParam> taskParams = new List<LgExport.TaskParam>();
				// Tasks cover record numbers 0 through int.MaxValue, and the report uses the
				// condition window's client and server.
				int min = 0;
				int max = int.MaxValue;
				foreach (DataGridViewRow row in GetSelRows())
				{
					Channel chl = GetChl(row);
					LgExport.TaskParam param = new LgExport.TaskParam();
					param.DeviceType = chl.DevType;
					param.Chl = string.Format("{0}_{1}_{2}", chl.DevID, chl.UnitID, chl.ChlID);
					param.TestName = string.Empty;
					param.From = min.ToString();
					param.To = max.ToString();
					param.TestID = chl.TestID;
					taskParams.Add(param);
				}

			    bcoReport.client = _cndWnd.Client as Network.Client;
			    bcoReport.SvrIP = _cndWnd.Client.SvrIP;
				bcoReport.SetTask(taskParams, min, max);
				bcoReport.ShowDialog();
				bcoReport.Dispose();
			}
			catch (Exception ex)
			{
				Common.LogFile.LogErr(string.Format("MenuItemExport_Click {0}", ex.ToString()));
			}
		}

		private void StripMenuItemCustomReport_Click(object sender, EventArgs e)
		{
			// Each report item only chooses an ExportType; ExportExcel does the rest.
			ExportExcel(Common.SystemDA.ExportType.ExportTypeCustomReport);
		}

		private void StripMenuItemGeneralReport_Click(object sender, EventArgs e)
		{
			ExportExcel(Common.SystemDA.ExportType.ExportTypeGeneralReport);
		}

		private void StripMenuItemLayerReport_Click(object sender, EventArgs e)
		{
			ExportExcel(Common.SystemDA.ExportType.ExportTypeLayerReport);
		}

		private void StripMenuItemHuaChengReport_Click(object sender, EventArgs e)
		{
			ExportExcel(Common.SystemDA.ExportType.ExportTypeHuaChengReport);
		}

		private void StripMenuItemSimReport_Click(object sender, EventArgs e)
		{
			ExportExcel(Common.SystemDA.ExportType.ExportTypeSimReport);
		}

		private void StripMenuItemCycleReport_Click(object sender, EventArgs e)
		{
            ExportExcel(Common.SystemDA.ExportType.ExportTypeCycleReport);
        }

        void ExportExcel(Common.SystemDA.ExportType exportType)
        {
            // Channels go to ChlViewRightMenu in grid order together with _client, the download
            // window and the product version.
            List<DataGridViewRow> listRows = GetSelRows();
            if (listRows.Count == 0)
            {
                return;
            }
            List<Channel> listChl = new List<Channel>();
            foreach (DataGridViewRow row in listRows)
            {
                Channel chl = GetChl(row);
                listChl.Add(chl);
            }
            ChlViewRightMenu.OnMenuSaveAsReport(_sysConfig, _client, listChl, _downLoadWnd, this.ProductVersion.ToString(), exportType, true);
        }
		/// <summary>
		/// SelectedRows is not guaranteed to be in grid order, so the rows are sorted by index.
		/// Every multi-row command, including delete, sees rows top to bottom.
		/// </summary>
		private List<DataGridViewRow> GetSelRows()
		{
			var listRows = new List<DataGridViewRow>();
			foreach (DataGridViewRow row in dataGridViewX1.SelectedRows)
			{
				listRows.Add(row);
			}
			return listRows.OrderBy(table => table.Index).ToList();
		}

        public void ItemChlInfo(DataGridViewSelectedRowCollection selectedRows)
		{
			try
			{
				// Works on exactly one row; any other count returns without a window.
				if (selectedRows.Count != 1)
					return;

				DataGridViewRow row = selectedRows[0];
				Channel chl = GetChl(row);

				//显示通道信息窗口
				ViewChlInfo wnd = new ViewChlInfo();
				// Window state and size are restored from saved settings. An empty saved size
				// keeps the default.
				wnd.WindowState = (System.Windows.Forms.FormWindowState)Common.BTSAuto.ReadInt("ChlInfoWndState", "0");
				Size sz = Common.BTSAuto.ReadSize("ChlInfoWndSize", "");
				if (!sz.IsEmpty)
				{
					wnd.Size = sz;
				}
				wnd.ClientVersion = string.Format("BTS Client {0}({1})", ProductVersion.ToString(), "2023.10.31");
				wnd.Version = string.Format("BTS Client {0}({1})(R3)", ProductVersion.ToString(), "2023.10.31");
				wnd.DeviceType = chl.DevType;
				wnd.TestID = chl.TestID;
				wnd.SysConfig = _sysConfig;
				wnd.Chl = chl;

                // A 9-series channel without a ZWJ record returns before the window is shown.
                // Otherwise its barcode and steps come from the 9-series helpers.
                if (DevType.Is9S(chl.DevType))
                {
                    if (chl.Zwj == null)
                    {
                        return;
                    }

                    wnd.Barcode = Common.MySqlHelper9.GetBarcode(chl.SvrIP, (byte)chl.DevType,
                                            chl.Zwj.Nuid, chl.ChlID, chl.TestID);
                    var step = StepHelper.GetStep9(chl, chl.SvrIP, chl.TestID); // 获取所有步次
                    wnd.SetStep(step);
                }
                else
                {
                    // Other types load channel ranges, step ranges and parallel channels. Each
                    // parallel channel inherits the main channel's discharge range and step
                    // ranges.
                    MySql.GetChlRange(chl.SvrIP, chl);
                    chl.ListStepRange = MySql.GetCurStepRange(chl.SvrIP, chl);
                    chl.ParallChls = MySql.GetParalChls(chl.SvrIP, chl);
                    foreach (var paraChl in chl.ParallChls)
                    {
                        paraChl.DchgCurrRange = chl.DchgCurrRange;
                        paraChl.ListStepRange.AddRange(chl.ListStepRange); // CTS 多路复合的量程依然算在被复合的通道上
                    }
                    // 接收主机信息
                    var infoTest = MySql.GetTestNoteChlInfo(chl, -1);
                    wnd.SN = infoTest.SN;
                    wnd.FormationName = infoTest.FormationName;
                    wnd.StepName = infoTest.StepName;
                    wnd.StartTime = MySql.GetStartTime(chl, chl.TestID);

                    //获取条码数据
                    wnd.Barcode = MySql.GetBarcode(chl);

                    Step step = StepHelper.GetStep(chl, chl.SvrIP, _sysConfig.sysSet.HideCtrlStepID, wnd, chl.TestID, -1); // 获取所有步次
                    wnd.SetStep(step);

                    // Serial and version requests go through the current client when the row's
                    // server matches it, and otherwise through the condition window's client for
                    // that server. They target the window's step header panel, and with no
                    // matching client none are sent.
                    if (_client is Network.Client && chl.SvrIP == _client.SvrIP)
                    {
                        (_client as Network.Client).SendGetZwjSnEx(chl.DevType, chl.DevID, chl.UnitID, chl.ChlID, chl.TestID, wnd.StepHeadPanel);
                        (_client as Network.Client).SendGetXwjSn(chl.DevType, chl.DevID, chl.UnitID, chl.ChlID, chl.TestID, wnd.StepHeadPanel);
                        (_client as Network.Client).SendGetVersionInfo(chl.DevType, chl.DevID, chl.UnitID, chl.ChlID, chl.TestID, wnd.StepHeadPanel);
                    }
                    else if (_cndWnd.DicAllClient.ContainsKey(chl.SvrIP))
                    {
                        _cndWnd.DicAllClient[chl.SvrIP].SendGetZwjSnEx(chl.DevType, chl.DevID, chl.UnitID, chl.ChlID, chl.TestID, wnd.StepHeadPanel);
                        _cndWnd.DicAllClient[chl.SvrIP].SendGetXwjSn(chl.DevType, chl.DevID, chl.UnitID, chl.ChlID, chl.TestID, wnd.StepHeadPanel);
                        _cndWnd.DicAllClient[chl.SvrIP].SendGetVersionInfo(chl.DevType, chl.DevID, chl.UnitID, chl.ChlID, chl.TestID, wnd.StepHeadPanel);
                    }
                }
                // The window is modal and is disposed as soon as it closes.
                wnd.ShowDialog();
                wnd.Dispose();
            }
			catch (System.Exception ex)
			{
				Common.LogFile.LogErr(ex.ToString());
			}
		}
        #endregion

        #region Designer

        /// <summary>
        /// The grid is built in virtual mode with full-row selection, and its columns are added in
        /// the order that CellValueNeeded and GetChl depend on. The progress indicator gets its own
        /// context menu for Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dataGridViewX1 = new CommonCtrl.DataGridViewNF();
            this.colIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ser_ip = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dev_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.unit_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.chl_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.start_time = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.end_time = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.max_seq_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.test_name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.barcode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.creator = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.info = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.result = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.test_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dev_type = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.StripMenuItemData = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemCurveCompare = new System.Windows.Forms.ToolStripMenuItem();
            this.StripMenuItemChlInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.StripMenuItemSaveAs = new System.Windows.Forms.ToolStripMenuItem();
            this.StripMenuItemSaveAsNda = new System.Windows.Forms.ToolStripMenuItem();
            this.StripMenuItemSaveAsExcel = new System.Windows.Forms.ToolStripMenuItem();
            this.StripMenuItemCustomReport = new System.Windows.Forms.ToolStripMenuItem();
            this.StripMenuItemGeneralReport = new System.Windows.Forms.ToolStripMenuItem();
            this.StripMenuItemLayerReport = new System.Windows.Forms.ToolStripMenuItem();
            this.StripMenuItemHuaChengReport = new System.Windows.Forms.ToolStripMenuItem();
            this.StripMenuItemSimReport = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemExport = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemRss = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemDCIR = new System.Windows.Forms.ToolStripMenuItem();
            this.dGReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bCOReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.StripMenuItemCycleReport = new System.Windows.Forms.ToolStripMenuItem();
            this.StripMenuItemExportMDB = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.ProgressSelect = new DevComponents.DotNetBar.Controls.CircularProgress();
            this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MenuItemCancel = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewX1)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.contextMenuStrip2.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridViewX1
            // 
            this.dataGridViewX1.AllowUserToAddRows = false;
            this.dataGridViewX1.AllowUserToDeleteRows = false;
            this.dataGridViewX1.AllowUserToResizeRows = false;
            this.dataGridViewX1.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dataGridViewX1.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dataGridViewX1.bIntervalColor = false;
            this.dataGridViewX1.bNeedDisableGray = false;
            this.dataGridViewX1.bWhetherWrap = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewX1.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(232, 232, 232);
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewX1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewX1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewX1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colIndex,
            this.ser_ip,
            this.dev_id,
            this.unit_id,
            this.chl_id,
            this.start_time,
            this.end_time,
            this.max_seq_id,
            this.test_name,
            this.barcode,
            this.creator,
            this.info,
            this.result,
            this.test_id,
            this.dev_type});
            this.dataGridViewX1.ContextMenuStrip = this.contextMenuStrip1;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(255, 170, 5);
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewX1.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewX1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewX1.EnableCellValueChanged = true;
            this.dataGridViewX1.EnableHeadersVisualStyles = false;
            this.dataGridViewX1.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGridViewX1.GridColor = System.Drawing.Color.FromArgb(208, 215, 229);
            this.dataGridViewX1.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewX1.Name = "dataGridViewX1";
            this.dataGridViewX1.ReDrawHead = false;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(255, 170, 5);
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewX1.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewX1.RowHeadersVisible = false;
            this.dataGridViewX1.RowTemplate.Height = 23;
            this.dataGridViewX1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewX1.Size = new System.Drawing.Size(815, 434);
            this.dataGridViewX1.TabIndex = 2;
            this.dataGridViewX1.VirtualMode = true;
            this.dataGridViewX1.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dataGridViewX1_CellValueNeeded);
            // 
            // colIndex
            // 
            this.colIndex.HeaderText = "序号";
            this.colIndex.Name = "colIndex";
            this.colIndex.ReadOnly = true;
            this.colIndex.Width = 60;
            // 
            // ser_ip
            // 
            this.ser_ip.HeaderText = "服务器IP";
            this.ser_ip.Name = "ser_ip";
            this.ser_ip.ReadOnly = true;
            this.ser_ip.Width = 120;
            // 
            // dev_id
            // 
            this.dev_id.HeaderText = "设备号";
            this.dev_id.Name = "dev_id";
            this.dev_id.ReadOnly = true;
            this.dev_id.Width = 70;
            // 
            // unit_id
            // 
            this.unit_id.HeaderText = "单元号";
            this.unit_id.Name = "unit_id";
            this.unit_id.ReadOnly = true;
            this.unit_id.Width = 70;
            // 
            // chl_id
            // 
            this.chl_id.HeaderText = "通道号";
            this.chl_id.Name = "chl_id";
            this.chl_id.ReadOnly = true;
            this.chl_id.Width = 70;
            // 
            // start_time
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.start_time.DefaultCellStyle = dataGridViewCellStyle4;
            this.start_time.HeaderText = "启动时间";
            this.start_time.Name = "start_time";
            this.start_time.ReadOnly = true;
            this.start_time.Width = 130;
            // 
            // end_time
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.end_time.DefaultCellStyle = dataGridViewCellStyle5;
            this.end_time.HeaderText = "结束时间";
            this.end_time.Name = "end_time";
            this.end_time.ReadOnly = true;
            this.end_time.Width = 130;
            // 
            // max_seq_id
            // 
            this.max_seq_id.HeaderText = "记录条数";
            this.max_seq_id.Name = "max_seq_id";
            this.max_seq_id.ReadOnly = true;
            this.max_seq_id.Width = 80;
            // 
            // test_name
            // 
            this.test_name.HeaderText = "批号";
            this.test_name.Name = "test_name";
            this.test_name.ReadOnly = true;
            this.test_name.Width = 120;
            // 
            // barcode
            // 
            this.barcode.HeaderText = "条码";
            this.barcode.Name = "barcode";
            this.barcode.ReadOnly = true;
            this.barcode.Width = 120;
            // 
            // creator
            // 
            this.creator.HeaderText = "创建者";
            this.creator.Name = "creator";
            this.creator.ReadOnly = true;
            // 
            // info
            // 
            this.info.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.info.HeaderText = "备注";
            this.info.Name = "info";
            this.info.ReadOnly = true;
            // 
            // result
            // 
            this.result.HeaderText = "测试结果";
            this.result.Name = "result";
            this.result.Visible = false;
            // 
            // test_id
            // 
            this.test_id.HeaderText = "测试ID";
            this.test_id.Name = "test_id";
            this.test_id.Visible = false;
            // 
            // dev_type
            // 
            this.dev_type.HeaderText = "设备类型";
            this.dev_type.Name = "dev_type";
            this.dev_type.ReadOnly = true;
            this.dev_type.Visible = false;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.StripMenuItemData,
            this.MenuItemCurveCompare,
            this.StripMenuItemChlInfo,
            this.StripMenuItemSaveAs,
            this.MenuItemExport,
            this.MenuItemRss,
            this.MenuItemDCIR,
            this.dGReportToolStripMenuItem,
            this.bCOReportToolStripMenuItem,
            this.StripMenuItemCycleReport,
            this.StripMenuItemExportMDB,
            this.MenuItemDelete});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(181, 290);
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // StripMenuItemData
            // 
            this.StripMenuItemData.Name = "StripMenuItemData";
            this.StripMenuItemData.Size = new System.Drawing.Size(180, 22);
            this.StripMenuItemData.Text = "通道数据";
            this.StripMenuItemData.Click += new System.EventHandler(this.StripMenuItemData_Click);
            // 
            // MenuItemCurveCompare
            // 
            this.MenuItemCurveCompare.Name = "MenuItemCurveCompare";
            this.MenuItemCurveCompare.Size = new System.Drawing.Size(180, 22);
            this.MenuItemCurveCompare.Text = "数据对比";
            this.MenuItemCurveCompare.Click += new System.EventHandler(this.MenuItemCurveCompare_Click);
            // 
            // StripMenuItemChlInfo
            // 
            this.StripMenuItemChlInfo.Name = "StripMenuItemChlInfo";
            this.StripMenuItemChlInfo.Size = new System.Drawing.Size(180, 22);
            this.StripMenuItemChlInfo.Text = "通道信息";
            this.StripMenuItemChlInfo.Click += new System.EventHandler(this.StripMenuItemChlInfo_Click);
            // 
            // StripMenuItemSaveAs
            // 
            this.StripMenuItemSaveAs.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.StripMenuItemSaveAsNda,
            this.StripMenuItemSaveAsExcel,
            this.StripMenuItemCustomReport,
            this.StripMenuItemGeneralReport,
            this.StripMenuItemLayerReport,
            this.StripMenuItemHuaChengReport,
            this.StripMenuItemSimReport});
            this.StripMenuItemSaveAs.Name = "StripMenuItemSaveAs";
            this.StripMenuItemSaveAs.Size = new System.Drawing.Size(180, 22);
            this.StripMenuItemSaveAs.Text = "数据另存为";
            // 
            // StripMenuItemSaveAsNda
            // 
            this.StripMenuItemSaveAsNda.Name = "StripMenuItemSaveAsNda";
            this.StripMenuItemSaveAsNda.Size = new System.Drawing.Size(180, 22);
            this.StripMenuItemSaveAsNda.Text = "NDA文件";
            this.StripMenuItemSaveAsNda.Click += new System.EventHandler(this.StripMenuItemSaveAsNda_Click);
            // 
            // StripMenuItemSaveAsExcel
            // 
            this.StripMenuItemSaveAsExcel.Name = "StripMenuItemSaveAsExcel";
            this.StripMenuItemSaveAsExcel.Size = new System.Drawing.Size(180, 22);
            this.StripMenuItemSaveAsExcel.Text = "Excel文件";
            this.StripMenuItemSaveAsExcel.Click += new System.EventHandler(this.StripMenuItemSaveAsExcel_Click);
            // 
            // StripMenuItemCustomReport
            // 
            this.StripMenuItemCustomReport.Name = "StripMenuItemCustomReport";
            this.StripMenuItemCustomReport.Size = new System.Drawing.Size(180, 22);
            this.StripMenuItemCustomReport.Text = "自定义报表";
            this.StripMenuItemCustomReport.Click += new System.EventHandler(this.StripMenuItemCustomReport_Click);
            // 
            // StripMenuItemGeneralReport
            // 
            this.StripMenuItemGeneralReport.Name = "StripMenuItemGeneralReport";
            this.StripMenuItemGeneralReport.Size = new System.Drawing.Size(180, 22);
            this.StripMenuItemGeneralReport.Text = "常规报表";
            this.StripMenuItemGeneralReport.Click += new System.EventHandler(this.StripMenuItemGeneralReport_Click);
            // 
            // StripMenuItemLayerReport
            // 
            this.StripMenuItemLayerReport.Name = "StripMenuItemLayerReport";
            this.StripMenuItemLayerReport.Size = new System.Drawing.Size(180, 22);
            this.StripMenuItemLayerReport.Text = "分层报表";
            this.StripMenuItemLayerReport.Click += new System.EventHandler(this.StripMenuItemLayerReport_Click);
            // 
            // StripMenuItemHuaChengReport
            // 
            this.StripMenuItemHuaChengReport.Name = "StripMenuItemHuaChengReport";
            this.StripMenuItemHuaChengReport.Size = new System.Drawing.Size(180, 22);
            this.StripMenuItemHuaChengReport.Text = "化成报表";
            this.StripMenuItemHuaChengReport.Click += new System.EventHandler(this.StripMenuItemHuaChengReport_Click);
            // 
            // StripMenuItemSimReport
            // 
            this.StripMenuItemSimReport.Name = "StripMenuItemSimReport";
            this.StripMenuItemSimReport.Size = new System.Drawing.Size(180, 22);
            this.StripMenuItemSimReport.Text = "工况模拟报表";
            this.StripMenuItemSimReport.Click += new System.EventHandler(this.StripMenuItemSimReport_Click);
            // 
            // MenuItemExport
            // 
            this.MenuItemExport.Name = "MenuItemExport";
            this.MenuItemExport.Size = new System.Drawing.Size(180, 22);
            this.MenuItemExport.Text = "导出报表";
            this.MenuItemExport.Visible = false;
            this.MenuItemExport.Click += new System.EventHandler(this.MenuItemExport_Click);
            // 
            // MenuItemRss
            // 
            this.MenuItemRss.Name = "MenuItemRss";
            this.MenuItemRss.Size = new System.Drawing.Size(180, 22);
            this.MenuItemRss.Text = "Rss/wRss";
            this.MenuItemRss.Visible = false;
            this.MenuItemRss.Click += new System.EventHandler(this.MenuItemRss_Click);
            // 
            // MenuItemDCIR
            // 
            this.MenuItemDCIR.Name = "MenuItemDCIR";
            this.MenuItemDCIR.Size = new System.Drawing.Size(180, 22);
            this.MenuItemDCIR.Text = "DCIR报表";
            this.MenuItemDCIR.Visible = false;
            this.MenuItemDCIR.Click += new System.EventHandler(this.MenuItemDCIR_Click);
            // 
            // dGReportToolStripMenuItem
            // 
            this.dGReportToolStripMenuItem.Name = "dGReportToolStripMenuItem";
            this.dGReportToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.dGReportToolStripMenuItem.Text = "多通道自定义报表";
            this.dGReportToolStripMenuItem.Click += new System.EventHandler(this.dGReportToolStripMenuItem_Click);
            // 
            // bCOReportToolStripMenuItem
            // 
            this.bCOReportToolStripMenuItem.Name = "bCOReportToolStripMenuItem";
            this.bCOReportToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.bCOReportToolStripMenuItem.Text = "BCOReport";
            this.bCOReportToolStripMenuItem.Click += new System.EventHandler(this.bCOReportToolStripMenuItem_Click);
            // 
            // StripMenuItemCycleReport
            // 
            this.StripMenuItemCycleReport.Name = "StripMenuItemCycleReport";
            this.StripMenuItemCycleReport.Size = new System.Drawing.Size(180, 22);
            this.StripMenuItemCycleReport.Text = "循环报表";
            this.StripMenuItemCycleReport.Click += new System.EventHandler(this.StripMenuItemCycleReport_Click);
            // 
            // StripMenuItemExportMDB
            // 
            this.StripMenuItemExportMDB.Name = "StripMenuItemExportMDB";
            this.StripMenuItemExportMDB.Size = new System.Drawing.Size(180, 22);
            this.StripMenuItemExportMDB.Text = "导出MDB报表";
            this.StripMenuItemExportMDB.Visible = false;
            this.StripMenuItemExportMDB.Click += new System.EventHandler(this.StripMenuItemExportMDB_Click);
            // 
            // MenuItemDelete
            // 
            this.MenuItemDelete.Name = "MenuItemDelete";
            this.MenuItemDelete.Size = new System.Drawing.Size(180, 22);
            this.MenuItemDelete.Text = "删除";
            this.MenuItemDelete.Click += new System.EventHandler(this.MenuItemDelete_Click);
            // 
            // ProgressSelect
            // 
            this.ProgressSelect.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.ProgressSelect.BackColor = System.Drawing.Color.Transparent;
            this.ProgressSelect.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ProgressSelect.ContextMenuStrip = this.contextMenuStrip2;
            this.ProgressSelect.Location = new System.Drawing.Point(350, 161);
            this.ProgressSelect.Name = "ProgressSelect";
            this.ProgressSelect.ProgressBarType = DevComponents.DotNetBar.eCircularProgressType.Dot;
            this.ProgressSelect.ProgressColor = System.Drawing.Color.LawnGreen;
            this.ProgressSelect.Size = new System.Drawing.Size(115, 115);
            this.ProgressSelect.Style = DevComponents.DotNetBar.eDotNetBarStyle.OfficeXP;
            this.ProgressSelect.TabIndex = 26;
            this.ProgressSelect.Visible = false;
            // 
            // contextMenuStrip2
            // 
            this.contextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemCancel});
            this.contextMenuStrip2.Name = "contextMenuStrip2";
            this.contextMenuStrip2.Size = new System.Drawing.Size(101, 26);
            // 
            // MenuItemCancel
            // 
            this.MenuItemCancel.Name = "MenuItemCancel";
            this.MenuItemCancel.Size = new System.Drawing.Size(100, 22);
            this.MenuItemCancel.Text = "取消";
            this.MenuItemCancel.Click += new System.EventHandler(this.MenuItemCancel_Click);
            // 
            // HistoryResult
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(815, 434);
            this.Controls.Add(this.ProgressSelect);
            this.Controls.Add(this.dataGridViewX1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "HistoryResult";
            this.Text = "HistoryResult";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewX1)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.contextMenuStrip2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Holds the two context menus; Dispose disposes it together with them.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem StripMenuItemData;
        private System.Windows.Forms.ToolStripMenuItem StripMenuItemChlInfo;
        private System.Windows.Forms.ToolStripMenuItem StripMenuItemSaveAs;
        private System.Windows.Forms.ToolStripMenuItem StripMenuItemSaveAsNda;
        private System.Windows.Forms.ToolStripMenuItem StripMenuItemSaveAsExcel;
        private System.Windows.Forms.ToolStripMenuItem MenuItemDelete;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip2;
        private System.Windows.Forms.ToolStripMenuItem MenuItemCancel;
        private System.Windows.Forms.ToolStripMenuItem MenuItemExport;
        private System.Windows.Forms.ToolStripMenuItem MenuItemRss;
        private System.Windows.Forms.ToolStripMenuItem MenuItemDCIR;
        private System.Windows.Forms.ToolStripMenuItem MenuItemCurveCompare;
        private System.Windows.Forms.ToolStripMenuItem dGReportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem bCOReportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem StripMenuItemCustomReport;
        private System.Windows.Forms.ToolStripMenuItem StripMenuItemGeneralReport;
        private System.Windows.Forms.ToolStripMenuItem StripMenuItemLayerReport;
        private System.Windows.Forms.ToolStripMenuItem StripMenuItemHuaChengReport;
        private System.Windows.Forms.ToolStripMenuItem StripMenuItemSimReport;
        private System.Windows.Forms.ToolStripMenuItem StripMenuItemCycleReport;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIndex;
        private System.Windows.Forms.DataGridViewTextBoxColumn ser_ip;
        private System.Windows.Forms.DataGridViewTextBoxColumn dev_id;
        private System.Windows.Forms.DataGridViewTextBoxColumn unit_id;
        private System.Windows.Forms.DataGridViewTextBoxColumn chl_id;
        private System.Windows.Forms.DataGridViewTextBoxColumn start_time;
        private System.Windows.Forms.DataGridViewTextBoxColumn end_time;
        private System.Windows.Forms.DataGridViewTextBoxColumn max_seq_id;
        private System.Windows.Forms.DataGridViewTextBoxColumn test_name;
        private System.Windows.Forms.DataGridViewTextBoxColumn barcode;
        private System.Windows.Forms.DataGridViewTextBoxColumn creator;
        private System.Windows.Forms.DataGridViewTextBoxColumn info;
        private System.Windows.Forms.DataGridViewTextBoxColumn result;
        private System.Windows.Forms.DataGridViewTextBoxColumn test_id;
        private System.Windows.Forms.DataGridViewTextBoxColumn dev_type;
        private System.Windows.Forms.ToolStripMenuItem StripMenuItemExportMDB;

        #endregion

    }

}
