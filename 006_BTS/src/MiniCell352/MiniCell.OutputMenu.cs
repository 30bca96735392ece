/*
 * Runs the auto-line configuration dialog, serves the context menu of the output text boxes, and
 * rebuilds the fixture-status and floor-temperature grids to fit the current configuration. The
 * dialog receives the live config objects and, on OK, writes its edited copies back to
 * _autoLine.Config and ConfigVariable. It then calls ResetFixture, which reads the new values, and
 * logs the config file text as it was before the dialog opened. Each menu handler finds the
 * RichTextBox the menu was opened on through GetRichTextBox and logs any exception instead of
 * letting it escape. The grid rebuild is driven by _autoLine.Config and by
 * _sysConfig.sysSet.StartModee, and it resizes the shared ListFixStatus list.
 */
using System;
using System.Windows.Forms;

namespace BTS.MiniCell352
{
    public partial class MiniCell : Form, Common.AutoLinePlusConfig.ILogInfo
    {
        #region 配置-BTS
        /// <summary>
        /// 配置设置
        /// </summary>
        private void btnConfigSetting_Autoline()
        {
            using (PiefConfigWnd frm = new PiefConfigWnd())
            {
                frm.SysConfig = _autoLine.Config;
                frm.ConfigPlus = AutoLineLogistics.Static.ConfigVariable.Instance.ConfigPlus;
                frm.ClientBts = Client;
                frm.SysConfigParam = _sysConfig;
                frm.Kafka = _autoLine.m_Kafka;
                // When the start button is hidden, the dialog opens with editing turned off.
                if (!btnItemStart.Visible)
                {
                    frm.EnableEdit = false;
                }
                // The file name is ConfigFileName followed directly by "AutoLineSysConfig.iconf",
                // inside ConfigDir. This is the file whose pre-edit text goes into the log.
                string path = Common.BTS.ConfigDir() + "\\" + _autoLine.ConfigFileName + "AutoLineSysConfig.iconf";
                // The file is read before ShowDialog, so dataLast holds the configuration as it
                // was before this edit. If the file does not exist, an empty string is logged.
                string dataLast = string.Empty;
                if (System.IO.File.Exists(path))
                {
                    dataLast = System.IO.File.ReadAllText(path, System.Text.Encoding.Default);
                }
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    // The new config must be assigned before both ResetFixture calls, because both
                    // read _autoLine.Config.
                    _autoLine.Config = frm.SysConfig;
                    AutoLineLogistics.Static.ConfigVariable.Instance.ConfigPlus = frm.ConfigPlus;
                    _autoLine.ResetFixture(false);
                    ResetFixture();
                    if (Common.SystemSet.IsALDETOR(_sysConfig.sysSet.StartModee) && _autoLine.Config.IsKafka)
                    {
                        // A new Kafka helper is created only when the start mode passes IsALDETOR
                        // and Kafka is enabled. In every other case the previous m_Kafka object
                        // stays in place.
                        _autoLine.m_Kafka = new Common.KafkaHelper(_autoLine.Config.KafkaUrl, true, false, false);
                        _autoLine.m_Kafka.PrintMsg = true;
                    }
                    // Each CRLF in the old file text becomes "%%%%", so the logged text has no
                    // CRLF line breaks. Nothing is logged when the dialog is cancelled.
                    dataLast = dataLast.Replace("\r\n", "%%%%");
                    Common.LogAction.WriteLine(Common.LogAction.LogType.ConfigSeting, frm.User, dataLast);
                }
            }
        }

