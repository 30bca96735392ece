/*
 * Writes buffered sampling records to per-resource CSV files and handles the fixture grid's
 * context menus in the MiniCell form. UpdateRealTimeDataTocsv drains three locked buffers one
 * after another: real-time, after-disengage and before-start samples. It groups each buffer by
 * resource number, picks a dated folder that rolls over after a configured number of days, and
 * hands each group to ExportRealTimeDataCsv, which empties the group's copy only once the write
 * succeeds. The menu handlers map the grid's current row to a FixtureStatus, open the export,
 * channel-check, step-path and operator dialogs, and change a fixture's cell status through
 * SetFixtureCellStatus and RefreshCellStatus. The DALRONO items collect the selected fixtures and
 * pass a control type, with an optional value list, to SendContorOrder.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Security.Cryptography;
using System.Windows.Forms;

using Common;
using BTSDALib;
using AutoLine;
using System.Linq;
using Common.Resource;
using System.Data.SqlClient;
using System.Globalization;
using static Common.AutoLinePlusConfig;
using Newtonsoft.Json;

namespace BTS.MiniCell352
{
    public partial class MiniCell : Form, ILogInfo
    {
        /// <summary>
        /// Runs the same steps on the three sample buffers in turn, each under its own lock. One
        /// try covers all three, so an exception in an earlier buffer skips the later ones until
        /// the next call. The lock is released when that exception leaves it, and the failing
        /// buffer is not cleared, so its rows stay for the next pass.
        /// </summary>
        private void UpdateRealTimeDataTocsv()
        {
            try
            {

                // The count is read before the lock is taken, so an empty buffer skips the lock,
                // the ini lookups and all file work.
                if (_listRealTimeData.Count > 0)
                {
                    lock (lockRealTimeData)
                    {
                    // Gathers whatever each group's copy still holds after its export, which is
                    // non-empty only when ExportRealTimeDataCsv did not reach its Clear.
                    List<RealTimeData> listUnsaved = new List<RealTimeData>();
                    // Each resource number gets its own CSV file inside the current dated folder.
                    // The Select returns each group unchanged.
                    foreach (var no in _listRealTimeData.GroupBy(f => f.Resources).Select(newtable => newtable))        //将数据按照资源号分组
                    {
                        //查找创建文件文件名时间
                        string s_number = no.Key;
                        // _FileDate is one field shared by every resource group. Only the group
                        // handled while it is still MinValue reads its ini key, and later groups
                        // and calls reuse that date.
                        if (_FileDate == DateTime.MinValue)
                        {
                            _FileDate = System.DateTime.Now;
                            string s_shrtcsvdate = _autoLine.ReadIniStr(string.Format("UpdateRealTimeDataTocsv{0}", s_number), "");
                            if (!string.IsNullOrWhiteSpace(s_shrtcsvdate))
                            {
                                // The stored text must be exactly eight digits in yyyyMMdd form.
                                // Otherwise ParseExact throws and the outer catch ends this call,
                                // but _FileDate already holds Now, so the next call uses the
                                // current time instead of reading the key again.
                                _FileDate = DateTime.ParseExact(s_shrtcsvdate, "yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture);
                            }
                        }
                        //到了下次新建日期，新建数据存储的文件
                        TimeSpan ts = System.DateTime.Now - _FileDate;
                        // ParseExact gives midnight of the stored day. With an interval of 3, a
                        // check made at 10:00 four days later sees about 4.42 days and rolls over
                        // to a new folder. At exactly 3.0 days it does not, because the comparison
                        // is strict.
                        if (ts.TotalDays > _autoLine.Config.lecds_FileIntervalDays)
                        {
                            _FileDate = System.DateTime.Now;
                            // Only the date part is written, and only under the key of the
                            // resource group being handled when the rollover happens.
                            _autoLine.WriteIni(string.Format("UpdateRealTimeDataTocsv{0}", s_number), _FileDate.ToString("yyyyMMdd"));
                        }
                        if (string.IsNullOrWhiteSpace(_autoLine.Config.lecds_StoreDirectory))
                        {
                            // An empty setting is replaced by a fixed default directory, and the
                            // value is written back into the config object, so later passes find
                            // it already set.
                            _autoLine.Config.lecds_StoreDirectory = @"D:\锁定压合通道数据采样";
                        }
                        // The layout is <store directory>\<yyyyMMdd>\lockdata_<resource>.csv, so a
                        // rollover starts fresh files in a new folder.
                        string filder = _autoLine.Config.lecds_StoreDirectory + string.Format(@"\{0}", _FileDate.ToString("yyyyMMdd"));
                        DirectoryInfo df = new DirectoryInfo(filder);
                        if (!df.Exists)
                        {
                            // DirectoryInfo.Create also creates any missing parent directories of
                            // the dated folder.
                            df.Create();
                        }
                        string path = string.Format(@"{0}\lockdata_{1}.csv", filder, s_number);
                        //按照通道导出该资源号下通道电压电流数据
                        List<RealTimeData> listRealTime = new List<RealTimeData>();
                        // A separate list is required because ExportRealTimeDataCsv clears the
                        // list it receives, while the group itself is only a view over the buffer
                        // being enumerated.
                        listRealTime.AddRange(no);
                        //导出所有电压电流数据
                        ExportRealTimeDataCsv(listRealTime, path);
                        // A failed write leaves the copy full; those samples go back into the buffer
                        // after the Clear below and are written with the next pass.
                        listUnsaved.AddRange(listRealTime);
                    }
                    // The buffer is enumerated and cleared under the same lock, so no row can be
                    // added by another thread between the GroupBy and this Clear.
                        _listRealTimeData.Clear();
                        _listRealTimeData.AddRange(listUnsaved);
                    }
                }

                // Same steps as the real-time buffer, but with its own lock, file date, ini key
                // prefix, interval setting, default directory and DisengageSampleData_ file
                // prefix.
                if (_listDisengageSampleData.Count > 0)
                {
                    lock (lockDisengageSampleData)
                    {
                    List<RealTimeData> listUnsaved = new List<RealTimeData>();
                    foreach (var no in _listDisengageSampleData.GroupBy(f => f.Resources).Select(newtable => newtable))        //将数据按照资源号分组
                    {
                        //查找创建文件文件名时间
                        string s_number = no.Key;
                        // A separate date field lets this buffer's folder roll over on its own
                        // schedule, independent of the real-time files.
                        if (_DisengageSampleFileDate == DateTime.MinValue)
                        {
                            _DisengageSampleFileDate = System.DateTime.Now;
                            string s_shrtcsvdate = _autoLine.ReadIniStr(string.Format("DisengageSampleDataTocsv{0}", s_number), "");
                            if (!string.IsNullOrWhiteSpace(s_shrtcsvdate))
                            {
                                _DisengageSampleFileDate = DateTime.ParseExact(s_shrtcsvdate, "yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture);
                            }
                        }
                        //到了下次新建日期，新建数据存储的文件
                        TimeSpan ts = System.DateTime.Now - _DisengageSampleFileDate;
                        // DisengageSampleCreateFileInterval plays the same role as
                        // lecds_FileIntervalDays above, with the same strict greater-than
                        // comparison.
                        if (ts.TotalDays > _autoLine.Config.DisengageSampleCreateFileInterval)
                        {
                            _DisengageSampleFileDate = System.DateTime.Now;
                            _autoLine.WriteIni(string.Format("DisengageSampleDataTocsv{0}", s_number), _DisengageSampleFileDate.ToString("yyyyMMdd"));
                        }

                        if (string.IsNullOrWhiteSpace(_autoLine.Config.DisengageSampleDir))
                        {
                            _autoLine.Config.DisengageSampleDir = "D:\\脱开后通道数据采样";
                        }
                        string filder = _autoLine.Config.DisengageSampleDir + string.Format(@"\{0}", _DisengageSampleFileDate.ToString("yyyyMMdd"));
                        DirectoryInfo df = new DirectoryInfo(filder);
                        if (!df.Exists)
                        {
                            df.Create();
                        }
                        // The layout is
                        // <DisengageSampleDir>\<yyyyMMdd>\DisengageSampleData_<resource>.csv.
                        string path = string.Format(@"{0}\DisengageSampleData_{1}.csv", filder, s_number);
                        //按照通道导出该资源号下通道电压电流数据
                        List<RealTimeData> listRealTime = new List<RealTimeData>();
                        listRealTime.AddRange(no);
                        //导出所有电压电流数据
                        ExportRealTimeDataCsv(listRealTime, path);
                        listUnsaved.AddRange(listRealTime);
                    }
                    // As with the real-time buffer, the buffer is enumerated and cleared under
                    // the same lock, so no row appended meanwhile is lost by this Clear.
                        _listDisengageSampleData.Clear();
                        _listDisengageSampleData.AddRange(listUnsaved);
                    }
                }

                #region 启动前站数据采样
                // Third buffer, with the same pattern using the BeforeStartSample lock, date
                // field, ini key prefix, interval, directory and file prefix.
                if (_listBeforeStartSampleData.Count > 0)
                {
                    lock (lockBeforeStartSampleData)
                    {
                    List<RealTimeData> listUnsaved = new List<RealTimeData>();
                    foreach (var no in _listBeforeStartSampleData.GroupBy(f => f.Resources).Select(newtable => newtable))        //将数据按照资源号分组
                    {
                        //查找创建文件文件名时间
                        string s_number = no.Key;
                        // This date is kept apart from the other two, so the three buffers may
                        // write into differently dated folders at the same time.
                        if (_BeforeStartSampleFileDate == DateTime.MinValue)
                        {
                            _BeforeStartSampleFileDate = System.DateTime.Now;
                            string s_shrtcsvdate = _autoLine.ReadIniStr(string.Format("BeforeStartSampleDataTocsv{0}", s_number), "");
                            if (!string.IsNullOrWhiteSpace(s_shrtcsvdate))
                            {
                                _BeforeStartSampleFileDate = DateTime.ParseExact(s_shrtcsvdate, "yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture);
                            }
                        }
                        //到了下次新建日期，新建数据存储的文件
                        TimeSpan ts = System.DateTime.Now - _BeforeStartSampleFileDate;
                        if (ts.TotalDays > _autoLine.Config.BeforeStartSampleCreateFileInterval)
                        {
                            _BeforeStartSampleFileDate = System.DateTime.Now;
                            _autoLine.WriteIni(string.Format("BeforeStartSampleDataTocsv{0}", s_number), _BeforeStartSampleFileDate.ToString("yyyyMMdd"));
                        }
                        if (string.IsNullOrWhiteSpace(_autoLine.Config.BeforeStartSampleDir))
                        {
                            _autoLine.Config.BeforeStartSampleDir = "D:\\启动前通道数据采样";
                        }
                        string filder = _autoLine.Config.BeforeStartSampleDir + string.Format(@"\{0}", _BeforeStartSampleFileDate.ToString("yyyyMMdd"));
                        DirectoryInfo df = new DirectoryInfo(filder);
                        if (!df.Exists)
                        {
                            df.Create();
                        }
                        // The layout is
                        // <BeforeStartSampleDir>\<yyyyMMdd>\BeforeStartSampleData_<resource>.csv.
                        string path = string.Format(@"{0}\BeforeStartSampleData_{1}.csv", filder, s_number);
                        //按照通道导出该资源号下通道电压电流数据
                        List<RealTimeData> listRealTime = new List<RealTimeData>();
                        listRealTime.AddRange(no);
                        //导出所有电压电流数据
                        ExportRealTimeDataCsv(listRealTime, path);
                        listUnsaved.AddRange(listRealTime);
                    }
                    // Same clear-after-write pattern; the lock covers both the enumeration and
                    // the Clear.
                        _listBeforeStartSampleData.Clear();
                        _listBeforeStartSampleData.AddRange(listUnsaved);
                    }
                }
                #endregion
            }
            catch (Exception ex)
            {
                // The error is logged and swallowed, so the caller's timer or loop keeps running
                // and any unwritten rows stay buffered.
                LogFile.LogErr("UpdateRealTimeDataTocsv  Exception" + ex.ToString());
            }
        }

        /// <summary>
        /// 导出电压电流到csv 
        /// </summary>
        /// <param name="listData"></param>
        /// <param name="strFilePath"></param>
        private void ExportRealTimeDataCsv(List<RealTimeData> listData, string strFilePath)
        {
            try
            {
                // Rows and columns passed to the writer count from 1. For a new file with three
                // records, the header goes in row 1 and the data in rows 2 to 4. For an existing
                // file, the data goes in rows 1 to 3.
                int row = 0;
                CsvStreamWriter bsw = new CsvStreamWriter(strFilePath);

                // Whether a header is added depends on the file being absent on disk at this
                // moment, which is checked after the writer has been constructed.
                if (!File.Exists(strFilePath))
                {
                    row++;
                    string[] strHeader = { "资源号", "层号", "通道序号", "设备号", "单元号", "通道号", "电压(mV)", "电流(mA)", "时间", "电芯温度(℃)", "气压(kPa)", "环境温度左(℃)", "环境温度右(℃)", "是否压合" };
                    for (int colume = 0; colume < strHeader.Length; colume++)
                    {
                        // Header text fills columns 1 to 14, in the same order the data loop below
                        // writes its fields.
                        bsw[row, colume + 1] = strHeader[colume];
                    }
                }

                // Each record becomes one row of 14 columns. Any change to a column here needs the
                // matching change in strHeader.
                foreach (RealTimeData data in listData)
                {
                    row++;
                    //资源号	设备层号	设备通道序号	设备号	单元号	通道号	电压	电流	时间
                    bsw[row, 1] = data.Resources;

                    bsw[row, 2] = data.Layerno;
                    bsw[row, 3] = data.Thechannelnumber;
                    bsw[row, 4] = data.Devicenumber;
                    bsw[row, 5] = data.Unitno;
                    bsw[row, 6] = data.Channelnumber;
                    bsw[row, 7] = data.voltage;
                    bsw[row, 8] = data.current;
                    bsw[row, 9] = data.time;
                    bsw[row, 10] = data.TheCellTemperature;
                    bsw[row, 11] = data.AirPressure;
                    bsw[row, 12] = data.AmbientTemperatureLeft;
                    bsw[row, 13] = data.AmbientTemperatureRight;
                    bsw[row, 14] = data.WhetherThePressing;
                }
                // The list is cleared only after Save returns. An empty list tells
                // UpdateRealTimeDataTocsv that nothing needs to go back into the buffer.
                bsw.Save(true);
                listData.Clear();
            }
            catch (Exception ex)
            {
                // Errors from the writer or from disk are logged and not rethrown. The list keeps
                // its records, and the caller moves on to the next resource group.
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// A non-zero step current range takes priority. For example, CurrStepRange 0 with
        /// ChgCurrRange 5 returns 5, and CurrStepRange 2 returns 2.
        /// </summary>
        private float GetCurrRange(Channel chl)
        {
            if (chl.CurrStepRange != 0)
            {
                return chl.CurrStepRange;
            }
            else
            {
                return chl.ChgCurrRange;
            }
        }

        /// <summary>
        /// Opens the time-range export dialog for the fixture on the grid's current row.
        /// </summary>
        private void ToolStripMenuItemExportData_Click(object sender, EventArgs e)
        {
            try
            {
                // With no current cell there is no row to map, so the handler does nothing.
                if (dataGridViewFixtureStatus.CurrentCell == null)
                {
                    return;
                }
                int iFixNumber = this.RowIndexToFixIndex(dataGridViewFixtureStatus.CurrentCell.RowIndex);
                // RowIndexToFixIndex may return an index past the fixture list. Only that upper
                // bound is checked before indexing.
                if (iFixNumber >= this.ListFixStatus.Count)
                {
                    return;
                }
                FixtureStatus fix = this.ListFixStatus[iFixNumber];
                ExportDataByTime form = new ExportDataByTime();
                form.strSvrIP = this.Client.SvrIP;
                form.AutoLinee = _autoLine;
                form.FixtureID = fix.FixtureID;
                // ShowDialog is modal, so the grid selection cannot change while the export runs.
                form.ShowDialog();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("ToolStripMenuItemExportData_Click(){0}", ex));
            }
        }

        /// <summary>
        /// 手动输入步次路径
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ToolStripmanualEntryStepPath_Click(object sender, EventArgs e)
        {
            try
            {
                // Holds a 1-based fixture number that is worked out from the first selected cell's
                // row.
                int FixtureNO = 1;
                // If no cell is selected, SelectedCells[0] throws, and the catch below logs it.
                int cellNum = dataGridViewFixtureStatus.SelectedCells[0].RowIndex;//获取的是行数
                if (!_autoLine.Config.OneZwjSomeFix)
                {
                    // With the 横河_10000CV_VF_BOX start mode and DevCountEachFixture 4, rows 0 to 3
                    // give fixture 1 and row 7 gives 7/4+1 = 2.
                    if (_sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.横河_10000CV_VF_BOX)
                    {
                        FixtureNO = (cellNum / _autoLine.Config.DevCountEachFixture) + 1;
                    }
                    else
                    {
                        // In other modes the row is shifted by one before the division. With 4
                        // devices per fixture, row 7 gives 8/4+1 = 3, while row 5 gives 6/4+1 = 2.
                        FixtureNO = (cellNum + 1) / _autoLine.Config.DevCountEachFixture + 1;
                    }
                }
                else
                {
                    // When OneZwjSomeFix is set, each grid row is its own fixture, so row 0 is
                    // fixture 1.
                    FixtureNO = cellNum + 1;
                }
                BTS.MiniCell352.SelectStep.SelectPathWnd wnd = new BTS.MiniCell352.SelectStep.SelectPathWnd();
                // The dialog receives the same list object that holds the paths entered before, so
                // it can offer them again.
                wnd.listPath = _listManualEntryStepPath;
                if (wnd.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                // Cancel and an out-of-range fixture number both leave every fixture's selected
                // path unchanged.
                if (_autoLine.ListFixStatus.Count < FixtureNO)
                {
                    return;
                }
                _autoLine.ListFixStatus[FixtureNO - 1].strSelectXmlPath = wnd.strXmlPath;
                // A path is added to the history only once, however often it is chosen.
                if (!_listManualEntryStepPath.Contains(wnd.strXmlPath))
                {
                    _listManualEntryStepPath.Add(wnd.strXmlPath);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr("ToolStripmanualEntryStepPath_Click Exception:" + ex.ToString());
            }
        }

        /// <summary>
        /// 菜单栏扫码菜单可视变化时改变是否可见
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void contextMenuStripScanBarcode_Opening(object sender, CancelEventArgs e)
        {
            // Visibility is set here only when the menu opens; the DALRONO-only items are shown in
            // that mode but never hidden again in this handler.
            ToolStripmanualEntryStepPath.Visible = _autoLine.Config.IsManualEntryStepPath;
            // In DALRONO mode, the manual barcode entry item is offered only when exactly one cell
            // is selected.
            if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.nordarex_DALRONO)
            {
                if (dataGridViewFixtureStatus.SelectedCells.Count == 1)
                {
                    manualEntryBarcodeToolStripMenuItem.Visible = true;
                }
                else
                {
                    manualEntryBarcodeToolStripMenuItem.Visible = false;
                }
                MenuItemCloseFireSfot.Visible = true;
            }
        }

        /// <summary>
        /// 通道检查
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuItemChlCheck_Click(object sender, EventArgs e)
        {
            try
            {
                // A null CurrentCell throws here, and the catch logs it instead of opening the
                // dialog.
                int index = RowIndexToFixIndex(dataGridViewFixtureStatus.CurrentCell.RowIndex);
                if (index >= _autoLine.ListFixStatus.Count)
                {
                    return;
                }
                // Opens the channel check for this fixture index with the third argument false.
                // This handler does the same work as ToolStripMenuItemChlCheck_Click.
                ChlCheck ch = new ChlCheck(_autoLine, index, false);
                ch.ShowDialog();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 打开负责人管理界面，实现增删改功能
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripMenuItemOperator_Click(object sender, EventArgs e)
        {
            try
            {
                Operator frm = new Operator();
                frm._config = _autoLine.Config;
                frm.ShowDialog();
            }
            catch (Exception ex)
            {
                LogFile.LogErr("toolStripMenuItemOperator_Click()" + ex.ToString());
            }
        }

        /// <summary>
        /// Same behaviour as MenuItemChlCheck_Click, wired to a different menu item.
        /// </summary>
        private void ToolStripMenuItemChlCheck_Click(object sender, EventArgs e)
        {
            try
            {
                int index = RowIndexToFixIndex(dataGridViewFixtureStatus.CurrentCell.RowIndex);
                if (index >= _autoLine.ListFixStatus.Count)
                {
                    return;
                }
                ChlCheck ch = new ChlCheck(_autoLine, index, false);
                ch.ShowDialog();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Each dock tab change gives the OSDiaplay panel the current client, but only while
        /// bOSDisPlay is set.
        /// </summary>
        private void barStatus_DockTabChange(object sender, DevComponents.DotNetBar.DockTabChangeEventArgs e)
        {
            if (bOSDisPlay)
            {
                OSDiaplay.Client = Client;
            }
        }

        /// <summary>
        /// 测试数量
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ToolStripMenuItemTestCount_Click(object sender, EventArgs e)
        {
            // Unlike most handlers here, this one has no try/catch, so an exception from the
            // TestCount dialog reaches the WinForms event dispatcher.
            TestCount ch = new TestCount(_autoLine.Client, _sysConfig);
            ch.ConfigFileName = _autoLine.ConfigFileName;
            ch.autoLine = _autoLine;
            ch.ShowDialog();
        }

        /// <summary>
        /// 根据当前工装的状态设置状态菜单项是否可见
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void contextMenuStripSetCellStatus_Opening(object sender, CancelEventArgs e)
        {
            // Each item's visibility is recomputed from the current fixture every time the menu
            // opens. The order of the steps below matters, because later steps override earlier
            // ones.
            try
            {
                FixtureStatus fix = GetFixtureStatus();
                if (fix == null)
                {
                    // Without a fixture, the items keep the visibility left from the previous
                    // opening.
                    return;
                }
                SetOneselfVisible(fix);
                // This mode check replaces the calibration visibility that SetOneselfVisible just
                // set. In 杰成_长沙_ConformalTest mode, calibration is offered even to a fixture that
                // is already calibrating, and in other modes it is always hidden.
                if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.杰成_长沙_ConformalTest)
                {
                    MenuItemCellStatusCali.Visible = true;
                }
                else
                {
                    MenuItemCellStatusCali.Visible = false;
                }
                // A running fixture never offers Disable, even though SetOneselfVisible showed it
                // for any state other than Disable.
                if (fix.IsCellStatusRun())
                {
                    MenuItemCellStatusDisable.Visible = false;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Hides the item that matches the fixture's current state and shows the rest, so the menu
        /// offers only changes to another state.
        /// </summary>
        private void SetOneselfVisible(FixtureStatus fix)
        {
            if (fix.IsCellStatusRun())
            {
                MenuItemCellStatusRun.Visible = false;
            }
            else
            {
                MenuItemCellStatusRun.Visible = true;
            }
            if (fix.CellState == FixtureStatus.CellStatus.Disable)
            {
                MenuItemCellStatusDisable.Visible = false;
            }
            else
            {
                MenuItemCellStatusDisable.Visible = true;
            }
            if (fix.CellState == FixtureStatus.CellStatus.Maintain)
            {
                MenuItemCellStatusMaintain.Visible = false;
            }
            else
            {
                MenuItemCellStatusMaintain.Visible = true;
            }
            if (fix.IsCellStatusCali())
            {
                MenuItemCellStatusCali.Visible = false;
            }
            else
            {
                MenuItemCellStatusCali.Visible = true;
            }
            return;
        }

        /// <summary>
        /// 恢复运行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuItemCellStatusRun_Click(object sender, EventArgs e)
        {
            try
            {
                // A failed or cancelled password check leaves the state unchanged.
                if (UserLogin.CheckPwd(_autoLine.Client, _sysConfig, UserLogin.type.CheckPwd, UserManager.type.CellStatus) == false)
                {
                    return;
                }
                // GetFixtureStatus can return null, and the FixtureID access then throws into the
                // catch.
                FixtureStatus fix = GetFixtureStatus();
                string FixPrefix = string.Empty;
                if (!GetFixPrefix(fix.FixtureID, out FixPrefix))
                {
                    FixPrefix = Resource.fixture + fix.FixtureID.ToString();
                }
                LogFile.LogHit(string.Format("{0},手动切换状态,当前状态{1},待切换状态{2}", FixPrefix, FixtureStatus.Text(fix.CellState),
                     FixtureStatus.Text(FixtureStatus.CellStatus.Run)));
                // bMaintain means channel-level maintenance, where specific channels are listed.
                // bMaintainStatus means whole-fixture maintenance with no channel list. If neither
                // is set, the fixture is simply switched to Run.
                bool bMaintain = false;
                bool bMaintainStatus = false;
                if (fix.CellState == FixtureStatus.CellStatus.Maintain)
                {
                    if (fix.ListMaintainChl.Count > 0)
                    {
                        bMaintain = true;
                    }
                    else
                    {
                        bMaintainStatus = true;
                    }
                }
                else
                {
                    // For a fixture not marked Maintain locally, the maintenance record from SQL
                    // decides. A non-empty status other than "1" is treated as maintenance still
                    // open.
                    AutoLine.CellMaintain cm = _autoLine.GetMaintainInfoFromSql(fix);
                    if (!cm.maintainStatus.Equals("1") && !string.IsNullOrEmpty(cm.maintainStatus))
                    {
                        if (fix.ListMaintainChl.Count > 0)
                        {
                            bMaintain = true;
                        }
                        else
                        {
                            bMaintainStatus = true;
                        }
                    }
                }
                // The channel-level path needs JudgeMaintainChlToRun to pass. It then sends the OK
                // and HTTP messages and sets Run, and returns so the shared SetFixtureCellStatus
                // call at the end does not run again.
                if (bMaintain)
                {
                    if (!_autoLine.JudgeMaintainChlToRun(fix))
                    {
                        return;
                    }
                    _autoLine.SendCellMaintainOkMessage(fix, string.Empty, Resource.cali);
                    _autoLine.SetListMessageTomHttp(fix, FixtureStatus.CellStatus.Run, Resource.cali, "", "");
                    SetFixtureCellStatus(FixtureStatus.CellStatus.Run);
                    return;
                }
                else if (bMaintainStatus)
                {
                    // Whole-fixture maintenance must be closed through this dialog, which supplies
                    // the maintainer and the maintenance setting. Cancel aborts the switch to Run.
                    CellStatusRun f = new CellStatusRun();
                    // The fixture is looked up again from the current cell, rather than reusing
                    // fix.
                    f.Fixture = GetFixtureStatus();
                    if (f.ShowDialog() == DialogResult.OK)
                    {
                        _autoLine.SendCellMaintainOkMessage(fix, f.Maintainer, f.MaintainSet);
                        _autoLine.SetListMessageTomHttp(fix, FixtureStatus.CellStatus.Run, "", f.MaintainSet, f.Maintainer);
                    }
                    else
                    {
                        return;
                    }
                }
                // Reached after the whole-fixture dialog succeeds, or directly when no maintenance
                // applies.
                SetFixtureCellStatus(FixtureStatus.CellStatus.Run);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Puts the current fixture into maintenance after a password check and a dialog in which
        /// the maintained channels are chosen.
        /// </summary>
        private void MenuItemCellStatusMaintain_Click(object sender, EventArgs e)
        {
            try
            {
                if (UserLogin.CheckPwd(_autoLine.Client, _sysConfig, UserLogin.type.CheckPwd, UserManager.type.CellStatus) == false)
                {
                    return;
                }
                CellStatusMaintain f = new CellStatusMaintain();
                FixtureStatus fix = GetFixtureStatus();
                string FixPrefix = string.Empty;
                if (!GetFixPrefix(fix.FixtureID, out FixPrefix))
                {
                    FixPrefix = Resource.fixture + fix.FixtureID.ToString();
                }
                LogFile.LogHit(string.Format("{0},手动切换状态,当前状态{1},待切换状态{2}", FixPrefix, FixtureStatus.Text(fix.CellState),
                FixtureStatus.Text(FixtureStatus.CellStatus.Maintain)));
                f.Fixture = fix;
                f.SysConfig = _sysConfig;
                // The dialog is given the fixture's channels, so the operator can pick which of
                // them are under maintenance.
                f.ListChl = this._autoLine.GetFixChl(f.Fixture);
                if (f.ShowDialog() == DialogResult.OK)
                {
                    // The status is switched before the channel list is stored and the maintenance
                    // messages are sent.
                    SetFixtureCellStatus(FixtureStatus.CellStatus.Maintain);
                    if (fix != null)
                    {
                        // The chosen channels are kept on the fixture, and
                        // MenuItemCellStatusRun_Click later reads them to choose the channel-level
                        // path.
                        fix.ListMaintainChl = f.ListMaintainSrtChl;
                        _autoLine.SetListMaintainChlValue(fix);
                        _autoLine.SendCellMaintainMessage(fix, f.MaintainInfo);
                        _autoLine.SetListMessageTomHttp(fix, FixtureStatus.CellStatus.Maintain, f.MaintainInfo, "", "");
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Disables the current fixture after a password check and a log entry, without asking for
        /// any further details.
        /// </summary>
        private void MenuItemCellStatusDisable_Click(object sender, EventArgs e)
        {
            try
            {
                if (UserLogin.CheckPwd(_autoLine.Client, _sysConfig, UserLogin.type.CheckPwd, UserManager.type.CellStatus) == false)
                {
                    return;
                }
                FixtureStatus fix = GetFixtureStatus();
                string FixPrefix = string.Empty;
                if (!GetFixPrefix(fix.FixtureID, out FixPrefix))
                {
                    FixPrefix = Resource.fixture + fix.FixtureID.ToString();
                }
                LogFile.LogHit(string.Format("{0},手动切换状态,当前状态{1},待切换状态{2}", FixPrefix, FixtureStatus.Text(fix.CellState),
                 FixtureStatus.Text(FixtureStatus.CellStatus.Disable)));
                SetFixtureCellStatus(FixtureStatus.CellStatus.Disable);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Switches to calibration with a log entry. Unlike Run, Maintain and Disable, no password
        /// check comes first.
        /// </summary>
        private void MenuItemCellStatusCali_Click(object sender, EventArgs e)
        {
            try
            {
                FixtureStatus fix = GetFixtureStatus();
                string FixPrefix = string.Empty;
                if (!GetFixPrefix(fix.FixtureID, out FixPrefix))
                {
                    FixPrefix = Resource.fixture + fix.FixtureID.ToString();
                }
                LogFile.LogHit(string.Format("{0},手动切换状态,当前状态{1},待切换状态{2}", FixPrefix, FixtureStatus.Text(fix.CellState),
                 FixtureStatus.Text(FixtureStatus.CellStatus.Cali)));
                SetFixtureCellStatus(FixtureStatus.CellStatus.Cali);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// The fixture is read again from the current cell, so the new state applies to whichever
        /// row is current when this runs. If there is none, nothing happens.
        /// </summary>
        private void SetFixtureCellStatus(FixtureStatus.CellStatus t)
        {
            try
            {
                FixtureStatus fix = GetFixtureStatus();
                if (fix == null)
                {
                    return;
                }
                this.RefreshCellStatus(fix, t);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Maps the current row to a fixture, and returns null when the index is past the end or
        /// when any exception occurs, such as a null CurrentCell.
        /// </summary>
        private FixtureStatus GetFixtureStatus()
        {
            try
            {
                int index = RowIndexToFixIndex(dataGridViewFixtureStatus.CurrentCell.RowIndex);
                if (index >= _autoLine.ListFixStatus.Count)
                {
                    return null;
                }
                return ListFixStatus[index];
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// The state change is delegated to _autoLine. Then only the current cell's rectangle is
        /// invalidated, so that one cell repaints with the new status.
        /// </summary>
        private void RefreshCellStatus(FixtureStatus fix, FixtureStatus.CellStatus t)
        {
            try
            {
                _autoLine.RefreshCellStatus(fix, t);
                dataGridViewFixtureStatus.Invalidate(dataGridViewFixtureStatus.GetCellDisplayRectangle(
                    dataGridViewFixtureStatus.CurrentCell.ColumnIndex, dataGridViewFixtureStatus.CurrentCell.RowIndex, false));
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 负责人登陆菜单，打开负责人登陆界面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripMenuItemLogin_Click(object sender, EventArgs e)
        {
            // The form comes from GetInstance instead of a constructor and is shown without
            // blocking, so the grid stays usable while it is open.
            LoginForm_DALRONO_Shorting f = LoginForm_DALRONO_Shorting.GetInstance(_autoLine);
            f._config = _autoLine.Config;
            f._sysConfig = _sysConfig;
            f.ListFixStatus = _autoLine.ListFixStatus;
            f.Show();
        }

        //增加对应菜单栏，用于发送指令到SBD机器
        private void contextMenuStripOperator_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Each opening only shows or hides items and never restores them, so an item changed
            // in one mode keeps that visibility on later openings until another branch changes it.
            if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.nordarex_DALRONO)
            {
                MenuItemOpenBed_DALRONO.Visible = true;
                MenuItemCloseBed_DALRONO.Visible = true;
                MenuItemCloseFireDoor.Visible = true;
                MenuItemOpenFire.Visible = true;
                MenuItemCloseFire_DALRONO.Visible = true;

                MenuItemClearSmokAlarm.Visible = true;
                MenuItemSmokeAlarm.Visible = true;
                MenuItemClearVoltChange.Visible = true;
                MenuItemClearBarCodeTempAlarm.Visible = true;
                MenuItemClearBarCodesTempAlarm.Visible = true;
                MenuItemClearBarCodeSuperPresetTemp.Visible = true;

                manualEntryBarcodeToolStripMenuItem_DALRONO.Visible = true;
            }
            // 微宏_南京_ConformalTest mode shows the test count and manual barcode items, and hides
            // the operator, fire door and close-bed items.
            if(_sysConfig.sysSet.StartModee == SystemSet.StartMode.微宏_南京_ConformalTest)
            {
                ToolStripMenuItemTestCount.Visible = true;
                toolStripMenuItemOperator.Visible = false;
                MenuItemCloseFireDoor.Visible = false;
                MenuItemCloseBed_DALRONO.Visible = false;
                manualEntryBarcodeToolStripMenuItem_DALRONO.Visible = true;
            }
            // This mode shows only the manual barcode item and leaves the rest as they are.
            if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.torsaza_消防_DALRONO)
            {
                manualEntryBarcodeToolStripMenuItem_DALRONO.Visible = true;
            }
            // The BarcodeManualHD variant also hides the login and voltage-update items, in
            // addition to the ones hidden in the 微宏 mode.
            if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.torsaza_消防_DALRONO_BarcodeManualHD)
            {
                ToolStripMenuItemTestCount.Visible = true;
                toolStripMenuItemOperator.Visible = false;
                MenuItemCloseFireDoor.Visible = false;
                MenuItemCloseBed_DALRONO.Visible = false;
                toolStripMenuItemLogin.Visible = false;
                ToolStripMenuItemVoltUpprt.Visible = false;
            }
        }

        #region 打开插板 ，关闭插板 ，关闭消防门 ，打开消防 ，关闭消防 ，清除烟雾警报 ，烟雾警报清除条码识别异常，清除烟雾检测条码次数异常，
        /// <summary>
        /// DALRONO 功能菜单栏打开插板功能
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuItemOpenBed_DALRONO_Click(object sender, EventArgs e)
        {
            // Each IO handler in this region sends one control value, cast from the
            // MTWSBD_ControlValue enum, to every fixture that LookForSelectedFixs returns.
            List<int> l_index = new List<int>
            {
                (int)MiniCellConfig.MTWSBD_ControlValue.IOControl_openFrame
            };
            List<FixtureStatus> _fixs = LookForSelectedFixs();
            // This opens the frame using the IOControl type.
            this._autoLine.SendContorOrder(MiniCellConfig.MTWControlType.IOControl, l_index, _fixs);
        }

        /// <summary>
        /// DALRONO 功能菜单栏关闭插板功能
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuItemCloseBed_DALRONO_Click(object sender, EventArgs e)
        {
            List<int> l_index = new List<int>
            {
                (int)MiniCellConfig.MTWSBD_ControlValue.IOControl_closeFrame
            };
            // Same as opening the frame, but with the close-frame value.
            List<FixtureStatus> _fixs = LookForSelectedFixs();
            this._autoLine.SendContorOrder(MiniCellConfig.MTWControlType.IOControl, l_index, _fixs);
        }

        /// <summary>
        /// DALRONO 功能菜单栏关闭消防门功能
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuItemCloseFireDoor_Click(object sender, EventArgs e)
        {
            List<int> l_index = new List<int>
            {
                (int)MiniCellConfig.MTWSBD_ControlValue.IOControl_closeFireDoor
            };
            List<FixtureStatus> _fixs = LookForSelectedFixs();
            // Unlike the other door and fire commands, closing the fire door is sent with the
            // Status control type instead of IOControl.
            this._autoLine.SendContorOrder(MiniCellConfig.MTWControlType.Status, l_index, _fixs);
        }

        /// <summary>
        /// DALRONO 功能菜单栏打开消防功能
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuItemOpenFire_Click(object sender, EventArgs e)
        {
            List<int> l_index = new List<int>
            {
                (int)MiniCellConfig.MTWSBD_ControlValue.IOControl_openFire
            };
            // Opening fire control uses the IOControl type with the openFire value.
            List<FixtureStatus> _fixs = LookForSelectedFixs();
            this._autoLine.SendContorOrder(MiniCellConfig.MTWControlType.IOControl, l_index, _fixs);
        }

        /// <summary>
        /// DALRONO 功能菜单栏关闭消防功能
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuItemCloseFire_DALRONO_Click(object sender, EventArgs e)
        {
            List<int> l_index = new List<int>
            {
                (int)MiniCellConfig.MTWSBD_ControlValue.IOControl_closeFire
            };
            // Closing fire control uses the IOControl type with the closeFire value.
            List<FixtureStatus> _fixs = LookForSelectedFixs();
            this._autoLine.SendContorOrder(MiniCellConfig.MTWControlType.IOControl, l_index, _fixs);
        }

        /// <summary>
        /// DALRONO 功能菜单栏清除烟雾警报功能 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuItemClearSmokAlarm_Click(object sender, EventArgs e)
        {
            List<int> l_index = new List<int>
            {
                (int)MiniCellConfig.MTWSBD_ControlValue.ClearBedExceptionStatus
            };
            List<FixtureStatus> _fixs = LookForSelectedFixs();
            // Here the control type and the value have the same name, ClearBedExceptionStatus.
            this._autoLine.SendContorOrder(MiniCellConfig.MTWControlType.ClearBedExceptionStatus, l_index, _fixs);

        }

        /// <summary>
        /// DALRONO 功能菜单栏清除烟雾警报功能
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuItemSmokeAlarm_Click(object sender, EventArgs e)
        {
            List<int> l_index = new List<int>
            {
                (int)MiniCellConfig.MTWSBD_ControlValue.BurningExceptionNum
            };
            List<FixtureStatus> _fixs = LookForSelectedFixs();
            // Sends BurningExceptionNum as both the type and the value, to the same selected
            // fixtures as the other items.
            this._autoLine.SendContorOrder(MiniCellConfig.MTWControlType.BurningExceptionNum, l_index, _fixs);

        }

        /// <summary>
        /// DALRONO 功能菜单栏清零压降
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuItemClearVoltChange_Click(object sender, EventArgs e)
        {
            // This overload and the three handlers after it pass no value list, only the control
            // type and the selected fixtures.
            List<FixtureStatus> _fixs = LookForSelectedFixs();
            this._autoLine.SendContorOrder(MiniCellConfig.MTWControlType.ClearVolChangeNum, _fixs);
        }

        /// <summary>
        /// DALRONO 功能菜单栏清除条码识别异常
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuItemClearBarCodeTempAlarm_Click(object sender, EventArgs e)
        {
            List<FixtureStatus> _fixs = LookForSelectedFixs();
            // Sends the ClearBarCodeTempNum type to the selected fixtures.
            this._autoLine.SendContorOrder(MiniCellConfig.MTWControlType.ClearBarCodeTempNum, _fixs);
        }

        /// <summary>
        /// DALRONO 功能菜单栏清除烟雾警告异常
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuItemClearBarCodesTempAlarm_Click(object sender, EventArgs e)
        {
            List<FixtureStatus> _fixs = LookForSelectedFixs();
            // Sends the ClearbartemperatureNum type to the selected fixtures.
            this._autoLine.SendContorOrder(MiniCellConfig.MTWControlType.ClearbartemperatureNum, _fixs);
        }

        /// <summary>
        /// DALRONO 功能菜单栏清除超温预设异常
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuItemClearBarCodeSuperPresetTemp_Click(object sender, EventArgs e)
        {
            List<FixtureStatus> _fixs = LookForSelectedFixs();
            // Sends the ClearpresettemperatureNum type to the selected fixtures.
            this._autoLine.SendContorOrder(MiniCellConfig.MTWControlType.ClearpresettemperatureNum, _fixs);
        }
        #endregion

        /// <summary>
        /// 给工装人工设置更新压降值
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ToolStripMenuItemVoltUpprt_Click(object sender, EventArgs e)
        {
            // Sends Vol_update to every selected fixture, without a password check or a
            // confirmation prompt.
            List<FixtureStatus> _fixs = LookForSelectedFixs();
            this._autoLine.SendContorOrder(MiniCellConfig.MTWControlType.Vol_update, _fixs);
        }
    }


}
