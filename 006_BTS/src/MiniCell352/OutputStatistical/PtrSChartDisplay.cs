/*
 * Queries protection and exception records from a MySQL server for a date range and shows them in
 * a virtual-mode grid and a chart. btnFind_Click turns the filter boxes into a PrtQuery, shows the
 * progress ring and starts DoSelect on a background thread. DoSelect reads one monthly table per
 * month through GetSql and merges the results into one DataSet. It then converts the text columns
 * with ResetResultString and marshals to the UI thread through OnEndSelect. UpdateListView stores
 * the table in _dataSource, which backs both the grid and the chart, and GetBarData draws the
 * per-reason counts with a cumulative-proportion line. Double-clicking a row opens that channel's
 * data, and the context menus export the grid to CSV or the chart to PNG.
 */
using Common;
using Network;
using System;
using System.Data;
using System.Windows.Forms;
using BTSDALib.Download;
using System.Threading;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.ComponentModel;
using CommonCtrl;
using System.IO;
using Common.Resource;
using BTS.DownLoad;
using System.Diagnostics;
using System.Windows.Forms.DataVisualization.Charting;
using MySql.Data.MySqlClient;
using AutoLine;

namespace BTS.MiniCell352.OutputStatistical
{
	public partial class PtrSChartDisplay
	{
		/// <summary>
		/// Supplies SvrIP for every query and for GetChl, SvrVersion for text conversion in
		/// ResetResultString, and AllowDownloadNdc for the double-click branch, so it must be set
		/// before a query or double-click.
		/// </summary>
		Client _client;
		public Client Client
		{
			get { return _client; }
			set { _client = value; }
		}


		/// <summary>
		/// Supplies the language and the device-remark lookup used when a download task is built.
		/// </summary>
		Common.SysConfigParam _sysConfig = new SysConfigParam();
		public SysConfigParam SysConfig
		{
			get { return _sysConfig; }
			set { _sysConfig = value; }
		}



		public AutoLineSysConfig _Config = new AutoLineSysConfig();//串行设备相关参数


		//===========================================================
		// <summary>
		// 异常列表
		// </summary>
		DataTable _dataSource = new DataTable();

		/// <summary>
		/// Only the write-only DownloadWnd property sets this; the non-local double-click branches
		/// and ShowDownLoadWnd use it.
		/// </summary>
		public DownLoadWnd _downLoadWnd;
		public DownLoadWnd DownloadWnd
		{
			set { _downLoadWnd = value; }
		}

		/// <summary>
		/// 查询开始时间
		/// </summary>
		public DateTime StartTime
		{
			get
			{
				// Uses only the picked day and forces midnight, so any hour shown by the
				// "yyyy-MM-dd HH" picker format is ignored.
				return new DateTime(dateTimePickerFrom.Value.Year, dateTimePickerFrom.Value.Month, dateTimePickerFrom.Value.Day, 0, 0, 0);
			}
		}

		/// <summary>
		/// 查询结束时间
		/// </summary>
		public DateTime EndTime
		{
			get
			{
				// Ends at 23:59:59 of the picked day, so a range whose two days are the same still
				// covers that whole day.
				return new DateTime(dateTimePickerTo.Value.Year, dateTimePickerTo.Value.Month, dateTimePickerTo.Value.Day, 23, 59, 59);
			}
		}

		//=========================================================================================
		/// <summary>
		/// 设备保护码查询
		/// </summary>
		class PrtQuery
		{
			/// <summary>
			/// 设备id
			/// </summary>
			public string dev_id = string.Empty;
			/// <summary>
			/// 单元号
			/// </summary>
			public string unit_id = string.Empty;
			/// <summary>
			/// 通道号
			/// </summary>
			public string chl_id = string.Empty;
			/// <summary>
			/// 子工序码
			/// </summary>
			public string barcode = string.Empty;
			/// <summary>
			/// 设备保护码
			/// </summary>
			public string prtcode = string.Empty;
		}

		/// <summary>
		/// Each Find click starts a new thread and overwrites this reference; nothing here waits
		/// for or stops an earlier query.
		/// </summary>
		Thread _thread = null;

		public PtrSChartDisplay()
		{
			InitializeComponent();
			// Must run after InitializeComponent because it writes text into the controls created
			// there.
			RefreshLanguage();
		}

		//===============================================================================
		//===============================================================================
		#region 事件响应

		/// <summary>
		/// 查询结果筛选
		/// </summary>
		private void btnFind_Click(object sender, EventArgs e)
		{
			PrtQuery prt = new PrtQuery();
			prt.dev_id = txtDev.Text;
			prt.unit_id = txtUnit.Text;
			prt.chl_id = txtChl.Text;
			prt.barcode = txtBarcode.Text;

			// Looks up the numeric log code whose display text equals the combo selection; when no
			// entry matches, FirstOrDefault yields 0.
			uint prtcode = (from p in DevLog.GetInstance().DicLogs
							where p.Value.PrtCh == cboxErrcode.SelectedItem.ToString()
							select p.Value.LogCode).FirstOrDefault();

			// A code of 0 leaves the protection-code filter off, so every code is returned.
			if (prtcode != 0)
			{
				prt.prtcode = prtcode.ToString();
			}

			// The worker hides the progress ring again through GetBarData on success, or through
			// OnEnabHideProgress on an empty result or an error.
			ShowProgress();
			_thread = new Thread(new ParameterizedThreadStart(DoSelect));
			_thread.IsBackground = true;
			_thread.Start(prt);
		}

