/*
 * Shows pass rates for a chosen date range, either per day or per hour for one day. A query button
 * validates the OK result code, sets up the grid headers, shows a spinner and starts a background
 * thread. That thread reads monthly tables from the server database, marks each row OK when its
 * result equals the OK code, and groups rows by formation name into batches. The batches go back
 * to the UI thread through Invoke. There they are bucketed into row lists that the virtual-mode
 * grid reads cell by cell. The combo box index (0 = by date, 1 = by hour) picks the date range,
 * the bucketing, the headers and the cell mapping, so it must not change between query and
 * display.
 */
using AutoLine;
using Common;
using Resource = Common.Resource;
using CommonCtrl;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using Network;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace BTS.MiniCell352.OutputStatistical
{
    public partial class GoodRateStatistics : UserControl
    {
        /// <summary>
        /// Connection whose server IP is used for every query; when null or disconnected the query
        /// yields an empty result list.
        /// </summary>
        Client _client;
        public Client Client
        {
            get { return _client; }
            set { _client = value; }
        }

        /// <summary>
        /// Start of the query window: the From picker's date at 00:00:00, with the picker's hour
        /// ignored.
        /// </summary>
        public DateTime StartTime
        {
            get
            {
                DateTime sTime = new DateTime(dateTimePickerFrom.Value.Year, dateTimePickerFrom.Value.Month, dateTimePickerFrom.Value.Day, 0, 0, 0);
                return sTime;
            }
        }

        /// <summary>
        /// End of the query window at 23:59:59. It uses the To picker's date only while that picker
        /// is visible (by-date mode). In by-hour mode the picker is hidden, so the window ends on
        /// the same day as StartTime, e.g. From 2020-08-08 gives 2020-08-08 00:00:00 to 2020-08-08
        /// 23:59:59.
        /// </summary>
        public DateTime EndTime
        {
            get
            {
                if(dateTimePickerTo.Visible)
                {
                    DateTime eTime = new DateTime(dateTimePickerTo.Value.Year, dateTimePickerTo.Value.Month, dateTimePickerTo.Value.Day, 23, 59, 59);
                    return eTime;
                }
                else
                {
                    DateTime eTime = new DateTime(dateTimePickerFrom.Value.Year, dateTimePickerFrom.Value.Month, dateTimePickerFrom.Value.Day, 23, 59, 59);
                    return eTime;
                }
               
            }
        }

        /// <summary>
        /// Holds nResultOk, the result code that counts as OK. SetConfig overwrites it before each
        /// query and the load handler copies it into the text box.
        /// </summary>
        public AutoLineSysConfig _Config = new AutoLineSysConfig();

        /// <summary>
        /// Total rows read across all monthly tables in the last query; zero triggers the "no data"
        /// message.
        /// </summary>
        int _chlCount;
        Thread _thread;
        /// <summary>
        /// Rows for by-date mode, one per time step from StartTime to EndTime, read by the grid's
        /// CellValueNeeded handler.
        /// </summary>
        List<TimeSortingData> _listTimeSortingData = new List<TimeSortingData>();
        /// <summary>
        /// Left half of the by-hour grid: the 12 day-shift hours (08–19) plus a day-shift summary
        /// row.
        /// </summary>
        List<DaySortingData> _listDaySortingData = new List<DaySortingData>();
        /// <summary>
        /// Right half of the by-hour grid: the night-shift hours reordered as 20–23 then 00–07,
        /// plus a night-shift summary row. Its count must match _listDaySortingData because the
        /// grid uses one RowCount for both.
        /// </summary>
        List<DaySortingData> _listNightSortingData = new List<DaySortingData>();

        List<string> listOk = new List<string>();

        public GoodRateStatistics()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Validation must pass before anything else runs, so an invalid OK code leaves the grid
        /// and spinner untouched. Headers and column visibility are set on the UI thread before the
        /// worker starts, because the worker's result is shown with the layout of the current combo
        /// index.
        /// </summary>
        private void btnQuery_Click(object sender, EventArgs e)
        {
            if (!SetConfig())
            {
                return;
            }
            RefreshLanguage();
            Init();
            //开启线程后，先弹出进度条
            ShowProgress();
            _thread = new Thread(new ThreadStart(DoSelect));
            _thread.IsBackground = true;
            _thread.Start();
        }
        /// <summary>
        /// Runs on a background thread. OnEndSelect is reached on every path, including the early
        /// returns inside try, through finally; it then hands the batch list to the UI thread.
        /// </summary>
        private void DoSelect()
        {
            if (_client == null || !_client.Connected)
            {
                OnEndSelect(new List<OutPutResult>());
                return;
            }
            List<OutPutResult> listOutPutResult = new List<OutPutResult>();
            List<OutPutResultItem> outputResultItemlist = new List<OutPutResultItem>();
            try
            {
                DateTime startTime = StartTime;
                DateTime endTime = EndTime;
                // Reset per query because the field persists between runs.
                _chlCount = 0;

                // Walks month by month because rows are split into one table per month. The loop
                // stops after the month of EndTime, e.g. 2020-11-15 to 2021-01-03 reads _202011,
                // _202012 and _202101. Each table is queried with the full time window, not just
                // that month's slice.
                for (DateTime d = startTime; (d.Year < endTime.Year || (d.Year == endTime.Year && d.Month <= endTime.Month)); d = d.AddMonths(1))
                {
                    string tableName = "OutputStatistics" + d.ToString("_yyyyMM");


                    string strSql = "select * from " + tableName;
                    strSql += " where ";
                    strSql += " upd_dt >= " + string.Format("'{0:D4}-{1:D2}-{2:D2} {3:D2}:{4:D2}:{5:D2}'", startTime.Year, startTime.Month, startTime.Day, startTime.Hour, startTime.Minute, startTime.Second)
                        + " and upd_dt <= " + string.Format("'{0:D4}-{1:D2}-{2:D2} {3:D2}:{4:D2}:{5:D2}'", endTime.Year, endTime.Month, endTime.Day, endTime.Hour, endTime.Minute, endTime.Second);
                    strSql += " order by upd_dt desc";
                    var dataView = Common.MySqlHelper.Execute(_client.SvrIP, strSql, false);
                    if (dataView != null)
                    {
                        for (int i = 0; i < dataView.Count; i++)
                        {
                            OutPutResultItem outPutResult = new OutPutResultItem();
                            outPutResult.FormationName = Common.Sql.ParseStr(dataView, i, "formation_name");
                            outPutResult.Result = Common.Sql.ParseInt32(dataView, i, "result");
                            outPutResult.StartTime = Common.Sql.ParseStr(dataView, i, "start_time");
                            outPutResult.TableName = tableName;

                            // A row is OK only when its result equals the configured code exactly;
                            // every other value counts as NG.
                            if (outPutResult.Result == _Config.nResultOk)
                            {
                                outPutResult.IsOK = true;
                            }
                            else
                            {
                                outPutResult.IsOK = false;
                            }
                            outputResultItemlist.Add(outPutResult);
                        }
                        _chlCount += dataView.Count;
                    }
                }

                // The spinner is hidden and the message is shown here, but finally still calls
                // OnEndSelect with the empty list. The update step then finds no batches and
                // leaves the lists cleared.
                if (_chlCount == 0 || outputResultItemlist == null || outputResultItemlist.Count == 0)
                {
                    HideProgress();
                    MessageBox.Show(Resource.Resource.NoMatchingDataFound, Resource.Resource.tip, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // Groups all rows from all months by formation name, so one batch stands for one
                // formation across the window.
                var gList = from table in outputResultItemlist
                            group table by table.FormationName into newTables
                            select newTables;
                foreach (var batch in gList)
                {
                    OutPutResult outPutResult = new OutPutResult();
                    List<OutPutResultItem> batchItems = batch.ToList();
                    // The batch time is the start_time of its first row in enumeration order.
                    // Within a table, rows arrive newest first by upd_dt. This string is later
                    // parsed as a DateTime for bucketing, so an unparseable value throws in the UI
                    // update step.
                    outPutResult.UpdateTime = batchItems[0].StartTime;
                    // For example, a batch of 10 rows with 8 matching the OK code gives OKChlCount
                    // 8 and ChlCount 10.
                    outPutResult.OKChlCount = batchItems.Count(p => p.IsOK);
                    outPutResult.ChlCount = batchItems.Count;
                    listOutPutResult.Add(outPutResult);
                }
            }
            catch (ThreadAbortException)
            {
                // Leaving here still runs finally, so the UI is updated with whatever batches were
                // built so far.
                return;
            }
            catch (Exception exp)
            {
                LogFile.LogErr(exp.ToString());
            }
            finally
            {
                OnEndSelect(listOutPutResult);
            }
        }
          

        /// <summary>
        /// Called from the worker thread. It skips the update when the control is gone or has no
        /// window handle, because Invoke needs a live handle. Invoke blocks the worker until
        /// UpdateCurve finishes on the UI thread.
        /// </summary>
        private void OnEndSelect(List<OutPutResult> listOutPutResult)
        {
            try
            {
                if (IsDisposed || !IsHandleCreated)
                    return;
                UpdateListDelegate udl = UpdateCurve;
                Invoke(udl, new object[] { listOutPutResult });
            }
            catch (Exception exp)
            {
                LogFile.LogErr(exp.ToString());
            }
        }

        private delegate void UpdateListDelegate(object obj1);

        /// <summary>
        /// Runs on the UI thread. It clears all three row lists before rebuilding, so an earlier
        /// query never leaks into the new view. Only the builder for the current combo index runs.
        /// </summary>
        private void UpdateCurve(Object obj)
        {
            List<OutPutResult> newCurveList = obj as List<OutPutResult>;
            _listTimeSortingData.Clear();
            _listDaySortingData.Clear();
            _listNightSortingData.Clear();
            if (cboxQurey.SelectedIndex == 0)
            {
                GetTestCountByTime(newCurveList);                                //按日期产量统计
            }
            if(cboxQurey.SelectedIndex == 1)
            {
                GetTestCountByHour(newCurveList);                                //按小时产量统计
            }
            HideProgress();
        }

        /// <summary>
        /// Builds one row per time step between StartTime and EndTime, stepping with
        /// IncrementalTime. Each row holds total, day-shift (hours 8–19) and night-shift counts and
        /// rates. Steps with no batches still get a row, with zero counts and 0.00% rates.
        /// </summary>
        private void GetTestCountByTime(List<OutPutResult> listOutPutResult)
        {
            OSCurveDisplay osCurveDisplay = new OSCurveDisplay();
            //先排序
            List<OutPutResult> listCurveInfo = listOutPutResult.OrderBy(a => Convert.ToDateTime(a.UpdateTime)).ToList();
            if (listCurveInfo.Count < 1)
            {
                return;
            }
            DateTime sTime = StartTime;
            DateTime eTime = EndTime;
            string missDate = string.Empty;
            for (DateTime curTime = sTime; curTime <= eTime; curTime = osCurveDisplay.IncrementalTime(curTime))
            {
                TimeSortingData timeSortingData = new TimeSortingData();
                timeSortingData.strTimePoint = curTime.ToString("yyyy-MM-dd");
                int totalCount = 0;
                int totalOkCount = 0;
                int totalDayCount = 0;
                int totalDayOkCount = 0;
                int totalNightCount = 0;
                int totalNightOkCount = 0;

                foreach (var item in listCurveInfo)
                {
                    DateTime curveTime = Convert.ToDateTime(item.UpdateTime);
                    // A batch belongs to the step when its time falls in [curTime, next step
                    // start), so a batch at exactly the next boundary goes to the next step.
                    if (curveTime >= curTime && curveTime < osCurveDisplay.IncrementalTime(curTime))
                    {
                        totalCount += item.ChlCount;
                        totalOkCount += item.OKChlCount;
                        var date = DateTime.Parse(item.UpdateTime);
                        // Shift is decided by the batch's hour alone. For example, 07:59 counts as
                        // night and 08:00 as day, while 20:00 through 07:59 is night.
                        if (date.Hour>=8 && date.Hour<20)//白班
                        {
                            totalDayCount += item.ChlCount;
                            totalDayOkCount += item.OKChlCount;
                        }
                        else
                        {
                            totalNightCount += item.ChlCount;
                            totalNightOkCount += item.OKChlCount;
                        }
                        
                    }

                    // Because the list is sorted, later batches are all later too, so scanning
                    // stops for this step.
                    if (curveTime > osCurveDisplay.IncrementalTime(curTime))
                    {
                        break;
                    }
                }
                if (totalCount == 0)
                {
                    missDate += curTime.ToString("yyyy-MM-dd") + ",";
                }
                timeSortingData.TotalCount = totalCount;
                timeSortingData.OKCount = totalOkCount;
                timeSortingData.NGCount = totalCount - totalOkCount;

                timeSortingData.DayTotalCount = totalDayCount;
                timeSortingData.DayOKCount = totalDayOkCount;
                timeSortingData.DayNGCount = totalDayCount-totalDayOkCount;

                timeSortingData.NightTotalCount = totalNightCount;
                timeSortingData.NightOKCount = totalNightOkCount;
                timeSortingData.NightNGCount = totalNightCount - totalNightOkCount;

                // With a zero count the division yields NaN rather than throwing. The checks below
                // then replace that text with 0.00%. Example: 8 OK of 10 gives "80.00%".
                timeSortingData.Rate = (totalOkCount * 100.0 / totalCount).ToString("f2") + "%";  
                timeSortingData.DayRate = (totalDayOkCount * 100.0 / totalDayCount).ToString("f2") + "%";
                timeSortingData.NightRate = (totalNightOkCount * 100.0 / totalNightCount).ToString("f2") + "%";
                if (totalCount == 0)
                {
                    timeSortingData.Rate = "0.00%";
                }
                if (totalDayCount == 0)
                {
                    timeSortingData.DayRate = "0.00%";
                }
                if (totalNightCount == 0)
                {
                    timeSortingData.NightRate = "0.00%";
                }
                _listTimeSortingData.Add(timeSortingData);
            }
            // Setting RowCount to 0 first makes the virtual grid drop its cached cells. Setting
            // the new count then makes it request every visible value again through
            // CellValueNeeded.
            dataGridViewNFByTime.RowCount = 0;
            dataGridViewNFByTime.RowCount = _listTimeSortingData.Count;
        }
        /// <summary>
        /// Builds the by-hour view for the single day of StartTime. It loops over 24 hours, 00 to
        /// 23. Hours 8–19 become day rows and the other hours become night rows. Batches are
        /// matched by hour of day only, since the query window covers that one day. Day-shift and
        /// night-shift totals run across the loop and become summary rows at hour 23.
        /// </summary>
        private void GetTestCountByHour(List<OutPutResult> listOutPutResult)
        {
            OSCurveDisplay osCurveDisplay = new OSCurveDisplay();
            //先排序
            List<OutPutResult> listCurveInfo = listOutPutResult.OrderBy(a => Convert.ToDateTime(a.UpdateTime)).ToList();
            if (listCurveInfo.Count < 1)
            {
                return;
            }
            DateTime sTime = StartTime;
            List<DaySortingData> allDaySortingData = new List<DaySortingData>();
            int totalDayCount = 0;
            int totalDayOkCount = 0;
            int totalNightCount = 0;
            int totalNightOkCount = 0;
            // The loop has no exit condition of its own; it ends at the break when the hour
            // reaches 23. This relies on sTime starting at midnight.
            for (DateTime curTime = sTime; ; curTime = curTime.AddHours(1))
            {
                DaySortingData timeSortingData = new DaySortingData();
                DaySortingData timeSortingData2 = new DaySortingData();
                DateTime nextTime = curTime.AddHours(1);
                int totalCount = 0;
                int totalOkCount = 0;
                foreach (var item in listCurveInfo)
                {
                    DateTime curveTimes = Convert.ToDateTime(item.UpdateTime);
                    DateTime dateTime = DateTime.Parse(item.UpdateTime);
                    // The branch uses the loop hour, so each iteration fills exactly one of the
                    // two row objects. The Time label is set inside the foreach, so it is only set
                    // when the list is non-empty, which the guard above ensures.
                    if ((curTime.Hour>=8 && curTime.Hour <20))
                    {
                        if (curTime.Hour == dateTime.Hour)
                        {                         
                            totalDayCount += item.ChlCount;
                            totalDayOkCount += item.OKChlCount;
                            totalCount += item.ChlCount;
                            totalOkCount += item.OKChlCount;
                        }

                        // Label such as "2020-08-08 09:00 - 10:00". For hour 23 the end reads
                        // 00:00, because only the next hour is printed.
                        timeSortingData.Time = $"{curTime.ToString("yyyy-MM-dd HH")}:00 - {nextTime.Hour:D2}:00";
                    }
                    else
                    {
                        if (curTime.Hour == dateTime.Hour)
                        {
                            totalNightCount += item.ChlCount;
                            totalNightOkCount += item.OKChlCount;
                            totalCount += item.ChlCount;
                            totalOkCount += item.OKChlCount;
                        }
                        timeSortingData2.Time = $"{curTime.ToString("yyyy-MM-dd HH")}:00 - {nextTime.Hour:D2}:00";

                    }              
                }
               
                // Only the object whose Time was set is kept. That gives 12 day rows here and 12
                // night rows in allDaySortingData, in hour order 00–07 then 20–23.
                if(timeSortingData!=null && !string.IsNullOrWhiteSpace(timeSortingData.Time))
                {
                    timeSortingData.Shift = Resource.Resource.DayShift;
                    timeSortingData.TotalCount = totalCount;
                    timeSortingData.OKCount = totalOkCount;
                    timeSortingData.NGCount = totalCount - totalOkCount;
                    timeSortingData.Rate = (totalOkCount * 100.0 / totalCount).ToString("f2") + "%";
                    if (totalCount == 0)
                    {
                        timeSortingData.Rate = "0.00%";
                    }
                    _listDaySortingData.Add(timeSortingData);
                }
               
                if(timeSortingData2!=null && !string.IsNullOrWhiteSpace(timeSortingData2.Time))
                {
                    timeSortingData2.Shift = Resource.Resource.NightShift;
                    timeSortingData2.TotalCount = totalCount;
                    timeSortingData2.OKCount = totalOkCount;
                    timeSortingData2.NGCount = totalCount - totalOkCount;
                    timeSortingData2.Rate = (totalOkCount * 100.0 / totalCount).ToString("f2") + "%";
                    if (totalCount == 0)
                    {
                        timeSortingData2.Rate = "0.00%";
                    }
                    allDaySortingData.Add(timeSortingData2);
                }     

                // The summary rows use the running shift totals. Each list ends with 13 rows: 12
                // hours plus one summary.
                if (curTime.Hour>=23)
                {
                    timeSortingData = new DaySortingData();
                    timeSortingData.Shift = "";
                    timeSortingData.Time = Resource.Resource.DayShiftCount;
                    timeSortingData.TotalCount = totalDayCount;
                    timeSortingData.OKCount = totalDayOkCount;
                    timeSortingData.NGCount = totalDayCount - totalDayOkCount;
                    timeSortingData.Rate = (totalDayOkCount * 100.0 / totalDayCount).ToString("f2") + "%";
                    if (totalDayCount == 0)
                    {
                        timeSortingData.Rate = "0.00%";
                    }
                    _listDaySortingData.Add(timeSortingData);

                    timeSortingData2 = new DaySortingData();
                    timeSortingData2.Shift = "";
                    timeSortingData2.Time = Resource.Resource.NightShiftCount;
                    timeSortingData2.TotalCount = totalNightCount;
                    timeSortingData2.OKCount = totalNightOkCount;
                    timeSortingData2.NGCount = totalNightCount - totalNightOkCount;
                    timeSortingData2.Rate = (totalNightOkCount * 100.0 / totalNightCount).ToString("f2") + "%";
                    if (totalNightCount == 0)
                    {
                        timeSortingData2.Rate = "0.00%";
                    }
                    allDaySortingData.Add(timeSortingData2);

                    break;   
                }
            }

            // Night rows at indexes 8–11 are hours 20–23. They are moved to the front, giving 20,
            // 21, 22, 23, 00…07 and then the summary, so the night shift reads in time order. This
            // depends on exactly 8 rows for hours 00–07 coming before them.
            var between = allDaySortingData.GetRange(8, 4);
            allDaySortingData.RemoveRange(8, 4);
            between.AddRange(allDaySortingData);

            _listNightSortingData.AddRange(between);
            
            dataGridViewNFByTime.RowCount = 0;
            // The count of the day list also drives the night-side cells, so both lists must stay
            // the same length.
            dataGridViewNFByTime.RowCount = _listDaySortingData.Count;
        }

        /// <summary>
        /// Shows the spinning dot indicator over the grid while the worker runs.
        /// </summary>
        void ShowProgress()
        {
            ProgressSelect.Visible = true;
            ProgressSelect.IsRunning = true;
            ProgressSelect.ProgressBarType = eCircularProgressType.Dot;
            ProgressSelect.ProgressTextVisible = false;
        }

        /// <summary>
        /// Refresh forces an immediate repaint so the spinner disappears before the grid is
        /// redrawn.
        /// </summary>
        void HideProgress()
        {
            ProgressSelect.Visible = false;
            ProgressSelect.IsRunning = false;
            Refresh();
        }

        /// <summary>
        /// Picks the date inputs for the mode. By date shows both pickers. By hour hides the To
        /// picker, and EndTime checks that visibility to collapse the window to one day.
        /// </summary>
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboxQurey.SelectedIndex == 0)
            {
                lblStartTime.Text = Resource.Resource.beginTime;
                lblEndTime.Visible = true;
                dateTimePickerTo.Visible = true;
            }
            else
            {
                lblStartTime.Text = Resource.Resource.QueryDate;
                lblEndTime.Visible = false;
                dateTimePickerTo.Visible = false;
            }
        }

        /// <summary>
        /// Selecting index 0 here fires the change handler, so the pickers start in by-date mode.
        /// The From date defaults to seven days before now.
        /// </summary>
        private void GoodRateStatistics_Load(object sender, EventArgs e)
        {
            cboxQurey.Items.Add(Resource.Resource.QueryByTime);
            cboxQurey.Items.Add(Resource.Resource.QueryByDay);
            cboxQurey.SelectedIndex = 0;
            txtResultOK.Text = _Config.nResultOk.ToString();
            dateTimePickerFrom.Value = DateTime.Now.AddDays(-7);
            RefreshLanguage();
        }

        /// <summary>
        /// Matches the order of the grid's columns from time through NightGoodRate, so a column
        /// index casts straight to a member. The trailing filler column, index 13, has no member
        /// and falls to the default branches.
        /// </summary>
        enum RateIndex
        {
            Time,
            TotalCount,
            OKCount,
            NGCount,
            Rate,
            DayTotalCount,
            DayOKCount,
            DayNGCount,
            DayRate,
            NightTotalCount,
            NightOKCount,
            NightNGCount,
            NightRate
        }

        /// <summary>
        /// Virtual-mode callback that supplies each cell from the row lists instead of stored
        /// values. Out-of-range requests are ignored.
        /// </summary>
        private void dataGridViewNF1_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            if (cboxQurey.SelectedIndex == 0)
            {
                if (e.RowIndex < 0 || e.ColumnIndex < 0 || e.RowIndex >= _listTimeSortingData.Count)
                {
                    return;
                }
                TimeSortingData sortingData = _listTimeSortingData[e.RowIndex];
                RateIndex option = (RateIndex)e.ColumnIndex;
                switch (option)
                {
                    case RateIndex.Time:
                        e.Value = sortingData.strTimePoint;
                        break;
                    case RateIndex.TotalCount:
                        e.Value = sortingData.TotalCount;
                        break;
                    case RateIndex.OKCount:
                        e.Value = sortingData.OKCount;
                        break;
                    case RateIndex.NGCount:
                        e.Value = sortingData.NGCount;
                        break;
                    case RateIndex.Rate:
                        e.Value = sortingData.Rate;
                        break;
                    case RateIndex.DayTotalCount:
                        e.Value = sortingData.DayTotalCount;
                        break;
                    case RateIndex.DayOKCount:
                        e.Value = sortingData.DayOKCount;
                        break;
                    case RateIndex.DayNGCount:
                        e.Value = sortingData.DayNGCount;
                        break;
                    case RateIndex.DayRate:
                        e.Value = sortingData.DayRate;
                        break;
                    case RateIndex.NightTotalCount:
                        e.Value = sortingData.NightTotalCount;
                        break;
                    case RateIndex.NightOKCount:
                        e.Value = sortingData.NightOKCount;
                        break;
                    case RateIndex.NightNGCount:
                        e.Value = sortingData.NightNGCount;
                        break;
                    case RateIndex.NightRate:
                        e.Value = sortingData.NightRate;
                        break;
                    default:
                        break;
                }
            }
            else if(cboxQurey.SelectedIndex == 1)
            {
                if (e.RowIndex < 0 || e.ColumnIndex < 0 || e.RowIndex >= _listDaySortingData.Count)
                {
                    return;
                }

                // In by-hour mode the grid is split in two. Columns 0–5 show day rows (shift,
                // period, total, OK, NG, rate). Columns 6–11 show the night row at the same index
                // in the same order. The enum names do not describe these columns here.
                if (e.ColumnIndex < 6)
                {
                    DaySortingData sortingData = _listDaySortingData[e.RowIndex];
                    RateIndex option = (RateIndex)e.ColumnIndex;
                    switch (option)
                    {
                        case RateIndex.Time:
                            e.Value = sortingData.Shift;
                            break;
                        case RateIndex.TotalCount:
                            e.Value = sortingData.Time;
                            break;
                        case RateIndex.OKCount:
                            e.Value = sortingData.TotalCount;
                            break;
                        case RateIndex.NGCount:
                            e.Value = sortingData.OKCount;
                            break;
                        case RateIndex.Rate:
                            e.Value = sortingData.NGCount;
                            break;
                        case RateIndex.DayTotalCount:
                            e.Value = sortingData.Rate;
                            break;
                        default:
                            break;
                    }
                }
                else
                {
                    // Indexed with the bound checked against the day list, which holds because
                    // both lists have 13 rows.
                    DaySortingData sortingData = _listNightSortingData[e.RowIndex];
                    RateIndex option = (RateIndex)e.ColumnIndex;
                    switch (option)
                    {
                        case RateIndex.DayOKCount:
                            e.Value = sortingData.Shift;
                            break;
                        case RateIndex.DayNGCount:
                            e.Value = sortingData.Time;
                            break;
                        case RateIndex.DayRate:
                            e.Value = sortingData.TotalCount;
                            break;
                        case RateIndex.NightTotalCount:
                            e.Value = sortingData.OKCount;
                            break;
                        case RateIndex.NightOKCount:
                            e.Value = sortingData.NGCount;
                            break;
                        case RateIndex.NightNGCount:
                            e.Value = sortingData.Rate;
                            break;
                        default:
                            break;
                    }
                }
                
            }
        

        }
        /// <summary>
        /// One by-date row: the date text plus total, day-shift and night-shift counts. Rates are
        /// stored as formatted percent text.
        /// </summary>
        private class TimeSortingData
        {
            public string strTimePoint { get; set; }
            public int TotalCount { get; set; }
            public int OKCount { get; set; }
            public int NGCount { get; set; }
            public string Rate { get; set; }
            public int DayTotalCount { get; set; }
            public int DayOKCount { get; set; }
            public int DayNGCount { get; set; }
            public string DayRate { get; set; }
            public int NightTotalCount { get; set; }
            public int NightOKCount { get; set; }
            public int NightNGCount { get; set; }
            public string NightRate { get; set; }

        }
        /// <summary>
        /// One by-hour row: the shift name (empty on summary rows), the hour range or summary
        /// label, counts and a percent text rate.
        /// </summary>
        private class DaySortingData
        {
            public string Shift { get; set; }
            public string Time { get; set; }
            public int TotalCount { get; set; }
            public int OKCount { get; set; }
            public int NGCount { get; set; }
            public string Rate { get; set; }

        }
        /// <summary>
        /// Headers follow the mode. In by-hour mode columns 0–5 and 6–11 get the same six headers,
        /// matching the split used in CellValueNeeded. The last rate column keeps its old header
        /// because Init hides it in that mode.
        /// </summary>
        private void RefreshLanguage()
        {
            lblQuery.Text = Resource.Resource.AutoLineLogText1;
            lblStartTime.Text = Resource.Resource.beginTime;
            lblEndTime.Text = Resource.Resource.endTime;
            btnQuery.Text = Resource.Resource.query;
            lblOK.Text = Resource.Resource.OKValue;
            if (cboxQurey.SelectedIndex == 0)
            {
                time.HeaderText = Resource.Resource.time;
                allCount.HeaderText = Resource.Resource.Sum;
                allokCount.HeaderText = Resource.Resource.OKCount;
                allngCount.HeaderText = Resource.Resource.NGCount;
                AllGoodRate.HeaderText = Resource.Resource.GoodRate;
                DayCount.HeaderText = Resource.Resource.DayShiftNum;
                DayokCount.HeaderText = Resource.Resource.DayShiftOKNum;
                DayngCount.HeaderText = Resource.Resource.DayShiftNGNum;
                DayGoodRate.HeaderText = Resource.Resource.DayGoodRate;
                NightCount.HeaderText = Resource.Resource.NightShiftNum;
                NightokCount.HeaderText = Resource.Resource.NightShiftOKNum;
                NightngCount.HeaderText = Resource.Resource.NightShiftNGNum;
                NightGoodRate.HeaderText = Resource.Resource.NightGoodRate;
            }
            else
            {
                time.HeaderText = Resource.Resource.Shift;
                allCount.HeaderText =Resource.Resource.Period;
                allokCount.HeaderText = Resource.Resource.Sum;
                allngCount.HeaderText = Resource.Resource.OKCount;
                AllGoodRate.HeaderText = Resource.Resource.NGCount;
                DayCount.HeaderText = Resource.Resource.OutputStatText2;
                DayokCount.HeaderText = Resource.Resource.Shift;
                DayngCount.HeaderText = Resource.Resource.Period;
                DayGoodRate.HeaderText = Resource.Resource.Sum;
                NightCount.HeaderText = Resource.Resource.OKCount;
                NightokCount.HeaderText = Resource.Resource.NGCount;
                NightngCount.HeaderText = Resource.Resource.OutputStatText2;
            }
        }

        /// <summary>
        /// Column 12 is only used in by-date mode; the by-hour layout fills just 12 columns.
        /// </summary>
        private void Init()
        {
            if(cboxQurey.SelectedIndex == 0)
            {
                NightGoodRate.Visible = true;
            }
            else
            {
                NightGoodRate.Visible = false;
            }
        }
        /// <summary>
        /// Reads the OK result code from the text box into _Config. On an empty or non-integer
        /// value it shows an error and returns false so no query starts. The box itself is limited
        /// to integer input with two characters and a range of −20 to 20.
        /// </summary>
        private bool SetConfig()
        {
            if(string.IsNullOrWhiteSpace(txtResultOK.Text))
            {
                MessageBox.Show(Resource.Resource.OKValueNull, Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            int nResultOk;
            if (!int.TryParse(txtResultOK.Text, out nResultOk))
            {
                MessageBox.Show(Resource.Resource.OKValueNull, Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            _Config.nResultOk = nResultOk;
            return true;
        }
    }
}
