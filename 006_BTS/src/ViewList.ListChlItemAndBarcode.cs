/*
 * Keeps per-channel display data for a list view and handles barcode editing for that list. Each
 * ListChlItem wraps one Channel and pairs many values with a Have flag. Several of those flags
 * also reset a query counter whenever they are assigned. A few values are derived on demand:
 * elapsed time since EndTime, a formatted battery mass and a capacity-per-mass rate. The ViewList
 * handlers (context menus, cell validation and the Delete/Backspace key) write into
 * _listChl[row].Chl.Barcode by grid row index. Most of them then call SaveNewBarcode, which
 * snapshots every channel to a temporary barcode file keyed by the server IP, and invalidate the
 * virtual-mode grid so it repaints. Import and export go through plain text files, one barcode per
 * line, and remember the last folder in BTS.ini.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Collections.Generic;
using Network;
using Steps;
using CommonCtrl;
using Common;
using Common.Resource;

namespace BTS
{
    public partial class ViewList : System.Windows.Forms.Form
    {
        #region 成员

        #region 通道列表
        public partial class ListChlItem
        {
            /// <summary>
            /// MES text values start as empty strings, so readers see empty rather than null until
            /// something assigns them.
            /// </summary>
            public string MesMappingLOT { get; set; } = string.Empty;
            public string MesBatchID { get; set; } = string.Empty;
            public string MesCellID { get; set; } = string.Empty;
            public string MesSamplNo { get; set; } = string.Empty;
            public string MesLastCycleNo { get; set; } = string.Empty;
            public string MesLastStepNo { get; set; } = string.Empty;
            /// <summary>
            /// The channel this row displays; the barcode handlers in this file read and write
            /// Chl.Barcode, not the _barcode field of this item.
            /// </summary>
            private Channel _chl;
            private uint _testID;
            /// <summary>
            /// Each Have flag marks whether the matching value field below currently holds data;
            /// the value itself keeps its default until it is set.
            /// </summary>
            private bool _haveBarcode;
            private bool _haveOpenVolt;
            private double _openVolt;
            private bool _havePlat;
            private string _barcode = string.Empty;
            private double _platTime1;
            private double _platCap1;
            private double _platTime2;
            private double _platCap2;
            private double _platTime3;
            private double _platCap3;
            private bool _haveEndCap;
            private double _endCap;
            private bool _haveEndTime;
            private string _endTime = string.Empty;
            private bool _haveEndVolt;
            private double _endVolt;
            private bool _haveStepName;
            private string _stepName = string.Empty;
            private bool _haveTestName;
            private string _testName = string.Empty;
            private bool _haveStartTime;
            private string _startTime = string.Empty;
            private bool _haveBatteryMass;
            private string _batteryMassValue = string.Empty;
            private Step.RateType _rateType = Step.RateType.numerical_cc;
            private bool _haveSn;
            private string _sn = string.Empty;
            private bool _haveCreator;
            private string _creator = string.Empty;
            /// <summary>
            /// Only the channel is stored: every Have flag starts false, strings start empty,
            /// counters start at 0 and the rate type starts as numerical_cc.
            /// </summary>
            public ListChlItem(Channel chl)
            {
                _chl = chl;
            }

            public Channel Chl
            {
                get { return _chl; }
                set { _chl = value; }
            }

            public uint TestID
            {
                get { return _testID; }
                set { _testID = value; }
            }

            #region Barcode
            /// <summary>
            /// Assigning HaveBarcode, to either true or false, also resets QueryBarcodeCount to 0;
            /// the step name, test name, start time, battery mass, SN and creator flags follow the
            /// same pattern.
            /// </summary>
            public bool HaveBarcode
            {
                get { return _haveBarcode; }
                set
                {
                    _haveBarcode = value;
                    QueryBarcodeCount = 0;
                }
            }

            /// <summary>
            /// Reset to 0 on every assignment of HaveBarcode; nothing in this file increments it.
            /// </summary>
            public int QueryBarcodeCount { get; set; }

            public string Barcode
            {
                get { return _barcode; }
                set { _barcode = value; }
            }
            #endregion
            #region 开路电压
            /// <summary>
            /// Unlike HaveBarcode, this flag and the plateau, end-capacity, end-time and end-volt
            /// flags have no paired counter.
            /// </summary>
            public bool HaveOpenVolt
            {
                get { return _haveOpenVolt; }
                set { _haveOpenVolt = value; }
            }

            public double OpenVolt
            {
                get { return _openVolt; }
                set { _openVolt = value; }
            }
            #endregion
            #region 平台电压
            /// <summary>
            /// One flag covers all three plateau time/capacity pairs below.
            /// </summary>
            public bool HavePlat
            {
                get { return _havePlat; }
                set { _havePlat = value; }
            }

            public double PlatTime1
            {
                get { return _platTime1; }
                set { _platTime1 = value; }
            }

            public double PlatCap1
            {
                get { return _platCap1; }
                set { _platCap1 = value; }
            }

            public double PlatTime2
            {
                get { return _platTime2; }
                set { _platTime2 = value; }
            }

            public double PlatCap2
            {
                get { return _platCap2; }
                set { _platCap2 = value; }
            }

            public double PlatTime3
            {
                get { return _platTime3; }
                set { _platTime3 = value; }
            }

            public double PlatCap3
            {
                get { return _platCap3; }
                set { _platCap3 = value; }
            }
            #endregion
            #region 截止容量
            public bool HaveEndCap
            {
                get { return _haveEndCap; }
                set { _haveEndCap = value; }
            }

            public double EndCap
            {
                get { return _endCap; }
                set { _endCap = value; }
            }
            #endregion
            #region 截止时间
            public bool HaveEndTime
            {
                get { return _haveEndTime; }
                set { _haveEndTime = value; }
            }

            public string EndTime
            {
                get { return _endTime; }
                set { _endTime = value; }
            }
            #endregion
            #region 截止电压
            public bool HaveEndVolt
            {
                get { return _haveEndVolt; }
                set { _haveEndVolt = value; }
            }

            /// <summary>
            /// Milliseconds elapsed since EndTime, parsed with the current culture; EndTime two and
            /// a half seconds in the past gives 2500, the fraction being truncated by the cast.
            /// Returns 0 when EndTime is empty or unparseable, and this getter does not consult
            /// HaveEndTime.
            /// </summary>
            public ulong FreeTime
            {
                get
                {
                    DateTime preTime;
                    if (DateTime.TryParse(EndTime, out preTime))
                    {
                        double diff = (DateTime.Now - preTime).TotalMilliseconds;
                        // A timestamp later than the local clock gives a negative difference; it
                        // is clamped to 0 because casting a negative double to ulong would not
                        // give a meaningful count.
                        if (diff < 0)
                        {
                            return 0;
                        }
                        else
                        {
                            return (ulong)diff;
                        }
                    }
                    return 0;
                }
            }

            public double EndVolt
            {
                get { return _endVolt; }
                set { _endVolt = value; }
            }
            #endregion
            #region 工步名
            public bool HaveStepName
            {
                get { return _haveStepName; }
                set
                {
                    _haveStepName = value;
                    QueryStepNameCount = 0;
                }
            }

            /// <summary>
            /// Reset to 0 on every assignment of HaveStepName.
            /// </summary>
            public int QueryStepNameCount { get; set; }
            public string StepName
            {
                get { return _stepName; }
                set { _stepName = value; }
            }
            #endregion
            #region 测试名
            public bool HaveTestName
            {
                get { return _haveTestName; }
                set
                {
                    _haveTestName = value;
                    QueryTestNameCount = 0;
                }
            }

            public int QueryTestNameCount { get; set; }

            public string TestName
            {
                get { return _testName; }
                set { _testName = value; }
            }
            #endregion
            #region 开始时间
            public bool HaveStartTime
            {
                get { return _haveStartTime; }
                set
                {
                    _haveStartTime = value;
                    QueryStartTimeCount = 0;
                }
            }

            public int QueryStartTimeCount { get; set; }

            public string StartTime
            {
                get { return _startTime; }
                set { _startTime = value; }
            }
            #endregion
            #region 电池质量
            public bool HaveBatteryMass
            {
                get { return _haveBatteryMass; }
                set
                {
                    _haveBatteryMass = value;
                    QueryBatteryMassCount = 0;
                }
            }

            public int QueryBatteryMassCount { get; set; }

            public string BatteryMassValue
            {
                get { return _batteryMassValue; }
                set { _batteryMassValue = value; }
            }

            /// <summary>
            /// Selects the mass unit used by BatteryMassStr and the unit group used by CapRate.
            /// </summary>
            public Step.RateType RateType
            {
                get { return _rateType; }
                set { _rateType = value; }
            }
            /// <summary>
            /// Empty when BatteryMassValue is blank; otherwise it is formatted through SystemUnit
            /// in the unit chosen by RateType, with that unit's text appended.
            /// </summary>
            public string BatteryMassStr
            {
                get
                {
                    if (!string.IsNullOrWhiteSpace(BatteryMassValue))
                    {
                        return SystemUnit.ToDisplayValueStr(BatteryMassValue, Step.GetBatteryMassUnit(_rateType), 1000, true, 0) + Unit.GetUnit(Step.GetBatteryMassUnit(_rateType));
                    }
                    return string.Empty;
                }
            }

            /// <summary>
            /// Builds "capacity divided by mass, area, volume or mg" text for the channel. The
            /// channel capacity is scaled by the current range and converted to Ah, then divided by
            /// BatteryMassValue converted into the unit group selected by RateType. The result is
            /// empty when the mass is missing, unparseable, zero, or the rate type falls past the
            /// last group.
            /// </summary>
            public string CapRate(SystemUnit sysUnit)
            {
                float range = Chl.ChgParalRange;
                // A nonzero step range takes priority over the parallel charge range when choosing
                // the current scale.
                if (Chl.CurrStepRange != 0)
                {
                    range = Chl.CurrStepRange;
                }
                double currScale = Unit.GetCurrScale(range, Chl.DevType);
                double cap = SystemUnit.ToDisplayValue(Chl.Cap / currScale, Unit.UnitIndex.AH);
                double massValue = 0;
                // A failed parse returns empty instead of dividing by the 0 that TryParse leaves
                // behind.
                if (!double.TryParse(BatteryMassValue, out massValue))
                {
                    return string.Empty;
                }
                // A zero mass returns empty instead of dividing by zero.
                if (Common.BTS.IsZero(massValue))
                {
                    return string.Empty;
                }

                string capRate = string.Empty;
                // The branches rely on the numeric order of Step.RateType values, so reordering
                // that enum changes which branch a value lands in.
                if (_rateType <= Step.RateType.numerical)
                {
                    massValue = SystemUnit.ToDisplayValue(massValue, Unit.UnitIndex.KG);
                    double rate = cap / massValue;
                    // Only this group converts the rate back to a base AH_KG value and formats it
                    // through sysUnit; the other groups format the plain ratio with two decimals.
                    capRate = sysUnit.ToDisplayValueStr(SystemUnit.ToBaseValue(rate, Unit.UnitIndex.AH_KG), Unit.type.CAP3, 1000, true, 0);
                }
                else if (_rateType <= Step.RateType.numerical_m2)
                {
                    massValue = SystemUnit.ToDisplayValue(massValue, Unit.UnitIndex.M2);
                    double rate = cap / massValue;
                    // The added 0.001 nudges the value before "f2" rounding: 2 Ah over 0.5 gives
                    // 4.001, printed "4.00"; a ratio of 1.2349 becomes 1.2359, printed "1.24"
                    // instead of "1.23".
                    capRate = string.Format("{0:f2}", rate + 0.001);
                }
                else if (_rateType <= Step.RateType.numerical_m3)
                {
                    massValue = SystemUnit.ToDisplayValue(massValue, Unit.UnitIndex.M3);
                    double rate = cap / massValue;
                    capRate = string.Format("{0:f2}", rate + 0.001);
                }
                else if (_rateType <= Step.RateType.numerical_mg)
                {
                    massValue = SystemUnit.ToDisplayValue(massValue, Unit.UnitIndex.MG);
                    double rate = cap / massValue;
                    capRate = string.Format("{0:f2}", rate + 0.001);
                }
                else
                {
                    // Rate types beyond numerical_mg give empty text with no unit suffix.
                    return string.Empty;
                }

                // The unit text comes from the same RateType, so the number and its suffix stay
                // matched.
                return capRate + Unit.GetUnit(Step.GetRateUnit(sysUnit, RateType, true));
            }
            #endregion
            #region 电池名
            public string SN
            {
                get { return _sn; }
                set { _sn = value; }
            }

            public bool HaveSn
            {
                get { return _haveSn; }
                set
                {
                    _haveSn = value;
                    QuerySnCount = 0;
                }
            }

            public int QuerySnCount { get; set; }
            #endregion
            #region 制作者
            public string Creator
            {
                get { return _creator; }
                set { _creator = value; }
            }

            public bool HaveCreator
            {
                get { return _haveCreator; }
                set
                {
                    _haveCreator = value;
                    QueryCreatorCount = 0;
                }
            }

            public int QueryCreatorCount { get; set; }
            #endregion
            #region Mes设备号
            /// <summary>
            /// A plain flag with no paired value field or query counter.
            /// </summary>
            public bool HaveQuavilorMes { get; set; } = false;
            #endregion
        }
        #endregion
        #region 菜单

        /// <summary>
        /// Clears the barcode of every row that has at least one selected cell; several selected
        /// cells in one row just clear it again. The temporary barcode file is only rewritten the
        /// next time SaveNewBarcode runs.
        /// </summary>
        private void MenuScanDelBarcode_Click(object sender, EventArgs e)
        {
            try
            {
                foreach (DataGridViewCell cell in dataGridView.SelectedCells)
                {
                    // Skips header cells (row -1) and any row index the channel list does not
                    // cover.
                    if (cell.RowIndex >= 0 && cell.RowIndex < _listChl.Count)
                    {
                        _listChl[cell.RowIndex].Chl.Barcode = string.Empty;
                    }
                }
                // The grid runs in virtual mode, so a repaint is what pulls the changed barcodes
                // back in through CellValueNeeded.
                dataGridView.Invalidate();
            }
            catch (Exception err)
            {
                LogFile.LogErr(err.ToString());
            }
        }

        /// <summary>
        /// Empties the barcode on every channel in the list, whether or not its row is selected or
        /// visible; the temporary file is not rewritten here.
        /// </summary>
        private void MenuScanClearBarcode_Click(object sender, EventArgs e)
        {
            try
            {
                foreach (ListChlItem item in _listChl)
                {
                    item.Chl.Barcode = string.Empty;
                }
                dataGridView.Invalidate();
            }
            catch (Exception err)
            {
                LogFile.LogErr(err.ToString());
            }
        }

        /// <summary>
        /// Fills a run of rows with sequential barcodes built from a start barcode chosen in a
        /// dialog. StartIndex and EndIndex are 1-based row numbers, with the start defaulting to
        /// the current row. SaveNewBarcode and the repaint run whether or not the dialog was
        /// confirmed.
        /// </summary>
        private void MenuScanAutoBarcode_Click(object sender, EventArgs e)
        {
            try
            {
                int currIndex = 1;
                if (dataGridView.CurrentCell != null)
                {
                    currIndex = dataGridView.CurrentCell.RowIndex + 1;
                }

                CreateBarcode create = new CreateBarcode();
                create.SysConfig = _sysConfig;
                create.EndIndex = dataGridView.RowCount;
                create.StartIndex = currIndex;
                if (create.ShowDialog() == DialogResult.OK)
                {
                    int count = 0;
                    // The prefix is everything except the last four characters: "ABC0007" splits
                    // into "ABC" and "0007". A start barcode shorter than four characters makes
                    // Substring throw, and the exception is caught and logged below.
                    string subStartStr = create.StartBarcode.Substring(0, create.StartBarcode.Length - 4);
                    // A non-numeric suffix leaves count at 0, so numbering starts at 0000.
                    int.TryParse(create.StartBarcode.Substring(subStartStr.Length), out count);
                    // With "ABC0007" and rows 3 to 5, list indices 2, 3 and 4 receive ABC0007,
                    // ABC0008 and ABC0009. D4 is a minimum width, so counts past 9999 print five
                    // digits.
                    for (int i = create.StartIndex - 1; i < create.EndIndex; i++)
                    {
                        if (i >= 0 && i <= _listChl.Count)
                        {
                            _listChl[i].Chl.Barcode = string.Format("{0}{1:D4}", subStartStr, count++);
                        }
                    }
                }

                SaveNewBarcode();
                dataGridView.Invalidate();
            }
            catch (Exception err)
            {
                LogFile.LogErr(err.ToString());
            }
        }

        /// <summary>
        /// Reads a text file and assigns its lines as barcodes, starting at the current row and
        /// moving down. Lines beyond the last row are ignored, and an empty line gives that row an
        /// empty barcode. The length and duplicate checks of dataGridView_CellValidating are not
        /// applied here.
        /// </summary>
        private void MenuScanImportBarcode_Click(object sender, EventArgs e)
        {
            try
            {
                if (dataGridView.CurrentCell == null) return;
                OpenFileDialog ofd = new OpenFileDialog();
                // The last used folder is shared with export through the DefaultDir/BarcodeDir
                // entry of BTS.ini and is only used if it still exists.
                string dir = IniFile.ReadDocuments("BTS.ini", "DefaultDir", "BarcodeDir", "");
                if (!string.IsNullOrWhiteSpace(dir) && Directory.Exists(dir))
                {
                    ofd.InitialDirectory = dir;
                }
                ofd.Filter = "*.txt|*.txt";
                ofd.Title = Resource.importBarcode;

                if (ofd.ShowDialog() == DialogResult.OK)
                {
                    IniFile.WriteDocuments("BTS.ini", "DefaultDir", "BarcodeDir", Path.GetDirectoryName(ofd.FileName));
                    // The file is decoded with the system default encoding, the same one
                    // SaveExportBarcode writes with.
                    StreamReader sr = new StreamReader(ofd.FileName, System.Text.Encoding.Default);
                    string str;
                    int i = 0;
                    // Characters not allowed in a barcode: ^ \ / : * ? " < > |.
                    string invalidChar = "^\\/:*?\"<>|";
                    List<string> listBarcode = new List<string>();
                    using (sr)
                    {
                        while ((str = sr.ReadLine()) != null)
                        {
                            for (int j = 0; j < str.Length; j++)
                            {
                                // One forbidden character on any line aborts the whole import
                                // after the message. No row has changed at that point, because
                                // assignment only starts once every line has been read.
                                if (invalidChar.Contains(str.Substring(j, 1)))
                                {
                                    MessageBox.Show(string.Format("{0}:\n{1}", Resource.ExceptionChar, invalidChar));
                                    return;
                                }
                            }
                            listBarcode.Add(str);
                        }
                    }

                    // Line i goes to row CurrentCell.RowIndex + i, stopping at the end of the
                    // channel list.
                    foreach (string barcode in listBarcode)
                    {
                        if (dataGridView.CurrentCell.RowIndex + i >= _listChl.Count) break;
                        _listChl[dataGridView.CurrentCell.RowIndex + i].Chl.Barcode = barcode;
                        i++;
                    }

                    SaveNewBarcode();
                    dataGridView.Invalidate();
                }
            }
            catch (Exception err)
            {
                LogFile.LogErr(err.ToString());
            }
        }

        /// <summary>
        /// Exports the Barcode column of every grid row, looked up by the header text that
        /// ListParam.Text gives for the current start mode. A null cell value makes ToString throw,
        /// which is logged, and then no file is written.
        /// </summary>
        private void MenuScanExportBarcode_Click(object sender, EventArgs e)
        {
            try
            {
                List<string> listBarcode = new List<string>();

                foreach (DataGridViewRow row in dataGridView.Rows)
                {
                    listBarcode.Add(row.Cells[ListParam.Text(ListParam.type.Barcode, _sysConfig.sysSet.StartModee)].Value.ToString());
                }
                SaveExportBarcode(listBarcode);
            }
            catch (Exception err)
            {
                LogFile.LogErr(err.ToString());
            }
        }
        /// <summary>
        /// 导出当前显示的条码
        /// </summary>
        private void MenuExportBarcode_Click(object sender, EventArgs e)
        {
            try
            {
                List<string> listBarcode = new List<string>();

                foreach (DataGridViewRow row in dataGridView.Rows)
                {
                    // This export reads the LID column rather than the Barcode column.
                    listBarcode.Add(row.Cells[ListParam.Text(ListParam.type.LID, _sysConfig.sysSet.StartModee)].Value.ToString());
                }
                SaveExportBarcode(listBarcode);
            }
            catch (Exception err)
            {
                LogFile.LogErr(err.ToString());
            }
        }

        /// <summary>
        /// Public entry that persists the current barcodes and repaints the grid, for callers
        /// outside these handlers.
        /// </summary>
        public void AutoLoadBarcode()
        {
            SaveNewBarcode();
            dataGridView.Invalidate();
        }

        /// <summary>
        /// Writes one BarcodeDefine per channel, in list order, to the temporary barcode file for
        /// the current server IP. The device, unit and channel IDs are always filled in. The
        /// barcode is filled only when SaveBarcodeUnAuto is set, and the remark and BDMS barcode
        /// only when SaveSingleRemarkUnAuto is set; otherwise those fields keep BarcodeDefine's
        /// defaults.
        /// </summary>
        private void SaveNewBarcode()
        {
            try
            {
                // With no channels nothing is written at all.
                if (_listChl.Count <= 0) return;
                List<BarcodeDefine> listBar = new List<BarcodeDefine>();
                for (int i = 0; i < _listChl.Count; i++)
                {
                    BarcodeDefine bar = new BarcodeDefine();
                    bar.DevType = (byte)_listChl[i].Chl.DevType;
                    bar.DevID = _listChl[i].Chl.DevID;
                    bar.UnitID = _listChl[i].Chl.UnitID;
                    bar.ChlID = _listChl[i].Chl.ChlID;
                    if (_sysConfig.sysSet.SaveBarcodeUnAuto)
                    {
                        bar.Barcode = _listChl[i].Chl.Barcode;
                    }
                    if (_sysConfig.sysSet.SaveSingleRemarkUnAuto)
                    {
                        bar.Remark = _listChl[i].Chl.StartRemark;
                        bar.BdmsBarcode = _listChl[i].Chl.BdmsBarcode;
                    }
                    listBar.Add(bar);
                }
                BarcodeFile.SaveTempBarcode(_currentClient.SvrIP, listBar);
            }
            catch (Exception e)
            {
                LogFile.LogErr(e.ToString());
            }
        }


        /// <summary>
        /// Lets the user pick a .txt file and writes the strings joined by CRLF with no trailing
        /// newline: ["A","B"] becomes "A\r\nB". FileMode.Create replaces any existing file.
        /// Cancelling the dialog writes nothing and leaves the remembered folder unchanged.
        /// </summary>
        private void SaveExportBarcode(List<string> listBarcode)
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = "*.txt|*.txt";
            sfd.Title = Resource.exportBarcode;
            string dir = IniFile.ReadDocuments("BTS.ini", "DefaultDir", "BarcodeDir", "");
            if (!string.IsNullOrWhiteSpace(dir) && Directory.Exists(dir))
            {
                sfd.InitialDirectory = dir;
            }
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                IniFile.WriteDocuments("BTS.ini", "DefaultDir", "BarcodeDir", Path.GetDirectoryName(sfd.FileName));
                string content = string.Empty;
                for (int i = 0; i < listBarcode.Count; i++)
                {
                    if (i != 0)
                    {
                        content += "\r\n";
                    }
                    content += listBarcode[i];
                }
                FileStream fs = new FileStream(sfd.FileName, FileMode.Create);
                byte[] arr = System.Text.Encoding.Default.GetBytes(content);
                fs.Write(arr, 0, arr.Length);
                fs.Flush();
                fs.Close();
            }
        }
        #endregion

        /// <summary>
        /// Validates an edited barcode cell before it is committed. It ignores other columns,
        /// out-of-range rows, read-only cells and unchanged text. A non-blank value is trimmed,
        /// checked against the configured length and checked for uniqueness against every other
        /// channel, then stored and saved. A blank value clears the barcode.
        /// </summary>
        private void dataGridView_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            try
            {
                // A column that is not a ListParamCol makes the cast throw; that exception is
                // caught and logged below.
                if (((ListParamCol)dataGridView.Columns[e.ColumnIndex]).ColType != ListParam.type.Barcode)
                {
                    return;
                }
                if (e.RowIndex < 0 || e.RowIndex >= _listChl.Count)
                {
                    return;
                }
                if (dataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].ReadOnly)
                {
                    return;
                }
                // The comparison uses the untrimmed text, so an entry that differs only by
                // surrounding spaces still goes on and is stored trimmed.
                if (e.FormattedValue.ToString() == dataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString())
                {
                    return;
                }

                string barcode = e.FormattedValue.ToString().Trim();
                if (!string.IsNullOrWhiteSpace(barcode))
                {
                    // A configured length of 0 disables the length check. With length 12 and an
                    // 11-character entry, the tip reports 12 and 11.
                    if (_sysConfig.sysSet.BarcodeLength != 0
                   && barcode.Length != _sysConfig.sysSet.BarcodeLength)
                    {
                        ShowTip(string.Format(Resource2.barcodeLengthErr, _sysConfig.sysSet.BarcodeLength, barcode.Length));
                        // Setting Cancel keeps the cell in edit mode with the rejected text, so
                        // the stored barcode stays unchanged.
                        e.Cancel = true;
                        return;
                    }

                    for (int i = 0; i < _listChl.Count; i++)
                    {
                        // The channel's own row is skipped, so it is not counted as a duplicate of
                        // itself.
                        if (i != e.RowIndex && _listChl[i].Chl.Barcode == barcode)
                        {
                            ShowTip(Resource.barcodeExist);
                            e.Cancel = true;
                            return;
                        }
                    }
                    _listChl[e.RowIndex].Chl.Barcode = barcode;
                    SaveNewBarcode();
                }
                else
                {
                    _listChl[e.RowIndex].Chl.Barcode = "";
                    SaveNewBarcode();
                }
            }
            catch (Exception err)
            {
                LogFile.LogErr(err.ToString());
            }
        }

        /// <summary>
        /// Each message gets its own Tip, shown non-modally with Timer set to 1000.
        /// </summary>
        private void ShowTip(string str)
        {
            Tip tip = new Tip();
            tip.TipMsg = str;
            tip.Timer = 1000;
            tip.Show();
        }

        /// <summary>
        /// Plain Delete or Backspace, while the grid has focus and the current cell is in the
        /// barcode column, clears that channel's barcode, saves and repaints at once. The key is
        /// always passed on to the base handler afterwards. keyData includes modifier bits, so
        /// Shift+Delete and similar combinations do not match.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (dataGridView.Focused && dataGridView.CurrentCell != null)
            {
                if (keyData == Keys.Delete
                    || keyData == Keys.Back)
                {
                    ListParamCol col = dataGridView.Columns[dataGridView.CurrentCell.ColumnIndex] as ListParamCol;
                    if (col != null && col.ColType == ListParam.type.Barcode)
                    {
                        _listChl[dataGridView.CurrentCell.RowIndex].Chl.Barcode = "";
                        SaveNewBarcode();
                        dataGridView.Invalidate();
                    }
                }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void dataGridView_SelectionChanged(object sender, EventArgs e)
        {
        }

        #endregion

        #region 方法

        #region 释放
        /// <summary>
        /// Disposes the designer components container before the base form's own disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region 组件设计器生成的代码
        /// <summary>
        /// Builds the grid in virtual mode, so cell values come from CellValueNeeded and edits are
        /// checked in CellValidating. It creates two context menus: one offers LID export and copy,
        /// the other holds the barcode delete, clear, generate, import, export, copy and paste
        /// items. It also fills the image list with 19 blank 16x16 bitmaps keyed by channel state
        /// names.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ViewList));
            this.dataGridView = new CommonCtrl.DataGridViewNF();
            this.contextMenuStripBarcode = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MenuExportBarcode = new System.Windows.Forms.ToolStripMenuItem();
            this.menuBarcodeCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStripScanBarcode = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MenuScanDelBarcode = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuScanClearBarcode = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuScanAutoBarcode = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuScanImportBarcode = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuScanExportBarcode = new System.Windows.Forms.ToolStripMenuItem();
            this.menuScanBarcodeCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.menuScanBarcodePaste = new System.Windows.Forms.ToolStripMenuItem();
            this._imageList = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
            this.contextMenuStripBarcode.SuspendLayout();
            this.contextMenuStripScanBarcode.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridView
            // 
            this.dataGridView.AllowUserToAddRows = false;
            this.dataGridView.AllowUserToOrderColumns = true;
            this.dataGridView.AllowUserToResizeRows = false;
            this.dataGridView.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dataGridView.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dataGridView.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dataGridView.Location = new System.Drawing.Point(0, 0);
            this.dataGridView.Name = "dataGridView";
            this.dataGridView.ReDrawHead = false;
            this.dataGridView.RowHeadersWidth = 20;
            this.dataGridView.RowTemplate.Height = 23;
            this.dataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridView.Size = new System.Drawing.Size(810, 357);
            this.dataGridView.TabIndex = 1;
            this.dataGridView.VirtualMode = true;
            this.dataGridView.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_CellClick);
            this.dataGridView.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView_CellMouseClick);
            this.dataGridView.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView_CellMouseDoubleClick);
            this.dataGridView.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dataGridView_CellValidating);
            this.dataGridView.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dataGridView_CellValueNeeded);
            this.dataGridView.ColumnDisplayIndexChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.dataGridView_ColumnDisplayIndexChanged);
            this.dataGridView.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView_ColumnHeaderMouseClick);
            this.dataGridView.ColumnHeaderMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView_ColumnHeaderMouseDoubleClick);
            this.dataGridView.RowHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView_RowHeaderMouseClick);
            this.dataGridView.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dataGridView_RowPostPaint);
            this.dataGridView.SelectionChanged += new System.EventHandler(this.dataGridView_SelectionChanged);
            this.dataGridView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dataGridView_KeyDown);
            this.dataGridView.MouseClick += new System.Windows.Forms.MouseEventHandler(this.dataGridView_MouseClick);
            // 
            // contextMenuStripBarcode
            // 
            this.contextMenuStripBarcode.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuExportBarcode,
            this.menuBarcodeCopy});
            this.contextMenuStripBarcode.Name = "contextMenuStripBarcode";
            this.contextMenuStripBarcode.Size = new System.Drawing.Size(125, 48);
            // 
            // MenuExportBarcode
            // 
            this.MenuExportBarcode.Name = "MenuExportBarcode";
            this.MenuExportBarcode.Size = new System.Drawing.Size(124, 22);
            this.MenuExportBarcode.Text = "导出条码";
            this.MenuExportBarcode.Click += new System.EventHandler(this.MenuExportBarcode_Click);
            // 
            // menuBarcodeCopy
            // 
            this.menuBarcodeCopy.Name = "menuBarcodeCopy";
            this.menuBarcodeCopy.Size = new System.Drawing.Size(124, 22);
            this.menuBarcodeCopy.Text = "复制";
            this.menuBarcodeCopy.Click += new System.EventHandler(this.MenuCopy_Click);
            // 
            // contextMenuStripScanBarcode
            // 
            this.contextMenuStripScanBarcode.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuScanDelBarcode,
            this.MenuScanClearBarcode,
            this.MenuScanAutoBarcode,
            this.MenuScanImportBarcode,
            this.MenuScanExportBarcode,
            this.menuScanBarcodeCopy,
            this.menuScanBarcodePaste});
            this.contextMenuStripScanBarcode.Name = "contextMenuStripScanBarcode";
            this.contextMenuStripScanBarcode.Size = new System.Drawing.Size(149, 158);
            // 
            // MenuScanDelBarcode
            // 
            this.MenuScanDelBarcode.Name = "MenuScanDelBarcode";
            this.MenuScanDelBarcode.Size = new System.Drawing.Size(148, 22);
            this.MenuScanDelBarcode.Text = "删除条码";
            this.MenuScanDelBarcode.Click += new System.EventHandler(this.MenuScanDelBarcode_Click);
            // 
            // MenuScanClearBarcode
            // 
            this.MenuScanClearBarcode.Name = "MenuScanClearBarcode";
            this.MenuScanClearBarcode.Size = new System.Drawing.Size(148, 22);
            this.MenuScanClearBarcode.Text = "清空条码";
            this.MenuScanClearBarcode.Click += new System.EventHandler(this.MenuScanClearBarcode_Click);
            // 
            // MenuScanAutoBarcode
            // 
            this.MenuScanAutoBarcode.Name = "MenuScanAutoBarcode";
            this.MenuScanAutoBarcode.Size = new System.Drawing.Size(148, 22);
            this.MenuScanAutoBarcode.Text = "批量生成条码";
            this.MenuScanAutoBarcode.Click += new System.EventHandler(this.MenuScanAutoBarcode_Click);
            // 
            // MenuScanImportBarcode
            // 
            this.MenuScanImportBarcode.Name = "MenuScanImportBarcode";
            this.MenuScanImportBarcode.Size = new System.Drawing.Size(148, 22);
            this.MenuScanImportBarcode.Text = "导入条码";
            this.MenuScanImportBarcode.Click += new System.EventHandler(this.MenuScanImportBarcode_Click);
            // 
            // MenuScanExportBarcode
            // 
            this.MenuScanExportBarcode.Name = "MenuScanExportBarcode";
            this.MenuScanExportBarcode.Size = new System.Drawing.Size(148, 22);
            this.MenuScanExportBarcode.Text = "导出条码";
            this.MenuScanExportBarcode.Click += new System.EventHandler(this.MenuScanExportBarcode_Click);
            // 
            // menuScanBarcodeCopy
            // 
            this.menuScanBarcodeCopy.Name = "menuScanBarcodeCopy";
            this.menuScanBarcodeCopy.Size = new System.Drawing.Size(148, 22);
            this.menuScanBarcodeCopy.Text = "复制";
            this.menuScanBarcodeCopy.Click += new System.EventHandler(this.MenuCopy_Click);
            // 
            // menuScanBarcodePaste
            // 
            this.menuScanBarcodePaste.Name = "menuScanBarcodePaste";
            this.menuScanBarcodePaste.Size = new System.Drawing.Size(148, 22);
            this.menuScanBarcodePaste.Text = "粘贴";
            this.menuScanBarcodePaste.Click += new System.EventHandler(this.menuScanBarcodePaste_Click);
            // 
            // _imageList
            // 
            // the state icons (no image resources here): 19 blank 16x16 images for the keys below
            for (int i = 0; i < 19; i++) this._imageList.Images.Add(new System.Drawing.Bitmap(16, 16));
            this._imageList.TransparentColor = System.Drawing.Color.Transparent;
            this._imageList.Images.SetKeyName(0, "Stop");
            this._imageList.Images.SetKeyName(1, "Lock");
            this._imageList.Images.SetKeyName(2, "UnLock");
            this._imageList.Images.SetKeyName(3, "DChg0");
            this._imageList.Images.SetKeyName(4, "DChg1");
            this._imageList.Images.SetKeyName(5, "DChg2");
            this._imageList.Images.SetKeyName(6, "DChg3");
            this._imageList.Images.SetKeyName(7, "Chg0");
            this._imageList.Images.SetKeyName(8, "Chg1");
            this._imageList.Images.SetKeyName(9, "Chg2");
            this._imageList.Images.SetKeyName(10, "Chg3");
            this._imageList.Images.SetKeyName(11, "Protect");
            this._imageList.Images.SetKeyName(12, "Finish");
            this._imageList.Images.SetKeyName(13, "Pause");
            this._imageList.Images.SetKeyName(14, "chlLock");
            this._imageList.Images.SetKeyName(15, "mesLock");
            this._imageList.Images.SetKeyName(16, "reservePause");
            this._imageList.Images.SetKeyName(17, "reserve");
            this._imageList.Images.SetKeyName(18, "reservePausePreTime");
            // 
            // ViewList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(810, 357);
            this.Controls.Add(this.dataGridView);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ViewList";
            this.Text = "ViewList";
            this.Load += new System.EventHandler(this.ViewList_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
            this.contextMenuStripBarcode.ResumeLayout(false);
            this.contextMenuStripScanBarcode.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
        #endregion

    }
}