        /// <summary>
        /// 菜单 清理输出
        /// </summary>
        private void MenuItemOutputClear_Click(object sender, EventArgs e)
        {
            try
            {
                var richTextBox = GetRichTextBox(sender);
                // GetRichTextBox can return null. Whatever ClearOutput does with null is handled
                // by this try block.
                ClearOutput(richTextBox);
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// 菜单 拷贝输出
        /// </summary>
        private void MenuItemOutputCopy_Click(object sender, EventArgs e)
        {
            try
            {
                var richTextBox = GetRichTextBox(sender);             
                // If GetRichTextBox returned null, reading SelectedText throws and the catch logs
                // it, so nothing reaches the clipboard. The true argument asks the clipboard to
                // keep the text after the application exits.
                Clipboard.SetDataObject(richTextBox.SelectedText, true);
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// Walks from the clicked menu item to its parent ContextMenuStrip, then to the control the
        /// menu was opened on (SourceControl). Returns null at the first step whose cast fails, so
        /// callers get either a RichTextBox or null.
        /// </summary>
        private RichTextBox GetRichTextBox(object sender)
        {
            ToolStripMenuItem toolStripMenuItem = sender as ToolStripMenuItem;
            if (toolStripMenuItem == null)
                return null;
            ContextMenuStrip contextMenuStrip = toolStripMenuItem.GetCurrentParent() as ContextMenuStrip;
            if (contextMenuStrip == null)
                return null;
            RichTextBox richTextBox = contextMenuStrip.SourceControl as RichTextBox;
            if (richTextBox == null)
                return null;
            return richTextBox;

        }

        /// <summary>
        /// 菜单 保存输出
        /// </summary>
        private void StripMenuItemOutputSave_Click(object sender, EventArgs e)
        {
            try
            {
                var richTextBox = GetRichTextBox(sender);
                // As with clearing, a null text box is passed on to SaveOutput and any exception
                // is only logged.
                SaveOutput(richTextBox);
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 菜单 查看历史记录
        /// </summary>
        private void MenuItemViewHistoryLog_Click(object sender, EventArgs e)
        {
            try
            {
                var richTextBox = GetRichTextBox(sender);
                // The text box is passed to ViewHistoryLog, which chooses which history to show.
                // Exceptions are logged.
                ViewHistoryLog(richTextBox);
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }
        #endregion

        /// <summary>
        /// Chooses the plus or the plain layout rebuild from _isAutoLinePlus. Callers do not need
        /// to know which auto-line variant is active.
        /// </summary>
        private void ResetFixture()
        {
            if (_isAutoLinePlus)
                    ResetFixture_autolinePlus();
            else
            {
                ResetFixture_autoline();
            }
        }
        /// <summary>
        /// 根据配置调整界面显示
        /// </summary>
        private void ResetFixture_autoline()
        {
            try
            {
                // Existing entries are kept and only the tail changes. For example, with 10
                // entries and RealTotalFixCount 8, the last two are removed; with 6 entries, two
                // new FixtureStatus objects are appended at the end.
                if (ListFixStatus.Count > _autoLine.Config.RealTotalFixCount)
                {
                    while (ListFixStatus.Count > _autoLine.Config.RealTotalFixCount)
                    {
                        ListFixStatus.RemoveAt(ListFixStatus.Count - 1);
                    }
                }
                else if (ListFixStatus.Count < _autoLine.Config.RealTotalFixCount)
                {
                    while (ListFixStatus.Count < _autoLine.Config.RealTotalFixCount)
                    {
                        ListFixStatus.Add(new AutoLine.FixtureStatus());
                    }
                }
                //更新设备数量

                if (_autoLine.Config.OneZwjSomeFix)
                {
                    // Rows start after the devices below StartDevID. For example, TotalFixCount
                    // 20, CoolFixCount 2, StartDevID 3 and FixCountEachDev 4 give 20 + 2 - 2 * 4 =
                    // 14 rows, merged in groups of 4.
                    dataGridViewFixtureStatus.RowCount = _autoLine.Config.TotalFixCount + _autoLine.Config.CoolFixCount
                        - (_autoLine.Config.StartDevID - 1) * _autoLine.Config.FixCountEachDev;
                    dataGridViewFixtureStatus.MargeRowCount = _autoLine.Config.FixCountEachDev;
                    // These mode checks run after the general formula and replace both RowCount
                    // and MargeRowCount with mode-specific values.
                    if(_sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.SingleMergePLC)
                    {
                        dataGridViewFixtureStatus.RowCount = _autoLine.Config.PlcCount * _autoLine.Config.FixCountEachPlc + _autoLine.Config.CoolFixCount;
                        dataGridViewFixtureStatus.MargeRowCount = _autoLine.Config.FixCountEachPlc;
                    }
                    else if (_sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.Mefc3000)
                    {
                        dataGridViewFixtureStatus.RowCount = 24;
                        dataGridViewFixtureStatus.MargeRowCount = 12;
                    }
                }
                else
                {
                    // When OneZwjSomeFix is off, one row is used per device plus the cooling rows,
                    // merged by DevCountEachFixture.
                    dataGridViewFixtureStatus.RowCount = _autoLine.Config.TotalDevCount + _autoLine.Config.CoolFixCount;
                    dataGridViewFixtureStatus.MargeRowCount = _autoLine.Config.DevCountEachFixture;
                    if (_sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.xjishikongqi)
                    {
                        dataGridViewFixtureStatus.xjWriteHard = true;
                        // In this mode only RowCount is replaced. MargeRowCount keeps the
                        // DevCountEachFixture value set just above.
                        dataGridViewFixtureStatus.RowCount = 5;
                    }
                    else if (_sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.singleTph || _sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.SingleMergePLC)
                    {
                        dataGridViewFixtureStatus.RowCount = _autoLine.Config.PlcCount * _autoLine.Config.FixCountEachPlc + _autoLine.Config.CoolFixCount;
                        dataGridViewFixtureStatus.MargeRowCount = _autoLine.Config.FixCountEachPlc;
                    }
                }

                for (int index = 0; index < dataGridViewFixtureStatus.RowCount; index++)
                {
                    // Grid rows are 0-based but fixture IDs are 1-based, so row 0 is shown only if
                    // IsValidFixID(1) is true.
                    dataGridViewFixtureStatus.Rows[index].Visible = _autoLine.IsValidFixID(index + 1);
                }
                // Only the modes listed here get extra columns for the cooling fixtures. In every
                // other mode the column loop never goes past ListFixStatus.Count, so the
                // MiniShow13 header is never used.
                if (_sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.LEP930 || _sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.ENATEC80
                    || Common.SystemSet.IsFTW(_sysConfig.sysSet.StartModee) || Common.SystemSet.IsWX(_sysConfig.sysSet.StartModee)
                    || _sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.SDD_1C || _sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.SDDFST
                    || _sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.FormationChange || _sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.PatternCut
                    || _sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.valvobexRHDC || _sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.valvobexAging
                    || _sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.valvobexRHDCNEW || _sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.valvobexMer)
                {
                    //此机台有散热治具数量和非散热治具数量
                    dataGridViewFloorTemp.ColumnCount = 2 + ListFixStatus.Count + _autoLine.Config.CoolFixCount;

                }
                else
                {
                    // The 2 covers the first column, which the loop below leaves untouched, and
                    // the last filler column.
                    dataGridViewFloorTemp.ColumnCount = 2 + ListFixStatus.Count;
                }
                // Only the columns between the first and the last are configured. For example, 8
                // fixtures and 2 cooling fixtures in a listed mode give 12 columns. Columns 1 to 8
                // get fixture headers and columns 9 and 10 get cooling headers 1 and 2.
                for (int index = 1; index < dataGridViewFloorTemp.ColumnCount - 1; index++)
                {
                    int width = 80;
                    var col = dataGridViewFloorTemp.Columns[index];
                    col.AutoSizeMode = DataGridViewAutoSizeColumnMode.NotSet;
                    // The default width is 80, or 150 in 10PPM modes. The MTW and TSC132G branches
                    // below then set it to 100, whatever the 10PPM setting.
                    if (Common.SystemSet.Is10PPM(_sysConfig.sysSet.StartModee))
                    {
                        width = 150;
                    }
                    col.Name = string.Format("colFloorTemp{0}", index);
                    // Column indexes up to ListFixStatus.Count are fixture columns and are labeled
                    // with a fixture ID and the temperature unit. The ID text depends on the mode.
                    if (index <= ListFixStatus.Count)
                    {
                        if (_sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.MTWEEE || _sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.MTWIMRR)
                        {
                            col.HeaderText = string.Format(Common.Resource.Resource2.MiniShow12, GetMTWFixIDStr(index), _sysConfig.SysUnit.GetUnitStr(Common.Unit.type.temp_T));
                            width = 100;
                        }
                        else if (_sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.TSC132G)
                        {
                            col.HeaderText = string.Format(Common.Resource.Resource2.MiniShow12, GetTSC132FixIDStr(index), _sysConfig.SysUnit.GetUnitStr(Common.Unit.type.temp_T));
                            width = 100;
                            // In TSC132G mode, a column is hidden when IsValidTscFixID rejects its
                            // index, but its header is still set.
                            if (!_autoLine.IsValidTscFixID(index))
                            {
                                col.Visible = false;
                            }
                        }
                        else if(_sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.FTWFP314_2)
                        {
                            int fixID = AutoLinee.GetFTWFixID(index);
                            col.HeaderText = string.Format(Common.Resource.Resource2.MiniShow12, fixID, _sysConfig.SysUnit.GetUnitStr(Common.Unit.type.temp_T));
                        }
                        else
                        {
                            col.HeaderText = String.Format(Common.Resource.Resource2.MiniShow12, index, _sysConfig.SysUnit.GetUnitStr(Common.Unit.type.temp_T));
                        }
                    }
                    else
                    {
                        // Cooling columns are numbered from 1 by subtracting the fixture count
                        // from the column index.
                        col.HeaderText = String.Format(Common.Resource.Resource2.MiniShow13, index - ListFixStatus.Count, _sysConfig.SysUnit.GetUnitStr(Common.Unit.type.temp_T));
                    }
                    col.Width = width;
                    col.ReadOnly = true;
                    col.SortMode = DataGridViewColumnSortMode.NotSortable;
                }
                {
                    var col = dataGridViewFloorTemp.Columns[dataGridViewFloorTemp.ColumnCount - 1];
                    // The last column fills the remaining grid width and has an empty header, so
                    // the temperature columns keep their fixed widths.
                    col.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                    col.HeaderText = "";
                    col.ReadOnly = true;
                    col.SortMode = DataGridViewColumnSortMode.NotSortable;
                }
                // The row count comes from the mode. Some modes use FloorCountEachFix as is, some
                // use CellTempCount, and all other modes use FloorCountEachFix plus one extra row.
                if (_sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.TJLEAKTEST || _sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.MCM330
                    || _sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.valvobexMer || (int)_sysConfig.sysSet.StartModee == 133)
                {
                    dataGridViewFloorTemp.RowCount = _autoLine.Config.FloorCountEachFix;
                }
                else if (Common.SystemSet.IsWX(_sysConfig.sysSet.StartModee))
                {
                    dataGridViewFloorTemp.RowCount = _autoLine.Config.CellTempCount;
                }
                else if (_sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.B36)
                {
                    // In B36 and B38 modes the first column header is changed to the index label
                    // from the resources.
                    colFloorID.HeaderText = Common.Resource.Resource.index;
                    dataGridViewFloorTemp.RowCount = _autoLine.Config.CellTempCount;
                }
                else if (_sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.B38)
                {
                    colFloorID.HeaderText = Common.Resource.Resource.index;
                    dataGridViewFloorTemp.RowCount = _autoLine.Config.CellTempCount;
                }
                else
                {
                    dataGridViewFloorTemp.RowCount = 1 + _autoLine.Config.FloorCountEachFix;
                }

                if (Common.SystemSet.Is10PPMLogistics(_sysConfig.sysSet.StartModee))
                {
                    // The loop runs up to TotalFixCount, not up to ListFixStatus.Count, and sets
                    // TrayStatus to 1 for each of those entries.
                    for (int index = 0; index < _autoLine.Config.TotalFixCount; index++)
                    {
                        ListFixStatus[index].TrayStatus = 1;
                    }
                }

            }
            catch (Exception ex)
            {
                // Any exception stops the rebuild partway through: steps already done stay
                // applied, the error is logged, and a message box is shown.
                Common.LogFile.LogErr(ex.ToString());
                MessageBox.Show(Common.Resource.Resource.MiniShow10);
            }

        }
    }
}