		private void DoSelect(object obj)
		{
			try
			{
				PrtQuery prt = obj as PrtQuery;

				DataSet dss = new DataSet();

				//下载数据按月分割，避免下载的数据太大
				//按时间跨度分割
				DateTime dtStart = this.StartTime;
				// The same full range is applied to every monthly table, so records from the first
				// and last months are still cut at the exact start and end times.
				DateTime dtEnd = this.EndTime;

				//按月查询
				DateTime dtTemp = dtStart;

				// Compares only year and month, so the day AddMonths lands on does not matter. For
				// example, a range from the 15th of November to the 10th of the following January
				// makes three passes: November, December and January.
				while (dtTemp.Year < dtEnd.Year || (dtTemp.Year == dtEnd.Year && dtTemp.Month <= dtEnd.Month))
				{
					DataSet dssTemp = new DataSet();

					//查询语句
					List<MySqlParameter> sqlParams = new List<MySqlParameter>();
					string strCmd = GetSql(dtTemp, dtStart, dtEnd, prt, sqlParams);

					dssTemp = Common.MySqlHelper.GetDataSet(Client.SvrIP, strCmd, false, sqlParams.ToArray());

					// The first month's DataSet is adopted as is, which sets the schema that later
					// months merge into.
					if (dss.Tables.Count == 0)
					{
						dss = dssTemp;
					}
					else
					{
						// MissingSchemaAction.Ignore drops any column that the first month's table
						// lacks, and preserveChanges false lets the incoming rows win on conflict.
						dss.Merge(dssTemp, false, MissingSchemaAction.Ignore);
					}

					// AddMonths clamps the day to the end of a shorter month, for example the 31st
					// becomes the 28th or 29th. This cannot skip a month because the loop test
					// ignores the day.
					dtTemp = dtTemp.AddMonths(1);
				}

				if (dss == null || dss.Tables[0].DefaultView.Count == 0)
				{
					OnEnabHideProgress();

					MessageBox.Show(Resource.NoMatchingDataFound, Resource.tip, MessageBoxButtons.OK, MessageBoxIcon.Warning);

					return;
				}

				//解析出结果字符串
				ResetResultString(dss);

				// Text conversion has already run on this worker thread, so the UI thread only
				// receives finished rows.
				OnEndSelect(dss);
			}
			catch (Exception ex)
			{
				// A failed query or a failed parse in ResetResultString ends here. The progress
				// ring is hidden and the message is shown instead of a result.
				LogFile.LogErr("DoSelect()" + ex.ToString());

				OnEnabHideProgress();

				MessageBox.Show(ex.Message, Resource.tip, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		//获取查询语句
		string GetSql(DateTime dt, DateTime dtFrom, DateTime dtTo, PrtQuery prt, List<MySqlParameter> sqlParams)
		{
			// Records are split into one table per month. The suffix is an underscore, the
			// four-digit year and the two-digit month, so the third month of a year ends in "03".
			string tableName = "prtstatistics" + dt.ToString("_yyyyMM");

			// The column aliases and their order must match the grid columns, because
			// dataGridViewPrt_CellValueNeeded reads cells by column index.
			string strCmd = "select dev_id as Devid,unit_id as Unit,chl_id as ChlID,test_name as FromName, barcode as Barcode,step_id as NGStep,volt as Volt,current as Current,prtcode as ErrCode,prt_time as PrtTime,prtresion as ErrResion,dev_type as dev_type,test_id as testid  from " + tableName;


			strCmd += " where ";

			// Both bounds are written into the text as quoted "yyyy-MM-dd HH:mm:ss" literals and
			// are inclusive.
			strCmd += " upd_dt >= " + string.Format("'{0:D4}-{1:D2}-{2:D2} {3:D2}:{4:D2}:{5:D2}'", dtFrom.Year, dtFrom.Month, dtFrom.Day, dtFrom.Hour, dtFrom.Minute, dtFrom.Second);
			strCmd += " and upd_dt <= " + string.Format("'{0:D4}-{1:D2}-{2:D2} {3:D2}:{4:D2}:{5:D2}'", dtTo.Year, dtTo.Month, dtTo.Day, dtTo.Hour, dtTo.Minute, dtTo.Second);

			// strCmd already holds the upd_dt conditions, so each non-blank filter is joined with
			// " and ". Blank filter boxes add nothing.
			AddSqlCndParam(ref strCmd, sqlParams, prt.dev_id, "dev_id");
			AddSqlCndParam(ref strCmd, sqlParams, prt.unit_id, "unit_id");
			AddSqlCndParam(ref strCmd, sqlParams, prt.chl_id, "chl_id");
			AddSqlCndParam(ref strCmd, sqlParams, prt.barcode, "barcode");
			AddSqlCndParam(ref strCmd, sqlParams, prt.prtcode, "prtcode");

			strCmd += " ORDER BY Devid ASC,ChlID ASC,ChlID ASC";

			return strCmd;
		}

		public void AddSqlCndInt(ref string strCnd, string strValue, string strKey)
		{
			// Blank or whitespace-only values add no condition. A non-empty condition string gets
			// " and " before the new term.
			if (string.IsNullOrWhiteSpace(strValue) == false)
			{
				if (strCnd.Length > 0)
				{
					strCnd += " and ";
				}

				// Writes the value straight into the text without quotes, so it suits only numeric
				// columns. AddSqlCndParam is the parameterised form.
				strCnd += " " + strKey + " = " + strValue;
			}
		}

		/// <summary>
		/// 以参数形式添加查询条件
		/// </summary>
		void AddSqlCndParam(ref string strCnd, List<MySqlParameter> sqlParams, string strValue, string strKey)
		{
			// Adds one named parameter per non-blank value. The parameter is named after the
			// column, so each column can appear only once per command.
			if (string.IsNullOrWhiteSpace(strValue) == false)
			{
				if (strCnd.Length > 0)
				{
					strCnd += " and ";
				}

				// The condition refers to "@" plus the column name, and the next line binds the
				// value under that same name.
				strCnd += " " + strKey + " = @" + strKey;
				sqlParams.Add(new MySqlParameter("@" + strKey, strValue));
			}
		}


		delegate void UpdateListDelegate(object obj1);
		void OnEndSelect(DataSet dgv)
		{
			try
			{
				// Skips the update when the control is gone or has no window handle, because
				// Invoke needs a live handle.
				if (IsDisposed || !IsHandleCreated)
				{
					return;
				}

				UpdateListDelegate updateList = new UpdateListDelegate(UpdateListView);
				// Invoke is synchronous, so the worker thread waits here until the grid and chart
				// have been rebuilt on the UI thread.
				Invoke(updateList, new object[] { dgv});
			}
			catch (System.Exception ex)
			{
				LogFile.LogErr(ex.ToString());
			}
		}

		private void UpdateListView(object obj)
		{
			DataSet dss = obj as DataSet;
			if (dss == null || dss.Tables.Count <= 0)
			{
				return;
			}

			if (dss.Tables.Count > 0)
			{
				_dataSource = dss.Tables[0];

				// Resetting to 0 first makes the virtual grid drop its cached rows, so every cell
				// is fetched again through CellValueNeeded for the new table.
				dataGridViewPrt.RowCount = 0;
				dataGridViewPrt.RowCount = _dataSource.DefaultView.Count;
			}
			else
			{
				_dataSource = new DataTable();
				dataGridViewPrt.RowCount = 0;
			}

			// GetBarData also hides the progress ring, which ends the busy state begun in
			// btnFind_Click.
			GetBarData();


		}


		delegate void EnabHideProgress();
		void OnEnabHideProgress()
		{

			try
			{
				// Same guard as OnEndSelect, so HideProgress only touches controls that still have
				// a handle.
				if (IsDisposed || !IsHandleCreated)
				{
					return;
				}

				EnabHideProgress hideProgress = new EnabHideProgress(HideProgress);
				Invoke(hideProgress);

			}
			catch (System.Exception ex)
			{
				LogFile.LogErr(ex.ToString());
			}

		}
		//======================================================================

		//======================================================================================================
		//======================================================================================================
		#endregion

		/// <summary>
		/// 解析出结果字符串
		/// </summary>
		/// <param name="dgv"></param>
		public void ResetResultString(DataSet dgv)
		{
			// Runs on the worker thread and rewrites the DefaultView rows in place before they
			// reach the UI.
			if (dgv.Tables.Count <= 0)
			{
				return;
			}

			for (int rows = 0; rows < dgv.Tables[0].DefaultView.Count; rows++)
			{
				DataView dv = dgv.Tables[0].DefaultView;

				// Throws if any ErrCode cell is not a whole non-negative number, which aborts the
				// whole query through DoSelect's catch.
				uint errcode = uint.Parse(dv[rows]["ErrCode"].ToString());

				string val = dv[rows]["FromName"] as string;
				dv[rows]["FromName"] = dv[rows]["FromName"] as string;
				// The stored test name is converted using the server version, so Client must be
				// set before querying.
				dv[rows]["FromName"] = Common.MySql.Utf8ToUnicode(dv[rows]["FromName"] as string, _client.SvrVersion);

				//解析出结果字符串
				string strErrCause = Common.MySql.Utf8ToUnicode(dv[rows]["ErrResion"] as string, _client.SvrVersion);
				// The error reason is first converted the same way, then reduced by
				// SplitInfoGetBarCodeSrc. The chart groups rows by this final text.
				dv[rows]["ErrResion"] = BTSDALib.ViewChlInfo.SplitInfoGetBarCodeSrc(strErrCause);
            }
		}

		private void GetBarData()
		{

			// Gives one row per distinct error reason, in the order reasons first appear in the
			// query result, not sorted by count.
			DataTable allBarData = _dataSource.DefaultView.ToTable(true, new string[] { "ErrResion" });

			// The count comes from the view, so it equals the number of grid rows.
			lblPrtCount.Text = string.Format(Resource1.ExceptionRecords, _dataSource.DefaultView.Count);

			ColumnShow(allBarData);
			HideProgress();
		}

		//柱状图列显示


		private void ColumnShow(DataTable dataTable)
		{
			int sumRecord = 0;

			// The chart area and both series are rebuilt from scratch on each query, so no points
			// from an earlier result remain.
			chartBar.Series.Clear();
			chartBar.ChartAreas.Clear();

			ChartArea chartarea = new ChartArea();
			chartBar.ChartAreas.Add(chartarea);

			ChartArea area = chartBar.ChartAreas[0];

			area.AxisX.Interval = 1;
			area.AxisX.LabelStyle.Font = new Font("宋体", 9, FontStyle.Regular);
			area.AxisX.IsLabelAutoFit = true;
			area.AxisX.MajorGrid.Enabled = false;
			area.AxisY.MajorGrid.Enabled = false;
			area.AxisX2.MajorGrid.Enabled = false;
			area.AxisY2.MajorGrid.Enabled = false;
			// The secondary Y axis carries the cumulative proportion, shown as a percentage with
			// two decimals.
			area.AxisY2.LabelStyle.Format = "0.00%";
			area.BackColor = Color.FromArgb(251, 247, 236);

			string strSeries1 = Resource.OccurrCount;//"发生次数";
			string strSeries2 = Resource.CumulativeProportion;//"累积比例";
			chartBar.Series.Add(strSeries1);
			chartBar.Series.Add(strSeries2);


			// Titles[0] is the title added in InitializeComponent. The text shows the date range,
			// the filter boxes and the selected protection code.
			chartBar.Titles[0].Text = string.Format(ResourceN.AnomalyStatistics,
				StartTime, EndTime, txtDev.Text, txtUnit.Text, txtChl.Text,
				cboxErrcode.SelectedItem.ToString());


			// The column series gives the record count for each reason. The line series on the
			// secondary axis gives the running share of all records.
			chartBar.Series[strSeries1].ChartType = SeriesChartType.Column;
			chartBar.Legends[0].Enabled = true;

			chartBar.Series[strSeries1].LegendText = "";
			chartBar.Series[strSeries1].Label = "#VALY";
			chartBar.Series[strSeries1].ToolTip = "#VALX";
			chartBar.Series[strSeries1]["PointWidth"] = "0.5";
			chartBar.Series[strSeries1].Palette = ChartColorPalette.BrightPastel;

			//折线图显示数据
			chartBar.Series[strSeries2].ChartType = SeriesChartType.Line;

			chartBar.Series[strSeries2].LegendText = "";
			// "{p}" formats each line label as a percentage.
			chartBar.Series[strSeries2].Label = "#VALY{p}";
			chartBar.Series[strSeries2].ToolTip = "#VAL{p}";
			chartBar.Series[strSeries2]["PointWidth"] = "1";
			chartBar.Series[strSeries2].Color = Color.Red;
			chartBar.Series[strSeries2].MarkerStyle = MarkerStyle.Circle;
			chartBar.Series[strSeries2].IsValueShownAsLabel = true;
			chartBar.Series[strSeries2].YAxisType = AxisType.Secondary;


			//按异常原因统计次数及累积比例
			for (int rows = 0; rows < dataTable.DefaultView.Count; rows++)
			{
				string strErr = dataTable.DefaultView[rows]["ErrResion"].ToString();

				// Counts the rows in the whole result whose reason equals this distinct value.
				DataRow[] errData = _dataSource.Select(string.Format("ErrResion = '{0}'", strErr));

				sumRecord += errData.Count();

				// The running total divided by the total row count. For example, 10 records with
				// reasons A(4), B(3) and C(3) in that order give columns 4, 3, 3 and line points
				// 0.4000, 0.7000, 1.0000.
				string strRateData = ((double)sumRecord / _dataSource.DefaultView.Count).ToString("f4");

				chartBar.Series[strSeries1].Points.AddXY(strErr, errData.Count());

				chartBar.Series[strSeries2].Points.AddXY(strErr, strRateData);

			}

		}

		private void PtrSChartDisplay_Load(object sender, EventArgs e)
		{
			// The "All" entry is added first, so index 0 selects it. Only log entries at the
			// protect level are offered after it.
			cboxErrcode.Items.Add(Resource.All);

			foreach (var p in DevLog.GetInstance().DicLogs)
			{
				if (p.Value.LogLeaverr == DevLogItem.LogLeaver.protect)
				{
					cboxErrcode.Items.Add(p.Value.PrtCh);
				}
			}
			cboxErrcode.SelectedIndex = 0;

			// The default range is the last seven days, counting from midnight of that day because
			// of how StartTime is built.
			dateTimePickerFrom.Value = DateTime.Now.AddDays(-7);
		}

		/// <summary>
		/// 获取列表项
		/// </summary>
		private void dataGridViewPrt_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
		{
			try
			{
				// Grid column indexes map one-to-one onto table columns. The trailing fill column
				// has no table column behind it, so it is left empty.
				if (e.RowIndex >= _dataSource.DefaultView.Count || e.ColumnIndex >= _dataSource.Columns.Count)
				{
					return;
				}

                // DateTime values are given a fixed format. Every other value uses its default
                // string.
                if (_dataSource.DefaultView[e.RowIndex][e.ColumnIndex] is DateTime)
                {
                    e.Value = ((DateTime)_dataSource.DefaultView[e.RowIndex][e.ColumnIndex]).ToString("yyyy-MM-dd HH:mm:ss");
                }
                else
                {
                    e.Value = _dataSource.DefaultView[e.RowIndex][e.ColumnIndex].ToString();
                }

            }
			catch (System.Exception e1)
			{
				LogFile.LogErr(e1.ToString());
			}
		}

		#region 进度条
		private void ShowProgress()
		{
			ProgressSelect.Visible = true;
			ProgressSelect.IsRunning = true;
			ProgressSelect.ProgressBarType = DevComponents.DotNetBar.eCircularProgressType.Dot;
			ProgressSelect.ProgressTextVisible = false;
		}

		private void HideProgress()
		{
			ProgressSelect.Visible = false;
			ProgressSelect.IsRunning = false;
			Refresh();

		}
		//==============

		#endregion

		/// <summary>
		/// 导出文件
		/// </summary>
		private void ToolStripMenuItemExport_Click(object sender, EventArgs e)
		{
			try
			{
				// In virtual mode the row count comes from UpdateListView, so an empty result
				// exports nothing.
				if (dataGridViewPrt == null || dataGridViewPrt.Rows.Count == 0)
				{
					return;
				}

				SaveFileDialog saveDlg = new SaveFileDialog();

				//添加导出数据的默认目录
				string strSaveLogInfoFile = IniFile.ReadDocuments("BTS.ini", "DefaultDir", "SaveLog", "", 1024);
				if ((string.IsNullOrWhiteSpace(strSaveLogInfoFile) == false)
					&& Directory.Exists(strSaveLogInfoFile))
				{
					saveDlg.InitialDirectory = strSaveLogInfoFile;
				}

				saveDlg.Filter = "*.csv|*.csv";
				if (saveDlg.ShowDialog() != DialogResult.OK)
				{
					return;
				}
				// Remembers the chosen folder in BTS.ini so the next export dialog opens there.
				IniFile.WriteDocuments("BTS.ini", "DefaultDir", "SaveLog", Path.GetDirectoryName(saveDlg.FileName));
				string csvFilePath = saveDlg.FileName;

				CsvStreamWriter csvWriter = new CsvStreamWriter(csvFilePath);

				//表头
				csvWriter[1, 1] = Resource.devID;
				// Row 1 holds the eleven headers. The csvWriter indexer is 1-based by row and
				// column.
				csvWriter[1, 2] = Resource.unitID;
				csvWriter[1, 3] = Resource.chlID;
				csvWriter[1, 4] = "化成名";
				csvWriter[1, 5] = Resource.barcode;
				csvWriter[1, 6] = "NG工步号";
				csvWriter[1, 7] = "电压";
				csvWriter[1, 8] = "电流";
				csvWriter[1, 9] = "保护码";
				csvWriter[1, 10] = "保护时间";
				csvWriter[1, 11] = "异常原因";
				//==============================================================================
				//数据
				int nRowCount = dataGridViewPrt.Rows.Count;
				// Data starts on row 2. Reading each cell's Value makes the virtual grid fire
				// CellValueNeeded for it, so values come from _dataSource. The hidden device-type
				// and test-id columns are not exported.
				int fromRow = 1;
				int column = 1;
				for (int iRow = 0; iRow < nRowCount; ++iRow)
				{
					fromRow++;
					column = 1;
					csvWriter[fromRow, column++] = dataGridViewPrt.Rows[iRow].Cells[Devid.Index].Value.ToString();
					csvWriter[fromRow, column++] = dataGridViewPrt.Rows[iRow].Cells[Unit.Index].Value.ToString();
					csvWriter[fromRow, column++] = dataGridViewPrt.Rows[iRow].Cells[ChlID.Index].Value.ToString();
					csvWriter[fromRow, column++] = dataGridViewPrt.Rows[iRow].Cells[FromName.Index].Value.ToString();
					csvWriter[fromRow, column++] = dataGridViewPrt.Rows[iRow].Cells[Barcode.Index].Value.ToString();
					csvWriter[fromRow, column++] = dataGridViewPrt.Rows[iRow].Cells[NGStep.Index].Value.ToString();
					csvWriter[fromRow, column++] = dataGridViewPrt.Rows[iRow].Cells[Volt.Index].Value.ToString();
					csvWriter[fromRow, column++] = dataGridViewPrt.Rows[iRow].Cells[Current.Index].Value.ToString();
					csvWriter[fromRow, column++] = dataGridViewPrt.Rows[iRow].Cells[ErrCode.Index].Value.ToString();
					csvWriter[fromRow, column++] = dataGridViewPrt.Rows[iRow].Cells[PrtTime.Index].Value.ToString();
					csvWriter[fromRow, column++] = dataGridViewPrt.Rows[iRow].Cells[ErrResion.Index].Value.ToString();

				}

				// The file is written only here, after all rows have been filled.
				csvWriter.Save(false);

				MessageBox.Show(string.Format(Resource.ExportDataFinish + "\r\n{0}", csvFilePath),
					Resource.tip,
					MessageBoxButtons.OK,
					MessageBoxIcon.Information);
			}
			catch (System.Exception ex)
			{
				LogFile.LogErr("ToolStripMenuItemExport_Click()" + ex.ToString());
			}
		}

		private void dataGridViewPrt_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			try
			{
				// Any parse failure in GetChl, or a missing download window, is caught and logged
				// below.
				DataGridViewRow row = dataGridViewPrt.Rows[e.RowIndex];

				Channel chl = GetChl(row);

				// A loopback server address launches the local BTSDA viewer directly instead of
				// queuing a download.
				if (chl.SvrIP == "127.0.0.1")
				{
					ViewDataBTSDAEx(_sysConfig, chl.SvrIP, chl.DevType, chl.DevID, chl.UnitID, chl.ChlID, chl.TestID, ProductVersion);
				}
				else if (_client.AllowDownloadNdc)
				{
					// When the client allows it, a save-as task is queued in the download window,
					// which is then brought to the front.
					_downLoadWnd.AddSaveAsNdaxTask(chl, "", "", false, true, SystemDA.ExportType.TimeInterval);
					ShowDownLoadWnd();
				}
				else
				{
					// Otherwise a download task is queued for this channel and test, and the file
					// is opened when it finishes.
					BTSDALib.Download.DownloadTaskItem item = new BTSDALib.Download.DownloadTaskItem();
					item.SvrIP = chl.SvrIP;
					item.DeviceType = chl.DevType;
					item.DevID = chl.DevID;
					item.UnitID = chl.UnitID;
					item.ChlID = chl.ChlID;
					item.TestID = chl.TestID;
					item.OpenWhenFinished = true;
					item.Language = _sysConfig.Language;
					// Device remarks are keyed as "SvrIP_DeviceType_DevID". A device with no entry
					// simply gets no remark.
					string strKey = string.Format("{0}_{1}_{2}", item.SvrIP, item.DeviceType, item.DevID);
					if (_sysConfig.DicDevRemark.ContainsKey(strKey))
					{
						item.DevRemark = _sysConfig.DicDevRemark[strKey];
					}
					_downLoadWnd.AddTask(item);

					ShowDownLoadWnd();
				}
			}
			catch (System.Exception ex)
			{
				LogFile.LogErr("dataGridViewPrt_CellContentDoubleClick()" + ex.ToString());
			}

		}

		public Channel GetChl(DataGridViewRow row)
		{
			Channel chl = new Channel();
			// The stored device type is parsed as a double and then narrowed to byte before the
			// enum cast.
			chl.DevType = (DevType.type)(byte)double.Parse(row.Cells[dev_type.Index].Value.ToString());
			chl.DevID = ushort.Parse(row.Cells[Devid.Index].Value.ToString());
			// For Plus device types, the unit and channel become one flat channel number with
			// eight channels per unit, and UnitID is left at its default. For example, unit 3 and
			// channel 5 give (3-1)*8+5 = 21.
			if (DevType.IsPlus(chl.DevType))
			{
				byte UnitID = byte.Parse(row.Cells[Unit.Index].Value.ToString());
				int nchl = int.Parse(row.Cells[ChlID.Index].Value.ToString());
				chl.ChlID = (UnitID - 1) * 8 + nchl;
			}
			else
			{
				chl.UnitID = byte.Parse(row.Cells[Unit.Index].Value.ToString());
				chl.ChlID = int.Parse(row.Cells[ChlID.Index].Value.ToString());
			}
			// The test id is read from the hidden testid column. The server always comes from
			// Client, not from the row.
			chl.TestID = uint.Parse(row.Cells[testid.Index].Value.ToString());
			chl.SvrIP = Client.SvrIP;
			return chl;
		}

		public static void ViewDataBTSDAEx(SysConfigParam sysConfig, string strSvrIP, DevType.type devType, ushort sDevID, byte btUnitID, int nChlID, uint nTestID, string strPrtVer)
		{
			// The path is wrapped in quotes so a startup folder that contains spaces stays a
			// single argument.
			string strFileName = "\"" + Application.StartupPath + "\\BTSDA.exe\"";

			// Each argument is a KEY=value pair separated by "####". The device type and language
			// are sent as their numeric values.
			string strArgment = string.Format("OPENLOCALBYCHL####DEVTYPE={0}" +
				"####DEVID={1}" +
				"####UNITID={2}####CHLID={3}" +
				"####TESTID={4}" +
				"####SVRIP={5}" +
				"####LANGUAGE={6}"
				, (byte)devType
				, sDevID
				, btUnitID
				, nChlID
				, nTestID
				, strSvrIP,
				(int)sysConfig.Language);

			LogFile.LogHit(strArgment);

			Process.Start(strFileName, strArgment);
		}



		private void ShowDownLoadWnd()
		{
			// A window that is already visible is only activated. A hidden one is shown and
			// restored if it was minimised.
			if (_downLoadWnd.Visible)
			{
				_downLoadWnd.Activate();
			}
			else
			{
				_downLoadWnd.Show();
				if (_downLoadWnd.WindowState == FormWindowState.Minimized)
				{
					_downLoadWnd.WindowState = FormWindowState.Normal;
				}
			}
		}

		private void toolStripMenuItem1_Click(object sender, EventArgs e)
		{
			ExportPic(chartBar, "Bar");
		}

		private void ExportPic(Chart chart, string strType)
		{
			try
			{
				SaveFileDialog saveFileDialog = new SaveFileDialog();
				saveFileDialog.FileName = strType;
				saveFileDialog.Filter = "*.png|*.png";
				if (saveFileDialog.ShowDialog() == DialogResult.OK)
				{
					// The image is saved as PNG under the chosen name. A cancelled dialog saves
					// nothing.
					chart.SaveImage(saveFileDialog.FileName, ChartImageFormat.Png);
				}
			}
			catch (System.Exception ex)
			{
				LogFile.LogErr("ExportPic()" + ex.ToString());
			}

		}

		public void RefreshLanguage()
		{
			// Sets the labels, menus and grid headers from the resource strings so they follow the
			// current language.
			lblDev.Text = Resource.devID;
			lblUnit.Text = Resource.unitID;
			lblChl.Text = Resource.chlID;
			lablbaocode.Text = Resource.barcode;
			lblErrcoode.Text = Resource.protectCode;
			lblStartTime.Text = Resource.beginTime;
			lblEndTime.Text = Resource.endTime;
			btnFind.Text = Resource.query;
			lblFind.Text = Resource.TotallyQueried;
			lblPrtCount.Text = Resource.exceptRec;

			toolStripMenuItem1.Text = Resource.exportImg;

			ToolStripMenuItemExport.Text = Resource.export;

			Devid.HeaderText = Resource.devID;
			Unit.HeaderText = Resource.unitID;
			ChlID.HeaderText = Resource.chlID;

			FromName.HeaderText = Resource.FormationName;
			Barcode.HeaderText = Resource.batteryBarcode;
			NGStep.HeaderText = Resource.ngStepID;
			Volt.HeaderText = Resource.volt;
			Current.HeaderText = Resource.curr;
			ErrCode.HeaderText = Resource.ErrCode;
			PrtTime.HeaderText = Resource.prtTime;
			ErrResion.HeaderText = Resource.errCause;
			dev_type.HeaderText = Resource.devType;
			testid.HeaderText = Resource.testID;
		}

	}

	public partial class PtrSChartDisplay : UserControl
	{
		#region 组件设计器生成的代码

		/// <summary> 
		/// 必需的设计器变量。
		/// </summary>
		private IContainer components = null;

		/// <summary> 
		/// 清理所有正在使用的资源。
		/// </summary>
		/// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
		protected override void Dispose(bool disposing)
		{
			// Disposes the designer-created components only on an explicit Dispose, not from a
			// finalizer.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region 组件设计器生成的代码



		/// <summary> 
		/// 设计器支持所需的方法 - 不要
		/// 使用代码编辑器修改此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PtrSChartDisplay));
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
			System.Windows.Forms.DataVisualization.Charting.Title title1 = new System.Windows.Forms.DataVisualization.Charting.Title();
			this.panel1 = new System.Windows.Forms.Panel();
			this.lblPrtCount = new System.Windows.Forms.Label();
			this.txtChl = new CommonCtrl.LimitTextBox();
			this.txtUnit = new CommonCtrl.LimitTextBox();
			this.txtDev = new CommonCtrl.LimitTextBox();
			this.lblUnit = new System.Windows.Forms.Label();
			this.dateTimePickerTo = new System.Windows.Forms.DateTimePicker();
			this.dateTimePickerFrom = new System.Windows.Forms.DateTimePicker();
			this.txtBarcode = new CommonCtrl.LimitTextBox();
			this.cboxErrcode = new System.Windows.Forms.ComboBox();
			this.lblFind = new System.Windows.Forms.Label();
			this.btnFind = new System.Windows.Forms.Button();
			this.lblStartTime = new System.Windows.Forms.Label();
			this.lblEndTime = new System.Windows.Forms.Label();
			this.lablbaocode = new System.Windows.Forms.Label();
			this.lblErrcoode = new System.Windows.Forms.Label();
			this.lblChl = new System.Windows.Forms.Label();
			this.lblDev = new System.Windows.Forms.Label();
			this.splitContainer1 = new System.Windows.Forms.SplitContainer();
			this.ProgressSelect = new DevComponents.DotNetBar.Controls.CircularProgress();
			this.dataGridViewPrt = new CommonCtrl.DataGridViewNF();
			this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.ToolStripMenuItemExport = new System.Windows.Forms.ToolStripMenuItem();
			this.chartBar = new System.Windows.Forms.DataVisualization.Charting.Chart();
			this.contextMenuStripExportPic = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.Devid = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Unit = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ChlID = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.FromName = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Barcode = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.NGStep = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Volt = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Current = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ErrCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.PrtTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ErrResion = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dev_type = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.testid = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewPrt)).BeginInit();
			this.contextMenuStrip1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.chartBar)).BeginInit();
			this.contextMenuStripExportPic.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.panel1.BackColor = System.Drawing.SystemColors.Control;
			this.panel1.Controls.Add(this.lblPrtCount);
			this.panel1.Controls.Add(this.txtChl);
			this.panel1.Controls.Add(this.txtUnit);
			this.panel1.Controls.Add(this.txtDev);
			this.panel1.Controls.Add(this.lblUnit);
			this.panel1.Controls.Add(this.dateTimePickerTo);
			this.panel1.Controls.Add(this.dateTimePickerFrom);
			this.panel1.Controls.Add(this.txtBarcode);
			this.panel1.Controls.Add(this.cboxErrcode);
			this.panel1.Controls.Add(this.lblFind);
			this.panel1.Controls.Add(this.btnFind);
			this.panel1.Controls.Add(this.lblStartTime);
			this.panel1.Controls.Add(this.lblEndTime);
			this.panel1.Controls.Add(this.lablbaocode);
			this.panel1.Controls.Add(this.lblErrcoode);
			this.panel1.Controls.Add(this.lblChl);
			this.panel1.Controls.Add(this.lblDev);
			this.panel1.Location = new System.Drawing.Point(752, 3);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(253, 585);
			this.panel1.TabIndex = 0;
			// 
			// lblPrtCount
			// 
			this.lblPrtCount.AutoSize = true;
			this.lblPrtCount.Location = new System.Drawing.Point(83, 409);
			this.lblPrtCount.Name = "lblPrtCount";
			this.lblPrtCount.Size = new System.Drawing.Size(53, 12);
			this.lblPrtCount.TabIndex = 48;
			this.lblPrtCount.Text = "异常记录";
			// 
			// txtChl
			// 
			this.txtChl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
			this.txtChl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtChl.Font = new System.Drawing.Font("微软雅黑", 9F);
			this.txtChl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
			this.txtChl.Location = new System.Drawing.Point(86, 116);
			this.txtChl.Name = "txtChl";
			this.txtChl.Size = new System.Drawing.Size(121, 23);
			this.txtChl.TabIndex = 47;
			this.txtChl.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtChl.TextEncode")));
			this.txtChl.TextInputType = CommonCtrl.LimitTextBox.InputType.Number;
			// 
			// txtUnit
			// 
			this.txtUnit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
			this.txtUnit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtUnit.Font = new System.Drawing.Font("微软雅黑", 9F);
			this.txtUnit.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
			this.txtUnit.Location = new System.Drawing.Point(86, 70);
			this.txtUnit.Name = "txtUnit";
			this.txtUnit.Size = new System.Drawing.Size(121, 23);
			this.txtUnit.TabIndex = 46;
			this.txtUnit.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtUnit.TextEncode")));
			this.txtUnit.TextInputType = CommonCtrl.LimitTextBox.InputType.Number;
			// 
			// txtDev
			// 
			this.txtDev.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
			this.txtDev.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtDev.Font = new System.Drawing.Font("微软雅黑", 9F);
			this.txtDev.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
			this.txtDev.Location = new System.Drawing.Point(86, 28);
			this.txtDev.Name = "txtDev";
			this.txtDev.Size = new System.Drawing.Size(121, 23);
			this.txtDev.TabIndex = 45;
			this.txtDev.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtDev.TextEncode")));
			this.txtDev.TextInputType = CommonCtrl.LimitTextBox.InputType.Number;
			// 
			// lblUnit
			// 
			this.lblUnit.AutoSize = true;
			this.lblUnit.Location = new System.Drawing.Point(14, 75);
			this.lblUnit.Name = "lblUnit";
			this.lblUnit.Size = new System.Drawing.Size(41, 12);
			this.lblUnit.TabIndex = 44;
			this.lblUnit.Text = "单元号";
			// 
			// dateTimePickerTo
			// 
			this.dateTimePickerTo.CustomFormat = "yyyy-MM-dd HH";
            this.dateTimePickerTo.Anchor = (AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right;
            this.dateTimePickerTo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dateTimePickerTo.Location = new System.Drawing.Point(86, 280);
			this.dateTimePickerTo.Name = "dateTimePickerTo";
			this.dateTimePickerTo.Size = new System.Drawing.Size(122, 21);
			this.dateTimePickerTo.TabIndex = 43;
			// 
			// dateTimePickerFrom
			// 
			this.dateTimePickerFrom.CustomFormat = "yyyy-MM-dd HH";
            this.dateTimePickerFrom.Anchor = (AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right;
            this.dateTimePickerFrom.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dateTimePickerFrom.Location = new System.Drawing.Point(87, 243);
			this.dateTimePickerFrom.Name = "dateTimePickerFrom";
			this.dateTimePickerFrom.Size = new System.Drawing.Size(122, 21);
			this.dateTimePickerFrom.TabIndex = 42;
			this.dateTimePickerFrom.Value = new System.DateTime(2020, 8, 8, 14, 53, 28, 971);
			// 
			// txtBarcode
			// 
			this.txtBarcode.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
			this.txtBarcode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtBarcode.Font = new System.Drawing.Font("微软雅黑", 9F);
			this.txtBarcode.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
			this.txtBarcode.Location = new System.Drawing.Point(86, 163);
			this.txtBarcode.Name = "txtBarcode";
			this.txtBarcode.Size = new System.Drawing.Size(121, 23);
			this.txtBarcode.TabIndex = 12;
			this.txtBarcode.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtBarcode.TextEncode")));
			this.txtBarcode.TextInputType = CommonCtrl.LimitTextBox.InputType.Number;
			// 
			// cboxErrcode
			// 
			this.cboxErrcode.FormattingEnabled = true;
			this.cboxErrcode.Location = new System.Drawing.Point(86, 204);
			this.cboxErrcode.Name = "cboxErrcode";
			this.cboxErrcode.Size = new System.Drawing.Size(121, 20);
			this.cboxErrcode.TabIndex = 11;
			// 
			// lblFind
			// 
			this.lblFind.AutoSize = true;
			this.lblFind.Location = new System.Drawing.Point(12, 409);
			this.lblFind.Name = "lblFind";
			this.lblFind.Size = new System.Drawing.Size(65, 12);
			this.lblFind.TabIndex = 8;
			this.lblFind.Text = "共查询到：";
			// 
			// btnFind
			// 
			this.btnFind.Location = new System.Drawing.Point(86, 334);
			this.btnFind.Name = "btnFind";
			this.btnFind.Size = new System.Drawing.Size(75, 23);
			this.btnFind.TabIndex = 7;
			this.btnFind.Text = "查询";
			this.btnFind.UseVisualStyleBackColor = true;
			this.btnFind.Click += new System.EventHandler(this.btnFind_Click);
			// 
			// lblStartTime
			// 
			this.lblStartTime.AutoSize = true;
			this.lblStartTime.Location = new System.Drawing.Point(13, 249);
			this.lblStartTime.Name = "lblStartTime";
			this.lblStartTime.Size = new System.Drawing.Size(53, 12);
			this.lblStartTime.TabIndex = 5;
			this.lblStartTime.Text = "开始时间";
			// 
			// lblEndTime
			// 
			this.lblEndTime.AutoSize = true;
			this.lblEndTime.Location = new System.Drawing.Point(12, 286);
			this.lblEndTime.Name = "lblEndTime";
			this.lblEndTime.Size = new System.Drawing.Size(53, 12);
			this.lblEndTime.TabIndex = 4;
			this.lblEndTime.Text = "结束时间";
			// 
			// lablbaocode
			// 
			this.lablbaocode.AutoSize = true;
			this.lablbaocode.Location = new System.Drawing.Point(14, 172);
			this.lablbaocode.Name = "lablbaocode";
			this.lablbaocode.Size = new System.Drawing.Size(29, 12);
			this.lablbaocode.TabIndex = 3;
			this.lablbaocode.Text = "条码";
			// 
			// lblErrcoode
			// 
			this.lblErrcoode.AutoSize = true;
			this.lblErrcoode.Location = new System.Drawing.Point(12, 207);
			this.lblErrcoode.Name = "lblErrcoode";
			this.lblErrcoode.Size = new System.Drawing.Size(41, 12);
			this.lblErrcoode.TabIndex = 2;
			this.lblErrcoode.Text = "保护码";
			// 
			// lblChl
			// 
			this.lblChl.AutoSize = true;
			this.lblChl.Location = new System.Drawing.Point(12, 121);
			this.lblChl.Name = "lblChl";
			this.lblChl.Size = new System.Drawing.Size(41, 12);
			this.lblChl.TabIndex = 1;
			this.lblChl.Text = "通道号";
			// 
			// lblDev
			// 
			this.lblDev.AutoSize = true;
			this.lblDev.Location = new System.Drawing.Point(13, 33);
			this.lblDev.Name = "lblDev";
			this.lblDev.Size = new System.Drawing.Size(41, 12);
			this.lblDev.TabIndex = 0;
			this.lblDev.Text = "设备号";
			// 
			// splitContainer1
			// 
			this.splitContainer1.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left) | AnchorStyles.Right;
			this.splitContainer1.BackColor = System.Drawing.SystemColors.Control;
			this.splitContainer1.Location = new System.Drawing.Point(3, 3);
			this.splitContainer1.Name = "splitContainer1";
			this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// splitContainer1.Panel1
			// 
			this.splitContainer1.Panel1.BackColor = System.Drawing.SystemColors.Control;
			this.splitContainer1.Panel1.Controls.Add(this.ProgressSelect);
			this.splitContainer1.Panel1.Controls.Add(this.dataGridViewPrt);
			this.splitContainer1.Panel1.Margin = new System.Windows.Forms.Padding(2);
			this.splitContainer1.Panel1.Padding = new System.Windows.Forms.Padding(2);
			// 
			// splitContainer1.Panel2
			// 
			this.splitContainer1.Panel2.BackColor = System.Drawing.SystemColors.Control;
			this.splitContainer1.Panel2.Controls.Add(this.chartBar);
			this.splitContainer1.Panel2.Margin = new System.Windows.Forms.Padding(2);
			this.splitContainer1.Panel2.Padding = new System.Windows.Forms.Padding(2);
			this.splitContainer1.Size = new System.Drawing.Size(743, 588);
			this.splitContainer1.SplitterDistance = 351;
			this.splitContainer1.TabIndex = 1;
			// 
			// ProgressSelect
			// 
			this.ProgressSelect.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.ProgressSelect.BackColor = System.Drawing.Color.Transparent;
			// 
			// 
			// 
			this.ProgressSelect.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.ProgressSelect.Location = new System.Drawing.Point(304, 183);
			this.ProgressSelect.Name = "ProgressSelect";
			this.ProgressSelect.ProgressBarType = DevComponents.DotNetBar.eCircularProgressType.Dot;
			this.ProgressSelect.ProgressColor = System.Drawing.Color.LawnGreen;
			this.ProgressSelect.Size = new System.Drawing.Size(115, 115);
			this.ProgressSelect.Style = DevComponents.DotNetBar.eDotNetBarStyle.OfficeXP;
			this.ProgressSelect.TabIndex = 29;
			this.ProgressSelect.Visible = false;
			// 
			// dataGridViewPrt
			// 
			this.dataGridViewPrt.AllowUserToAddRows = false;
			this.dataGridViewPrt.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(247)))), ((int)(((byte)(236)))));
			((CommonCtrl.NwCtrlEx.NwDataGridView)(this.dataGridViewPrt)).bWhetherWrap = System.Windows.Forms.DataGridViewTriState.True;
			((CommonCtrl.NwCtrlEx.NwDataGridView)(this.dataGridViewPrt)).bIntervalColor = false;
			((CommonCtrl.NwCtrlEx.NwDataGridView)(this.dataGridViewPrt)).bNeedDisableGray = false;
			this.dataGridViewPrt.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.dataGridViewPrt.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
			dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 9F);
			dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dataGridViewPrt.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
			this.dataGridViewPrt.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridViewPrt.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Devid,
            this.Unit,
            this.ChlID,
            this.FromName,
            this.Barcode,
            this.NGStep,
            this.Volt,
            this.Current,
            this.ErrCode,
            this.PrtTime,
            this.ErrResion,
            this.dev_type,
            this.testid,
            this.Column1});
			this.dataGridViewPrt.ContextMenuStrip = this.contextMenuStrip1;
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 9F);
			dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
			dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
			dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
			dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.dataGridViewPrt.DefaultCellStyle = dataGridViewCellStyle2;
			this.dataGridViewPrt.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dataGridViewPrt.EnableHeadersVisualStyles = false;
			this.dataGridViewPrt.Font = new System.Drawing.Font("微软雅黑", 9F);
			this.dataGridViewPrt.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
			this.dataGridViewPrt.Location = new System.Drawing.Point(2, 2);
			this.dataGridViewPrt.Name = "dataGridViewPrt";
			this.dataGridViewPrt.ReDrawHead = false;
			dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle3.Font = new System.Drawing.Font("微软雅黑", 9F);
			dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
			dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
			dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
			dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dataGridViewPrt.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
			this.dataGridViewPrt.RowTemplate.Height = 23;
			this.dataGridViewPrt.Size = new System.Drawing.Size(739, 347);
			this.dataGridViewPrt.TabIndex = 0;
			this.dataGridViewPrt.VirtualMode = true;
			this.dataGridViewPrt.CellContentDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewPrt_CellContentDoubleClick);
			this.dataGridViewPrt.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dataGridViewPrt_CellValueNeeded);
			// 
			// contextMenuStrip1
			// 
			this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItemExport});
			this.contextMenuStrip1.Name = "contextMenuStrip1";
			this.contextMenuStrip1.Size = new System.Drawing.Size(101, 26);
			// 
			// ToolStripMenuItemExport
			// 
			this.ToolStripMenuItemExport.Name = "ToolStripMenuItemExport";
			this.ToolStripMenuItemExport.Size = new System.Drawing.Size(100, 22);
			this.ToolStripMenuItemExport.Text = "导出";
			this.ToolStripMenuItemExport.Click += new System.EventHandler(this.ToolStripMenuItemExport_Click);
			// 
			// chartBar
			// 
			this.chartBar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(247)))), ((int)(((byte)(236)))));
			this.chartBar.Dock = System.Windows.Forms.DockStyle.Fill;
			legend1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(247)))), ((int)(((byte)(236)))));
			legend1.Name = "Legend1";
			this.chartBar.Legends.Add(legend1);
			this.chartBar.Location = new System.Drawing.Point(2, 2);
			this.chartBar.Margin = new System.Windows.Forms.Padding(2);
			this.chartBar.Name = "chartBar";
			this.chartBar.Padding = new System.Windows.Forms.Padding(2);
			this.chartBar.Size = new System.Drawing.Size(739, 229);
			this.chartBar.TabIndex = 1;
			this.chartBar.Text = "chart1";
			title1.Name = "Title1";
			title1.Text = "异常统计图";
			this.chartBar.Titles.Add(title1);
			// 
			// contextMenuStripExportPic
			// 
			this.contextMenuStripExportPic.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1});
			this.contextMenuStripExportPic.Name = "contextMenuStripExportPic";
			this.contextMenuStripExportPic.Size = new System.Drawing.Size(125, 26);
			// 
			// toolStripMenuItem1
			// 
			this.toolStripMenuItem1.Name = "toolStripMenuItem1";
			this.toolStripMenuItem1.Size = new System.Drawing.Size(124, 22);
			this.toolStripMenuItem1.Text = "导出图片";
			this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
			// 
			// Devid
			// 
			this.Devid.HeaderText = "设备号";
			this.Devid.Name = "Devid";
			this.Devid.Width = 70;
			// 
			// Unit
			// 
			this.Unit.HeaderText = "单元号";
			this.Unit.Name = "Unit";
			this.Unit.Width = 70;
			// 
			// ChlID
			// 
			this.ChlID.HeaderText = "通道号";
			this.ChlID.Name = "ChlID";
			this.ChlID.Width = 70;
			// 
			// FromName
			// 
			this.FromName.HeaderText = "化成名";
			this.FromName.Name = "FromName";
			this.FromName.Width = 170;
			// 
			// Barcode
			// 
			this.Barcode.HeaderText = "电芯条码";
			this.Barcode.Name = "Barcode";
			this.Barcode.Width = 120;
			// 
			// NGStep
			// 
			this.NGStep.HeaderText = "NG工步号";
			this.NGStep.Name = "NGStep";
			this.NGStep.Width = 90;
			// 
			// Volt
			// 
			this.Volt.HeaderText = "电压";
			this.Volt.Name = "Volt";
			this.Volt.Width = 70;
			// 
			// Current
			// 
			this.Current.HeaderText = "电流";
			this.Current.Name = "Current";
			this.Current.Width = 70;
			// 
			// ErrCode
			// 
			this.ErrCode.HeaderText = "异常代码";
			this.ErrCode.Name = "ErrCode";
			this.ErrCode.Width = 80;
			// 
			// PrtTime
			// 
			this.PrtTime.HeaderText = "保护时间";
			this.PrtTime.Name = "PrtTime";
			this.PrtTime.Width = 130;
			// 
			// ErrResion
			// 
			this.ErrResion.HeaderText = "异常原因";
			this.ErrResion.Name = "ErrResion";
			this.ErrResion.Width = 200;
			// 
			// dev_type
			// 
			this.dev_type.HeaderText = "设备类型";
			this.dev_type.Name = "dev_type";
			this.dev_type.Visible = false;
			// 
			// testid
			// 
			this.testid.HeaderText = "测试ID";
			this.testid.Name = "testid";
			this.testid.Visible = false;
			// 
			// Column1
			// 
			this.Column1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.Column1.HeaderText = "";
			this.Column1.Name = "Column1";
			// 
			// PtrSChartDisplay
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Control;
			this.Controls.Add(this.splitContainer1);
			this.Controls.Add(this.panel1);
			this.Name = "PtrSChartDisplay";
			this.Size = new System.Drawing.Size(1008, 591);
			this.Load += new System.EventHandler(this.PtrSChartDisplay_Load);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
			this.splitContainer1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewPrt)).EndInit();
			this.contextMenuStrip1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.chartBar)).EndInit();
			this.contextMenuStripExportPic.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.SplitContainer splitContainer1;
		private System.Windows.Forms.DataVisualization.Charting.Chart chartBar;
		private DataGridViewNF dataGridViewPrt;
		private LimitTextBox txtBarcode;
		private System.Windows.Forms.ComboBox cboxErrcode;
		private System.Windows.Forms.Label lblFind;
		private System.Windows.Forms.Button btnFind;
		private System.Windows.Forms.Label lblStartTime;
		private System.Windows.Forms.Label lblEndTime;
		private System.Windows.Forms.Label lablbaocode;
		private System.Windows.Forms.Label lblErrcoode;
		private System.Windows.Forms.Label lblChl;
		private System.Windows.Forms.Label lblDev;
		private System.Windows.Forms.DateTimePicker dateTimePickerFrom;
		private System.Windows.Forms.DateTimePicker dateTimePickerTo;
		private System.Windows.Forms.Label lblUnit;
		private LimitTextBox txtChl;
		private LimitTextBox txtUnit;
		private LimitTextBox txtDev;
		private System.Windows.Forms.Label lblPrtCount;
		private DevComponents.DotNetBar.Controls.CircularProgress ProgressSelect;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
		private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemExport;
		private System.Windows.Forms.ContextMenuStrip contextMenuStripExportPic;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
		/// <summary>
		/// The first thirteen columns are added to the grid in the same order as the SELECT's
		/// columns. CellValueNeeded and the CSV export depend on that order, and Column1 is a
		/// fourteenth fill-width column with no data.
		/// </summary>
		private System.Windows.Forms.DataGridViewTextBoxColumn Devid;
		private System.Windows.Forms.DataGridViewTextBoxColumn Unit;
		private System.Windows.Forms.DataGridViewTextBoxColumn ChlID;
		private System.Windows.Forms.DataGridViewTextBoxColumn FromName;
		private System.Windows.Forms.DataGridViewTextBoxColumn Barcode;
		private System.Windows.Forms.DataGridViewTextBoxColumn NGStep;
		private System.Windows.Forms.DataGridViewTextBoxColumn Volt;
		private System.Windows.Forms.DataGridViewTextBoxColumn Current;
		private System.Windows.Forms.DataGridViewTextBoxColumn ErrCode;
		private System.Windows.Forms.DataGridViewTextBoxColumn PrtTime;
		private System.Windows.Forms.DataGridViewTextBoxColumn ErrResion;
		private System.Windows.Forms.DataGridViewTextBoxColumn dev_type;
		private System.Windows.Forms.DataGridViewTextBoxColumn testid;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
	}
}
#endregion
