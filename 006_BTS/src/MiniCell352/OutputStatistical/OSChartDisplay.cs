/*
 * Lets the user pick fixture or date statistics and a date range, then queries the monthly output
 * tables on a background thread and turns the rows into totals, summary labels and two charts.
 * btnFind_Click validates the range, shows the progress ring and starts DoSelect. DoSelect reads
 * every month the range touches, groups the rows by formation name and hands the list to
 * OnEndSelect, which calls UpdateCurve on the UI thread. UpdateCurve clears _listTimeSortingData,
 * one of the GetTestCountBy methods fills it and calls Setstatistics, and pieShow then draws both
 * charts from that same list.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using AutoLine;
using Common;
using Network;

namespace BTS.MiniCell352.OutputStatistical
{
    public partial class OSChartDisplay : UserControl
    {
        /// <summary>
        /// RefreshLanguage must follow InitializeComponent because it sets text on the controls
        /// created there and replaces the chart title.
        /// </summary>
        public OSChartDisplay()
        {
            InitializeComponent();
            RefreshLanguage();
        }

        /// <summary>
        /// DoSelect runs its queries against this client's SvrIP; when it is null or not connected,
        /// the query returns no data.
        /// </summary>
        Client _client = null;
        public Client Client
        {
            get
            {
                return _client;
            }
            set
            {
                _client = value;
            }
        }

        /// <summary>
        /// Keeps only the date part of the picker, even though the picker also shows the hour, e.g.
        /// a picker value of 2020-08-08 14:00 gives 2020-08-08 00:00:00.
        /// </summary>
        public DateTime StartTime
        {
            get
            {
                return new DateTime(dateTimePickerFrom.Value.Year, dateTimePickerFrom.Value.Month, dateTimePickerFrom.Value.Day, 00, 00, 00);
            }
        }

        /// <summary>
        /// Pushes the To date to 23:59:59, so the queried range covers both end dates in full.
        /// </summary>
        public DateTime EndTime
        {
            get
            {
                return new DateTime(dateTimePickerTo.Value.Year, dateTimePickerTo.Value.Month, dateTimePickerTo.Value.Day, 23, 59, 59);
            }
        }
        /// <summary>
        /// RealTotalFixCount from this config sets how many fixtures GetTestCountByFix reports.
        /// </summary>
        public AutoLineSysConfig _Config = new AutoLineSysConfig();
        /// <summary>
        /// Set to a new thread on each query.
        /// </summary>
        Thread _thread;
        /// <summary>
        /// Running count of rows fetched across all monthly tables in one query; DoSelect resets it
        /// to zero at the start.
        /// </summary>
        private int _chlCount;
        /// <summary>
        /// One entry per fixture or per day. The GetTestCountBy methods fill it, and Setstatistics
        /// and pieShow read it.
        /// </summary>
        private List<TimeSortingData> _listTimeSortingData = new List<TimeSortingData>();
        /// <summary>
        /// Resets the labels and chart title to their defaults before new results arrive, then
        /// queries off the UI thread. IsBackground keeps the thread from holding the process open.
        /// </summary>
        private void btnFind_Click(object sender, EventArgs e)
        {
            if (TimeCheck() == false)
            {
                return;
            }

            RefreshLanguage();
            ShowProgress();
            _thread = new Thread(this.DoSelect);
            _thread.IsBackground = true;
            _thread.Start();
        }
        /// <summary>
        /// 查询参数检查 
        /// </summary>
        /// <returns></returns>
        private bool TimeCheck()
        {
            // Start is midnight and End is 23:59:59, so Days equals the difference between the
            // dates. The 1st to the 31st gives 30 and passes; the 1st to the same day a month
            // later in a 31-day month gives 31 and is rejected.
            if ((EndTime - StartTime).Days > 30)
            {
                MessageBox.Show(Common.Resource.Resource.QueryDaysSmall);
                return false;
            }

            // Index 1 is date statistics, set up in OSChartDisplay_Load. It needs two different
            // dates; the same From and To date gives Days 0.
            if (cbBoxCK.SelectedIndex == 1)
            {
                if ((EndTime - StartTime).Days < 1)
                {
                    MessageBox.Show(Common.Resource.Resource.TwoDayData);
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// 数据库查询数据
        /// </summary>
        private void DoSelect()
        {

            // With no usable client, an empty list still goes through OnEndSelect, so UpdateCurve
            // runs and the progress ring is hidden.
            if (null == _client || !_client.Connected)
            {
                OnEndSelect(new List<OutPutResult>());
                return;
            }

            List<OutPutResult> listOutPutResult = new List<OutPutResult>();
            List<OutPutResultItem> listResultItem = new List<OutPutResultItem>();
            try
            {
                DateTime _queryStart = StartTime;
                DateTime _queryEnd = EndTime;
                _chlCount = 0;
                // Steps one month at a time from the start month until the year and month pass the
                // end's. Only year and month are compared and used, so AddMonths clamping a day
                // such as the 31st does no harm. E.g. 2020-08-20 to 2020-09-05 visits _202008 and
                // _202009.
                for (DateTime _searchTime = _queryStart;
                        !(
                                        (_searchTime.Year > _queryEnd.Year)
                                        || (_searchTime.Year == _queryEnd.Year && _searchTime.Month > _queryEnd.Month)
                                    );
                        _searchTime = _searchTime.AddMonths(1))
                {
                    // Each month's rows live in their own table, named by the _yyyyMM suffix.
                    string tableName = "OutputStatistics" + _searchTime.ToString("_yyyyMM");
                    string strSql = "select * from " + tableName;
                    strSql += " where ";
                    // Every monthly table gets the full range filter, with both bounds inclusive,
                    // in yyyy-MM-dd HH:mm:ss form.
                    strSql += " upd_dt >= " + string.Format("'{0:D4}-{1:D2}-{2:D2} {3:D2}:{4:D2}:{5:D2}'", _queryStart.Year, _queryStart.Month, _queryStart.Day, _queryStart.Hour, _queryStart.Minute, _queryStart.Second) + " and upd_dt <= " + string.Format("'{0:D4}-{1:D2}-{2:D2} {3:D2}:{4:D2}:{5:D2}'", _queryEnd.Year, _queryEnd.Month, _queryEnd.Day, _queryEnd.Hour, _queryEnd.Minute, _queryEnd.Second);
                    strSql += " order by upd_dt desc";
                    DataView dv = Common.MySqlHelper.Execute(_client.SvrIP, strSql, false);
                    // A null view adds nothing for that month, and the loop goes on to the next.
                    if (dv != null)
                    {
                        for (int i = 0; i < dv.Count; i++)
                        {
                            OutPutResultItem item = new OutPutResultItem();
                            item.FormationName = Common.Sql.ParseStr(dv, i, "formation_name");
                            item.FixID = Common.Sql.ParseInt32(dv, i, "fix_id");
                            item.Result = Common.Sql.ParseInt32(dv, i, "result");
                            item.DevID = Common.Sql.ParseInt32(dv, i, "dev_id");
                            item.UintID = Common.Sql.ParseInt32(dv, i, "unit_id");
                            item.StartTime = Common.Sql.ParseStr(dv, i, "start_time");
                            item.TableName = tableName;
                            listResultItem.Add(item);
                        }
                        _chlCount += dv.Count;
                    }
                }
                // The return still runs the finally block, so OnEndSelect also gets the empty list
                // and the charts are redrawn empty.
                if (_chlCount == 0 || listResultItem == null || listResultItem.Count == 0)
                {
                    HideProgress();
                    MessageBox.Show(Common.Resource.Resource.NoMatchingDataFound, Common.Resource.Resource.tip, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // Each formation name becomes one OutPutResult whose ChlCount is its row count.
                // Rows were appended month by month in ascending order, newest first within a
                // month, so the fields come from the newest row of the earliest month holding that
                // name.
                var sort = listResultItem.GroupBy(table => table.FormationName).Select(newtable => newtable);
                foreach (IGrouping<string, OutPutResultItem> item in sort)
                {
                    OutPutResult BoxResult = new OutPutResult();
                    BoxResult.FormationName = item.Key;
                    List<OutPutResultItem> listFixItem = item.ToList();
                    BoxResult.FixID = listFixItem[0].FixID;
                    BoxResult.TableName = listFixItem[0].TableName;
                    BoxResult.UnitID = listFixItem[0].UintID;
                    BoxResult.UpdateTime = listFixItem[0].StartTime;
                    BoxResult.ChlCount = listFixItem.Count;
                    listOutPutResult.Add(BoxResult);
                }
            }
            catch (ThreadAbortException)
            {
                // do nothing
            }
            catch (Exception e)
            {
                LogFile.LogErr(e.ToString());
            }
            finally
            {
                // Runs on success, on an empty result and after a logged exception alike, so the
                // UI always gets a list, possibly empty or partial.
                OnEndSelect(listOutPutResult);
            }
        }

        /// <summary>
        /// Matches UpdateCurve's signature so it can be passed to Control.Invoke.
        /// </summary>
        private delegate void UpdateListDelegate(Object obj1);


        /// <summary>
        /// Invoke blocks this worker thread until UpdateCurve has finished on the UI thread. It is
        /// skipped when the control is disposed or has no window handle yet.
        /// </summary>
        private void OnEndSelect(List<OutPutResult> listOutPutResult)
        {
            try
            {
                if (!this.IsDisposed && this.IsHandleCreated)
                {
                    UpdateListDelegate del = new UpdateListDelegate(UpdateCurve);
                    this.Invoke(del, listOutPutResult);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// 数据库查询完成刷新界面
        /// </summary>
        /// <param name="obj"></param>
        private void UpdateCurve(Object obj)
        {
            // The combo box is read now, when the query completes, not when Find was clicked. With
            // neither index selected, nothing is drawn but the progress ring is still hidden.
            List<OutPutResult> listOutPutResult = obj as List<OutPutResult>;
            _listTimeSortingData.Clear();

            if (cbBoxCK.SelectedIndex == 0)
            {
                GetTestCountByFix(listOutPutResult);
                pieShow(true);
            }
            else if (cbBoxCK.SelectedIndex == 1)
            {
                GetTestCountByTime(listOutPutResult);
                pieShow(false);
            }

            HideProgress();

        }

        /// <summary>
        /// 根据日期 计算产量
        /// </summary>
        /// <param name="listOutPutResult"></param>
        private void GetTestCountByTime(List<OutPutResult> listOutPutResult)
        {
            // The buckets run from each dt up to, but not including, dis.IncrementalTime(dt),
            // starting at StartTime and going through EndTime.
            OSCurveDisplay dis = new OSCurveDisplay();

            // Sorted by time so the inner loop can stop early once an item lies past the current
            // bucket.
            List<OutPutResult> listResult = listOutPutResult.OrderBy(a => Convert.ToDateTime(a.UpdateTime)).ToList();

            // An empty list returns before Setstatistics, which needs at least one entry for Max
            // and Min. The labels then keep their RefreshLanguage defaults, and pieShow draws
            // charts with no points.
            if (listResult.Count < 1)
            {
                return;
            }

            DateTime _queryStart = StartTime;
            DateTime _queryEnd = EndTime;

            string strErrTip = string.Empty;

            for (DateTime dt = _queryStart; dt <= _queryEnd; dt = dis.IncrementalTime(dt))
            {
                TimeSortingData timeSortingData = new TimeSortingData();
                timeSortingData.strTimePoint = dt.ToString("yyyy-MM-dd");
                int nCount = 0;
                foreach (OutPutResult item in listResult)
                {
                    DateTime dtByDay = Convert.ToDateTime(item.UpdateTime);
                    if (dtByDay >= dt && dtByDay < dis.IncrementalTime(dt))
                    {
                        nCount += item.ChlCount;
                    }

                    // Every later item is even newer because the list is sorted, so scanning
                    // further cannot add to this bucket.
                    if (dtByDay > dis.IncrementalTime(dt))
                    {
                        break;
                    }
                }

                // Empty days collect into a comma list such as "2020-08-09,2020-08-10," for the
                // warning label.
                if (nCount == 0)
                {
                    strErrTip += dt.ToString("yyyy-MM-dd") + ",";
                }
                timeSortingData.TotalCount = nCount;
                _listTimeSortingData.Add(timeSortingData);
            }
            Setstatistics(strErrTip, false);
        }
        /// <summary>
        /// 根据治具号 计算产量
        /// </summary>
        /// <param name="listOutPutResult"></param>
        private void GetTestCountByFix(List<OutPutResult> listOutPutResult)
        {
            // One bucket per fixture number from 1 to RealTotalFixCount. Results whose FixID is
            // outside that range are not counted.
            OSCurveDisplay dis = new OSCurveDisplay();

            List<OutPutResult> listResult = listOutPutResult.OrderBy(a => a.FixID).ToList();


            string strFixErrTip = string.Empty;

            if (listResult.Count < 1)
            {
                return;
            }

            for (int i = 1; i <= _Config.RealTotalFixCount; i++)
            {
                TimeSortingData timeSortingData = new TimeSortingData();
                timeSortingData.strTimePoint = Common.Resource.Resource.fixture + i.ToString();
                int nCount = 0;
                foreach (OutPutResult item in listResult)
                {
                    DateTime dtByDay = Convert.ToDateTime(item.UpdateTime);
                    if (item.FixID == i)
                    {
                        nCount += item.ChlCount;
                    }
                }

                // Fixtures with no output collect into a comma list for the warning label.
                if (nCount == 0)
                {
                    strFixErrTip += Common.Resource.Resource.fixture + i.ToString() + ",";
                }
                timeSortingData.TotalCount = nCount;
                _listTimeSortingData.Add(timeSortingData);
            }
            Setstatistics(strFixErrTip, true);
        }
        /// <summary>
        /// 统计信息计算
        /// </summary>
        /// <param name="strErrTip"></param>
        /// <param name="bFix"></param>
        private void Setstatistics(string strErrTip, bool bFix)
        {
            // Expects _listTimeSortingData to be non-empty, since Max, Min and Average throw on an
            // empty sequence. The red warning shows only when the tip has non-space text.
            string sr1 = string.Empty;
            if (!string.IsNullOrWhiteSpace(strErrTip))
            {
                if (bFix)
                {
                    sr1 = string.Format(Common.Resource.Resource1.FixIsNorml, strErrTip);
                }
                else
                {
                    sr1 = string.Format(Common.Resource.Resource1.DatyIsproduct, strErrTip);
                }
                lblErrtip.Visible = true;
                lblErrtip.Text = sr1;
                lblErrtip.ForeColor = Color.Red;
            }
            else
            {
                lblErrtip.Visible = false;
            }
            int nMax = _listTimeSortingData.Select(p => p.TotalCount).Max();
            int nMin = _listTimeSortingData.Select(p => p.TotalCount).Min();
            // First picks the earliest entry with that total, so ties go to the lowest fixture
            // number or the earliest day.
            string strMaxDay = _listTimeSortingData.First(p => p.TotalCount == nMax).strTimePoint;
            string strMinDay = _listTimeSortingData.First(p => p.TotalCount == nMin).strTimePoint;

            // The int cast truncates, e.g. totals 3, 4 and 4 average 3.67 and show as 3.
            int nMean = (int)_listTimeSortingData.Select(p => p.TotalCount).Average();

            lblAllOut.Text = string.Format(Common.Resource.Resource1.TotalOutput, _listTimeSortingData.Select(p => p.TotalCount).Sum());

            lblStatistics.Text = string.Format(Common.Resource.Resource2.StatisticsSummary, StartTime.ToString("yyyy-MM-dd"), EndTime.ToString("yyyy-MM-dd"));
            if (bFix)
            {
                lblMax.Text = string.Format(Common.Resource.Resource2.FixMaxOutPut, strMaxDay, nMax);
                lblMin.Text = string.Format(Common.Resource.Resource2.FixMinOutPut, strMinDay, nMin);
                lblAvrge.Text = string.Format(Common.Resource.Resource1.EachFixAvgeOut, nMean);
            }
            else
            {
                lblMax.Text = string.Format(Common.Resource.Resource2.DateMaxOut, strMaxDay, nMax);
                lblMin.Text = string.Format(Common.Resource.Resource2.DateMinOut, strMinDay, nMin);
                lblAvrge.Text = string.Format(Common.Resource.Resource1.EveryDayOut, nMean);
            }

        }


        /// <summary>
        /// 图像显示
        /// </summary>
        /// <param name="bIsFix"></param>
        private void pieShow(bool bIsFix)
        {
            // Areas and series are rebuilt on every call, so earlier results never mix with new
            // ones. The designer legend at index 0 is reused.
            chartPie.Series.Clear();
            chartPie.ChartAreas.Clear();
            ChartArea chartPieArea = new ChartArea();
            chartPie.ChartAreas.Add(chartPieArea);

            chartPie.ChartAreas[0].BackColor = Color.FromArgb(251, 247, 236);
            chartPie.Legends[0].BackColor = Color.FromArgb(251, 247, 236);

            const string series = "优率";
            chartPie.Series.Add(series);
            chartPie.Series[series].ChartType = SeriesChartType.Doughnut;
            // #VALX and #PERCENT are chart keywords, filled in with each point's X label and its
            // share of the whole doughnut.
            chartPie.Series[series].LegendText = "#VALX:#PERCENT";
            chartPie.Series[series].Label = "#VALX:#PERCENT";
            chartPie.Series[series].IsXValueIndexed = false;
            chartPie.Series[series].IsValueShownAsLabel = true;
            chartPie.Series[series]["PieLineColor"] = "Black";
            chartPie.Series[series]["PieLabelStyle"] = "Outside";
            chartPie.Series[series].ToolTip = "#VALX";
            chartPie.Series[series].Palette = ChartColorPalette.Bright;
            chartPie.BackColor = Color.FromArgb(251, 247, 236);

            foreach (TimeSortingData item in _listTimeSortingData)
            {
                chartPie.Series[series].Points.AddXY(item.strTimePoint + "占比", item.TotalCount);
            }


            chartBar.Series.Clear();
            chartBar.ChartAreas.Clear();
            ChartArea chartBarArea = new ChartArea();
            chartBar.ChartAreas.Add(chartBarArea);

            ChartArea area = chartBar.ChartAreas[0];
            // An interval of 1 labels every fixture or day on the X axis, not just some of them.
            area.AxisX.Interval = 1;
            area.AxisX.LabelStyle.Font = new Font("宋体", 9, FontStyle.Regular);
            area.AxisX.IsLabelAutoFit = true;
            area.AxisX.MajorGrid.Enabled = false;
            area.AxisY.MajorGrid.Enabled = false;
            area.BackColor = Color.FromArgb(251, 247, 236);

            const string series1 = "优率";
            chartBar.Series.Add(series1);

            // Fixtures are shown as columns and days as a line.
            if (bIsFix)
            {
                chartBar.Series[series1].ChartType = SeriesChartType.Column;

                // Titles[0] is the title that RefreshLanguage re-adds before each query. The dates
                // come from the raw picker values but match the days of StartTime and EndTime.
                chartBar.Titles[0].Text = string.Format(Common.Resource.Resource2.EachFixStatis, dateTimePickerFrom.Value.ToString("yyyy-MM-dd"), dateTimePickerTo.Value.ToString("yyyy-MM-dd"));
            }
            else
            {
                chartBar.Series[series1].ChartType = SeriesChartType.Line;

                chartBar.Titles[0].Text = string.Format(Common.Resource.Resource2.DateStatisLine, dateTimePickerFrom.Value.ToString("yyyy-MM-dd"), dateTimePickerTo.Value.ToString("yyyy-MM-dd"));
            }


            // The bar chart has a single series, so its legend is hidden.
            chartBar.Legends[0].Enabled = false;
            chartBar.Series[series1].LegendText = "";
            chartBar.Series[series1].Label = "#VALY";
            chartBar.Series[series1].ToolTip = "#VALX";
            // A chart custom attribute: each column takes half the space of its slot.
            chartBar.Series[series1]["PointWidth"] = "0.5";
            chartBar.Series[series1].Palette = ChartColorPalette.BrightPastel;
            chartBar.BackColor = Color.FromArgb(251, 247, 236);



            foreach (TimeSortingData item in _listTimeSortingData)
            {
                chartBar.Series[series1].Points.AddXY(item.strTimePoint, item.TotalCount);
            }
        }

        /// <summary>
        /// Order matters here: index 0 is fixture statistics and index 1 is date statistics, which
        /// TimeCheck, UpdateCurve and RefreshLanguage rely on. By default the range starts seven
        /// days back, and the To picker keeps its default value.
        /// </summary>
        private void OSChartDisplay_Load(object sender, EventArgs e)
        {
            cbBoxCK.Items.Add(Common.Resource.Resource.FixStatistics);
            cbBoxCK.Items.Add(Common.Resource.Resource.DateStatistics);
            cbBoxCK.SelectedIndex = 0;
            dateTimePickerFrom.Value = DateTime.Now.AddDays(-7);
        }

        /// <summary>
        /// When called from the constructor the combo box is still empty (SelectedIndex -1), so the
        /// fixture captions are used. It also resets the summary labels to their plain captions and
        /// replaces the chart title, which pieShow later overwrites.
        /// </summary>
        private void RefreshLanguage()
        {
            lblCk.Text = Common.Resource.Resource.AutoLineLogText1;
            lblType.Text = Common.Resource.Resource.QueryType;
            lblStartTime.Text = Common.Resource.Resource.beginTime;
            lblEnd.Text = Common.Resource.Resource.endTime;
            btnFind.Text = Common.Resource.Resource.query;
            lblStatistics.Text = Common.Resource.Resource.StatisticsInfo;
            lblAllOut.Text = Common.Resource.Resource.AllStatistics;
            lblMax.Text = Common.Resource.Resource.maxValue;

            lblMin.Text = Common.Resource.Resource.minValue;
            lblAvrge.Text = Common.Resource.Resource.mean;

            lblErrtip.Text = Common.Resource.Resource.abnormalInfo;
            if (cbBoxCK.SelectedIndex == 1)
            {
                lblBar.Text = Common.Resource.Resource.EachDayStatisticsLine;
                lblPie.Text = Common.Resource.Resource.PercentageofOutputPerDay;
            }
            else
            {
                lblBar.Text = Common.Resource.Resource.EachFixStatisticsLine;
                lblPie.Text = Common.Resource.Resource.PercentageofOutputPerFix;
            }
            ToolStripMenuItempic.Text = Common.Resource.Resource.exportImg;
            toolStripMenuItempiepic.Text = Common.Resource.Resource.exportImg;

            Title title = new Title();
            title.Name = "Title1";
            title.Text = Common.Resource.Resource.fixYield;
            chartBar.Titles.Clear();
            chartBar.Titles.Add(title);

        }

        private void ShowProgress()
        {
            ProgressSelect.Visible = true;
            ProgressSelect.IsRunning = true;
            ProgressSelect.ProgressBarType = DevComponents.DotNetBar.eCircularProgressType.Dot;
            ProgressSelect.ProgressTextVisible = false;
        }
        /// <summary>
        /// Refresh repaints at once so the ring disappears before further work.
        /// </summary>
        private void HideProgress()
        {
            ProgressSelect.Visible = false;
            ProgressSelect.IsRunning = false;
            this.Refresh();
        }


        private void ToolStripMenuItempic_Click(object sender, EventArgs e)
        {
            ExportPic(chartBar, "Bar");
        }

        private void toolStripMenuItempiepic_Click(object sender, EventArgs e)
        {
            ExportPic(chartPie, "Pie");
        }

        /// <summary>
        /// The default file name is the chart kind ("Bar" or "Pie") and the output is PNG. A
        /// cancelled dialog does nothing, and any error is logged with the method name.
        /// </summary>
        private void ExportPic(Chart chart, string strType)
        {
            try
            {
                SaveFileDialog sfd = new SaveFileDialog();
                sfd.FileName = strType;
                sfd.Filter = "*.png|*.png";
                if (sfd.ShowDialog() == DialogResult.OK)
                {
                    //保存
                    chart.SaveImage(sfd.FileName, ChartImageFormat.Png);
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr("ExportPic()" + ex.ToString());
            }
        }

        /// <summary>
        /// One bar or slice: strTimePoint holds a fixture caption or a yyyy-MM-dd date, and
        /// TotalCount is the summed ChlCount for it.
        /// </summary>
        private class TimeSortingData
        {
            public string strTimePoint { get; set; }

            public int TotalCount { get; set; }
        }
    }
}
