/*
 * Members of the partial StepEdit form. They cover window-type aliases, a per-device task-id
 * table, a convenience constructor, accessors over the loaded DBC list, SMBUS and custom
 * variables, a step-file browser, and conversion of protection text boxes between display and base
 * units. The Init and Set methods fill grids and boxes from a step's data, and the Get methods
 * read them back. The Check methods run before a save or start: each shows a message, may switch
 * to the page at fault, and returns false so that the caller can stop.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Common;
using Resource = Common.Resource.Resource;

namespace Steps
{
    /// <summary>
    /// StepEdit members that its own pieces and the client's channel menu use but that no piece
    /// declares: the window types, the 3-argument constructor, the CATL merge hook and the task ids
    /// that MainFrame keeps per device.
    /// </summary>
    public partial class StepEdit
    {
        /// <summary>
        /// 命令窗类型. Start, copyChl, reset_step and start_copy are the names the channel menu
        /// uses for the editor's BTSChl, stepCopy and stepReset windows; curve (view the steps of
        /// a folder) and 查看 (view downloaded steps before a start) open the editor with the
        /// default behaviour of a channel window.
        /// </summary>
        public enum type
        {
            BuildTest,
            SubStep,
            StartAll,
            stepCopy,
            stepReset,
            null_step,
            BTSChl,
            stepMaintain,
            curve,
            查看,
            /// <summary>
            /// These aliases have the same values as BTSChl, stepCopy and stepReset, so comparisons
            /// treat both names as equal and a switch cannot have a case for each.
            /// </summary>
            Start = BTSChl,
            copyChl = stepCopy,
            start_copy = stepCopy,
            reset_step = stepReset,
        }

        /// <summary>
        /// 任务编号: 设备ID → ("单元号-通道号" → TASKID), filled and read by MainFrame's upload.
        /// </summary>
        public static Dictionary<int, Dictionary<string, string>> DicTestID = new Dictionary<int, Dictionary<string, string>>();

        /// <summary>
        /// Single start from a channel (启动工步).
        /// </summary>
        public StepEdit(SysConfigParam sysConfig, DevType.type devType, ushort devID)
            : this(sysConfig, devType, devID, type.Start)
        {
        }

        /// <summary>
        /// CATL 工步: returns false when the control steps could not be added, which stops the start.
        /// </summary>
        public delegate bool StepEditstartMergeCtrlStepDelegateCatl(Step step);

        /// <summary>
        /// Null until the client assigns it (auto line with CATL steps enabled).
        /// </summary>
        public StepEditstartMergeCtrlStepDelegateCatl StepEditstartMergeCtrlStepCatl;

        /// <summary>
        /// Set from the auto line config by the channel menu: CATL steps are merged at start.
        /// </summary>
        public bool EnableCatlStep { get; set; }

        /// <summary>
        /// The channel menu's name for EnableGarvimexVer (定制版本功能).
        /// </summary>
        public bool EnableZwjVer
        {
            // Both accessors forward, so the two properties always hold the same value.
            get { return EnableGarvimexVer; }
            set { EnableGarvimexVer = value; }
        }

        /// <summary>
        /// The 9s switch of the constructors: same as RefreshZwj9s.
        /// </summary>
        private void RefreshGarvimex9s()
        {
            RefreshZwj9s();
        }

        #region 工步编辑器的数据
        private StepTelletiaPrt _telletiaPrt;

        /// <summary>
        /// 工步的 DBC(随工步载入)
        /// </summary>
        private List<DBC> ListDbc
        {
            // This returns the field itself, so callers see and change the same list that
            // InitListDbc stored and passed to the panel.
            get { return _listDbc; }
        }

        /// <summary>
        /// 工步的 SMBUS(随工步载入)
        /// </summary>
        private SMBUS Smbus
        {
            get { return _smbus; }
        }

        /// <summary>
        /// 工步的自定义变量(随工步载入)
        /// </summary>
        private Grouping CusVarGroup
        {
            // This is read from the step list panel on every access rather than kept in this form.
            get { return stepListPanelNormal.CustomVarGroup; }
        }
        #endregion

        /// <summary>
        /// 条码表里的一个通道: 显示为 设备-单元-通道(预约模式为在全部通道里的序号)
        /// </summary>
        public class StepChl
        {
            /// <summary>
            /// Index is the channel's position among all channels, or -1; ToString uses it only
            /// when ShowIndex is set.
            /// </summary>
            public StepChl(Channel chl, int index)
            {
                Chl = chl;
                Index = index;
            }

            public Channel Chl { get; private set; }

            /// <summary>
            /// 在全部通道里的下标, 不在时为 -1
            /// </summary>
            public int Index { get; private set; }

            public DevType.type DevType { get; set; }

            public bool ShowIndex { get; set; }

            public string ToolTip()
            {
                // The tooltip adds the device type in front of the device, unit and channel
                // display values.
                return string.Format("{0}-{1}-{2}-{3}", Chl.DevType, Chl.DevID, Chl.UnitIDDisplay, Chl.ChlIDDisplay);
            }

            public override string ToString()
            {
                if (ShowIndex && Index >= 0)
                {
                    // The displayed number is 1-based: index 0 shows "1".
                    return (Index + 1).ToString();
                }
                // Otherwise the text is device-unit-channel; for example, device 3, unit 1,
                // channel 8 gives "3-1-8".
                return string.Format("{0}-{1}-{2}", Chl.DevID, Chl.UnitIDDisplay, Chl.ChlIDDisplay);
            }
        }

        #region 接口
        /// <summary>
        /// 中位机下载到的工步: 可从别的线程调用, 在界面线程里显示
        /// </summary>
        public void RefreshDisplayStep(object step)
        {
            // Arguments that are not a Step, and calls after the form is disposed, are ignored.
            Step s = step as Step;
            if (s == null || IsDisposed)
            {
                return;
            }
            // From another thread, the call is posted without waiting; on the UI thread, the step
            // is shown at once.
            if (InvokeRequired)
            {
                BeginInvoke(new Action(() => SetStep(s, false)));
            }
            else
            {
                SetStep(s, false);
            }
        }

        /// <summary>
        /// 在子工步窗口里编辑 subStep; 确定后 subStep 换成编辑后的工步
        /// </summary>
        public DialogResult OnSubStep(ref Step subStep, int nCurrStepID)
        {
            // The child window gets this window's config, device, channel, ranges, edit rights and
            // client, one sub-step level deeper.
            StepEdit wnd = new StepEdit(_sysConfig, _devType, _devID, type.SubStep);
            wnd.SubStepLevel = SubStepLevel + 1;
            wnd.CurrChl = _currChl;
            wnd.StartDev = _startDev;
            wnd.CurrRange = _currRange;
            wnd.VoltRange = _voltRange;
            wnd.ListStepRange = _listStepRange;
            wnd.HaveAux = _haveAux;
            wnd.AuxVoltRange = _auxVoltRange;
            wnd.AuxTempRange = _auxTempRange;
            wnd.EnableEdit = _enableEdit;
            wnd.EnableEditSingle = _enableEditSingle;
            wnd.Client = _client;
            // A null subStep opens an empty new Step.
            wnd.SetStep(subStep ?? new Step(), false);
            DialogResult ret = wnd.ShowDialog(this);
            if (ret == DialogResult.OK)
            {
                // subStep is replaced only on OK; on any other result, the caller's step is left
                // unchanged.
                subStep = wnd.StartStep;
            }
            return ret;
        }
        #endregion

        #region 界面
        /// <summary>
        /// 工具栏: 另存为跟保存; 量程设置只在工步编辑器(BuildTest)里有, 通道窗口的量程来自通道
        /// </summary>
        private void RefreshToolBar()
        {
            // Save As is shown exactly when Save is shown.
            btnSaveAs.Visible = btnSaveStep.Visible;
            btnSet.Visible = _wndType == type.BuildTest;
            MenuItemSet.Visible = _wndType == type.BuildTest;
            // buttonItem1 is visible only while the step manager dock item is in the left bar.
            buttonItem1.Visible = barLeft.Items.Contains(dockContainerItemStepManager);
        }

        /// <summary>
        /// 容量倍率的单位; 按比容量时为 容量/质量
        /// </summary>
        private void RefreshMultCapUnit()
        {
            // With specific capacity on, the mass unit is appended; for example, "Ah" with "g"
            // becomes "Ah/g".
            string unit = _sysConfig.SysUnit.GetUnitStr(Unit.type.Capacity);
            if (_sysConfig.sysSet.IsNominalSpecificCap)
            {
                unit += "/" + cbBatteryMassUnit.Text;
            }
            lblMultCapUnit.Text = unit;
        }

        /// <summary>
        /// 工步管理: 根目录下的子目录, 选中目录里的工步文件(*.xml); 双击打开
        /// </summary>
        private void InitStepManager()
        {
            txtStepRoot.Text = _sysConfig.sysSet.StepManagerDir;
            comboBaoxStepFolder.Items.Clear();
            string root = txtStepRoot.Text;
            if (!string.IsNullOrWhiteSpace(root) && Directory.Exists(root))
            {
                // The "." entry stands for the root itself; StepFolder maps it back to the root
                // path.
                comboBaoxStepFolder.Items.Add(".");
                // Only the first level of subfolders is listed, sorted by full path.
                foreach (string dir in Directory.GetDirectories(root).OrderBy(p => p))
                {
                    comboBaoxStepFolder.Items.Add(Path.GetFileName(dir));
                }
                comboBaoxStepFolder.SelectedIndex = 0;
            }
            // This runs even when the root is missing, so the file grid is cleared in that case.
            RefreshStepFiles();
        }

        private string StepFolder
        {
            get
            {
                string folder = comboBaoxStepFolder.Text;
                // An empty selection or "." gives the root; any other name is combined under the
                // root.
                return string.IsNullOrEmpty(folder) || folder == "." ? txtStepRoot.Text : Path.Combine(txtStepRoot.Text, folder);
            }
        }

        private void RefreshStepFiles()
        {
            dataGridViewStep.Rows.Clear();
            string dir = StepFolder;
            // A blank or missing folder leaves the grid empty.
            if (string.IsNullOrWhiteSpace(dir) || !Directory.Exists(dir))
            {
                return;
            }
            foreach (string file in Directory.GetFiles(dir, "*.xml").OrderBy(p => p))
            {
                // The row shows only the file name; Tag holds the full path that the double-click
                // handler loads.
                int n = dataGridViewStep.Rows.Add(Path.GetFileName(file));
                dataGridViewStep.Rows[n].Tag = file;
            }
        }

        private void comboBaoxStepFolder_SelectedIndexChanged(object sender, EventArgs e)
        {
            RefreshStepFiles();
        }

        private void btnStepSelectRoot_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog dlg = new FolderBrowserDialog { SelectedPath = txtStepRoot.Text })
            {
                if (dlg.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                // The new root goes into the shared sysSet. It is saved through SaveConfig only in
                // the BuildTest window; other windows change only the in-memory setting.
                _sysConfig.sysSet.StepManagerDir = dlg.SelectedPath;
                if (_wndType == type.BuildTest)
                {
                    SaveConfig();
                }
                InitStepManager();
            }
        }

        private void dataGridViewStep_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // The header row (index -1) is ignored, as is any row while loading is disabled.
            if (e.RowIndex < 0 || !EnableLoad)
            {
                return;
            }
            string file = dataGridViewStep.Rows[e.RowIndex].Tag as string;
            // A row without a path, or a false result from CheckStepSave, stops the load before
            // the file is read.
            if (file == null || !CheckStepSave())
            {
                return;
            }
            // A null result means the load failed; XmlStep.ErrCode is shown with the message.
            Step step = new XmlStep().LoadFile(file, _sysConfig.sysSet.ByteCodePath);
            if (step == null)
            {
                MessageBox.Show(Resource.loadStepFileFailed + ":" + XmlStep.ErrCode);
                return;
            }
            // The XML flag and path are set before SetStep, and the title is refreshed after it.
            IsLoadXml = true;
            StepFilePath = file;
            SetStep(step, false);
            RefreshTitle();
        }

        /// <summary>
        /// 编辑中的单元格都结束编辑, 使改动写回
        /// </summary>
        private void dataGridView1LoseFouse()
        {
            // Pending cell edits are committed, so values read afterwards include what the user is
            // still typing.
            dataGridViewBarcode.EndEdit();
            dataGridViewListDbc.EndEdit();
            dataGridViewSMBUS.EndEdit();
            stepListPanelNormal.dataGridView1LoseFouse();
        }

        /// <summary>
        /// 启动信息或保护的文本被用户改了: 工步算作改过
        /// </summary>
        private void txt_TextChanged(object sender, EventArgs e)
        {
            // Text set while _isLoading is true comes from filling the form, so it does not mark
            // the step as changed.
            if (!_isLoading)
            {
                _isStepChanged = true;
            }
        }
        #endregion

        #region DBC / SMBUS
        private void InitListDbc(List<DBC> listDbc)
        {
            // Null becomes an empty list, so later loops and counts need no null checks.
            _listDbc = listDbc ?? new List<DBC>();
            dataGridViewListDbc.Rows.Clear();
            dataGridViewCurDbc.Rows.Clear();
            foreach (DBC dbc in _listDbc)
            {
                // The list grid gets one row per DBC.
                dataGridViewListDbc.Rows.Add(dbc.sendType.ToString(), dbc.CanID.ToString(), dbc.DBCFilePath);
                foreach (DBCMessage msg in dbc.messages)
                {
                    foreach (DBCSignal sig in msg.vSignals)
                    {
                        // The current grid gets one row per signal, across all messages of all
                        // DBCs; for example, two DBCs with 3 and 4 signals give 7 rows.
                        dataGridViewCurDbc.Rows.Add(msg.Name, sig.strName, sig.strComment);
                    }
                }
            }
            // The panel receives the same list instance as _listDbc.
            stepListPanelNormal.SetListDbc(_listDbc);
        }

        private void InitSmbus(SMBUS smbus)
        {
            _smbus = smbus ?? new SMBUS();
            txtDirSMBUS.Text = _smbus.Path;
            // The file name is derived from the path; a blank path gives a blank name instead of
            // calling Path.GetFileName.
            txtFileNameSMBUS.Text = string.IsNullOrEmpty(_smbus.Path) ? string.Empty : Path.GetFileName(_smbus.Path);
            dataGridViewSMBUS.Rows.Clear();
            foreach (Chip chip in _smbus.listChip)
            {
                foreach (Register reg in chip.listReg)
                {
                    foreach (BitRegister bit in reg.listBit)
                    {
                        // One row is added per bit; DataPos is shown in hexadecimal, so 10 appears
                        // as "A".
                        dataGridViewSMBUS.Rows.Add(chip.ChipName, reg.Name, bit.DataPos.ToString("X"), bit.Name, bit.Comment);
                    }
                }
            }
            stepListPanelNormal.SetSmbus(_smbus);
        }

        private int GetAllSiganalAndVarCount()
        {
            // The total covers DBC signals, SMBUS bits and custom variables together.
            return Grouping.GetAllSignalAndVarCount(_listDbc, _smbus, CusVarGroup);
        }

        /// <summary>
        /// DBC/SMBUS 检查(DbcSmbusCheck): 信号数不超设备和服务器的上限, CAN/RS485 参数合格; bCheckDbcCount 为 false 时
        /// 不查 DBC 信号数(启动时要搜索 BMS ID 的, 搜到后再全查)
        /// </summary>
        private bool DbcSmbusValidating(bool bCheckDbcCount)
        {
            string strMsg = string.Empty;
            // bCheckDbcCount is passed through unchanged.
            if (DbcSmbusCheck.DbcSmbusValidating(_smbus, _listDbc, CusVarGroup, _startDev, _client, ref strMsg, bCheckDbcCount))
            {
                return true;
            }
            // An empty message shows no box, but the method still returns false and switches to
            // the DBC page.
            if (!string.IsNullOrWhiteSpace(strMsg))
            {
                MessageBox.Show(strMsg, Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // The DBC page is selected only when it is docked in the left bar.
            if (barLeft.Items.Contains(dockContainerItemDBC))
            {
                barLeft.SelectedDockContainerItem = dockContainerItemDBC;
            }
            return false;
        }
        #endregion

        #region 保护
        private string ToDisplay(string value, Unit.type t)
        {
            // A blank value stays blank instead of going through unit conversion.
            return string.IsNullOrWhiteSpace(value) ? string.Empty : _sysConfig.SysUnit.ToDisplayValueStr(value, t);
        }

        private string ToBase(TextBox txt, Unit.type t)
        {
            // The text is trimmed before conversion; a blank box yields an empty string.
            return string.IsNullOrWhiteSpace(txt.Text) ? string.Empty : _sysConfig.SysUnit.ToBaseValueStr(txt.Text.Trim(), t);
        }

        /// <summary>
        /// 整个工步的保护和记录条件显示到各文本框(显示单位)
        /// </summary>
        private void SetPrt(StepPrtItem prt)
        {
            // Each field is converted with its own unit type, so a voltage and a current with the
            // same base text may display differently.
            txtRecordMainTime.Text = ToDisplay(prt.recordTime, Unit.type.Time);
            txtRecordMainVolt.Text = ToDisplay(prt.recordVolt, Unit.type.Voltage);
            txtRecordMainCurr.Text = ToDisplay(prt.recordCurr, Unit.type.Current);
            txtPrtMainVoltH.Text = ToDisplay(prt.prtVoltH, Unit.type.Voltage);
            txtPrtMainVoltL.Text = ToDisplay(prt.prtVoltL, Unit.type.Voltage);
            txtPrtMainCurrH.Text = ToDisplay(prt.prtCurrH, Unit.type.Current);
            txtPrtMainCurrL.Text = ToDisplay(prt.prtCurrL, Unit.type.Current);
            txtPrtMainCapH.Text = ToDisplay(prt.prtCapH, Unit.type.Capacity);
            txtDelayTime.Text = ToDisplay(prt.delayTime, Unit.type.Time);
            txtRecordAuxVolt.Text = ToDisplay(prt.auxRecordVolt, Unit.type.Voltage);
            txtRecordAuxTemp.Text = ToDisplay(prt.auxRecordTemp, Unit.type.Temp);
            txtPrtAuxTempH.Text = ToDisplay(prt.auxPrtTempH, Unit.type.Temp);
            txtPrtAuxTempL.Text = ToDisplay(prt.auxPrtTempL, Unit.type.Temp);
            txtBfgsTime.Text = ToDisplay(prt.prtBfgsTime, Unit.type.Time);
            txtBfgsVolt.Text = ToDisplay(prt.prtBfgsVolt, Unit.type.Voltage);
            txtPlat1.Text = ToDisplay(prt.platVolt1, Unit.type.Voltage);
            txtPlat2.Text = ToDisplay(prt.platVolt2, Unit.type.Voltage);
            txtPlat3.Text = ToDisplay(prt.platVolt3, Unit.type.Voltage);
            txtTempBoxTempH.Text = ToDisplay(prt.TempBoxTempH, Unit.type.Temp);
            txtTempBoxTempL.Text = ToDisplay(prt.TempBoxTempL, Unit.type.Temp);
            txtTempBoxPressH.Text = ToDisplay(prt.TempBoxPressH, Unit.type.Pressure);
            txtTempBoxPressL.Text = ToDisplay(prt.TempBoxPressL, Unit.type.Pressure);
        }

        /// <summary>
        /// 全局保护: 温度上下限
        /// </summary>
        private void SetGlobal(StepGlobalPrt global)
        {
            txtTempContinueH.Text = ToDisplay(global.TempUpper, Unit.type.Temp);
            txtTempContinueL.Text = ToDisplay(global.TempLower, Unit.type.Temp);
        }

        /// <summary>
        /// 各文本框(显示单位)读回整个工步的保护和全局保护(基本单位); 空框为空
        /// </summary>
        private void GetPrt(StepPrtItem prt, StepGlobalPrt global)
        {
            // Reverses SetPrt field by field, using the same unit type for each box.
            prt.recordTime = ToBase(txtRecordMainTime, Unit.type.Time);
            prt.recordVolt = ToBase(txtRecordMainVolt, Unit.type.Voltage);
            prt.recordCurr = ToBase(txtRecordMainCurr, Unit.type.Current);
            prt.prtVoltH = ToBase(txtPrtMainVoltH, Unit.type.Voltage);
            prt.prtVoltL = ToBase(txtPrtMainVoltL, Unit.type.Voltage);
            prt.prtCurrH = ToBase(txtPrtMainCurrH, Unit.type.Current);
            prt.prtCurrL = ToBase(txtPrtMainCurrL, Unit.type.Current);
            prt.prtCapH = ToBase(txtPrtMainCapH, Unit.type.Capacity);
            prt.delayTime = ToBase(txtDelayTime, Unit.type.Time);
            prt.auxRecordVolt = ToBase(txtRecordAuxVolt, Unit.type.Voltage);
            prt.auxRecordTemp = ToBase(txtRecordAuxTemp, Unit.type.Temp);
            prt.auxPrtTempH = ToBase(txtPrtAuxTempH, Unit.type.Temp);
            prt.auxPrtTempL = ToBase(txtPrtAuxTempL, Unit.type.Temp);
            prt.prtBfgsTime = ToBase(txtBfgsTime, Unit.type.Time);
            prt.prtBfgsVolt = ToBase(txtBfgsVolt, Unit.type.Voltage);
            prt.platVolt1 = ToBase(txtPlat1, Unit.type.Voltage);
            prt.platVolt2 = ToBase(txtPlat2, Unit.type.Voltage);
            prt.platVolt3 = ToBase(txtPlat3, Unit.type.Voltage);
            prt.TempBoxTempH = ToBase(txtTempBoxTempH, Unit.type.Temp);
            prt.TempBoxTempL = ToBase(txtTempBoxTempL, Unit.type.Temp);
            prt.TempBoxPressH = ToBase(txtTempBoxPressH, Unit.type.Pressure);
            prt.TempBoxPressL = ToBase(txtTempBoxPressL, Unit.type.Pressure);
            // Unlike the per-step fields, which hold an empty string when blank, the global limits
            // become null when their box is blank.
            global.TempUpper = string.IsNullOrWhiteSpace(txtTempContinueH.Text) ? null : ToBase(txtTempContinueH, Unit.type.Temp);
            global.TempLower = string.IsNullOrWhiteSpace(txtTempContinueL.Text) ? null : ToBase(txtTempContinueL, Unit.type.Temp);
        }
        #endregion

        #region 启动前检查
        /// <summary>
        /// 要启动的通道: 条码表里勾选的行; 没有条码表行时为选中的通道
        /// </summary>
        public List<Channel> GetSelChl()
        {
            // With no barcode rows, a new list copied from _listSelChl is returned.
            if (dataGridViewBarcode.Rows.Count == 0)
            {
                return new List<Channel>(_listSelChl);
            }
            // EndEdit commits a checkbox that is still being edited, so it counts.
            dataGridViewBarcode.EndEdit();
            // The cast always succeeds, because CheckedBarcodeRows keeps only rows whose channel
            // cell holds a StepChl.
            return CheckedBarcodeRows().Select(p => (p.Cells[colBarcodeChl.Name].Value as StepChl).Chl).ToList();
        }

        /// <summary>
        /// 条码表里勾选行的条码、BDMS 条码和备注写到各自的通道上
        /// </summary>
        public void GetScanBarcode()
        {
            dataGridViewBarcode.EndEdit();
            foreach (DataGridViewRow row in CheckedBarcodeRows())
            {
                Channel chl = (row.Cells[colBarcodeChl.Name].Value as StepChl).Chl;
                // Convert.ToString turns an empty cell into an empty string; only the barcode is
                // trimmed.
                chl.Barcode = Convert.ToString(row.Cells[colBarcode.Name].Value).Trim();
                chl.BdmsBarcode = Convert.ToString(row.Cells[colBdmsBarcode.Name].Value);
                chl.StartRemark = Convert.ToString(row.Cells[colRemark.Name].Value);
            }
        }

        private IEnumerable<DataGridViewRow> CheckedBarcodeRows()
        {
            // A row counts only if its channel cell holds a StepChl and its check cell holds a
            // boxed true; an empty or null check cell is skipped.
            return dataGridViewBarcode.Rows.Cast<DataGridViewRow>().Where(row => row.Cells[colBarcodeChl.Name].Value is StepChl
                && row.Cells[colBarcodeCheck.Name].Value is bool && (bool)row.Cells[colBarcodeCheck.Name].Value);
        }

        /// <summary>
        /// 备份目录要存在
        /// </summary>
        private bool CheckBackupPath(BackupParam backupParam)
        {
            string dir = backupParam.BackupDir;
            // A blank path and a path that does not exist both fail.
            if (string.IsNullOrWhiteSpace(dir) || !Directory.Exists(dir))
            {
                MessageBox.Show(Resource.directory + ": " + dir, Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                if (barLeft.Items.Contains(dockContainerItemBackup))
                {
                    // The backup page is selected only when it is docked in the left bar.
                    barLeft.SelectedDockContainerItem = dockContainerItemBackup;
                }
                return false;
            }
            return true;
        }

        /// <summary>
        /// 倍率模式下工步的值按容量倍率算, 容量倍率要是正数
        /// </summary>
        private bool GetFromCap(Step step)
        {
            // The check is skipped when rate mode is off or the capacity box is hidden.
            if (!checkBoxRateMode.Checked || !txtMultCap.Visible)
            {
                return true;
            }
            double cap;
            // Specific capacity or plain capacity is checked, according to the system setting.
            string capText = _sysConfig.sysSet.IsNominalSpecificCap ? step.SpecificCap : step.MultCap;
            // The invariant culture accepts "0.5" and rejects "0,5"; "0", "-1" and blank also
            // fail.
            if (!double.TryParse(capText, NumberStyles.Float, CultureInfo.InvariantCulture, out cap) || cap <= 0)
            {
                MessageBox.Show(lblCapMult.Text, Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtMultCap.Focus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// 批次管理运行时备注是测试名称, 不能为空
        /// </summary>
        private bool CheckRemark(Step step, List<Channel> listChl)
        {
            // The check applies only in batch-management start mode, where a blank remark fails.
            if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.批次管理运行 && string.IsNullOrWhiteSpace(step.Remark))
            {
                MessageBox.Show(Resource.testName, Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtRemark.Focus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// 工步检查: 工步自己的检查(量程、设备), 启动时还要有工步且起始步在工步内; 有错时列出(最多 30 条)
        /// </summary>
        private bool CheckStep(Step step, bool bStart)
        {
            // Errors from an earlier check are cleared first, so only this run's errors are
            // listed.
            step.ListCheckErr.Clear();
            // The condition marks whether this is the reset window and whether the check is for a
            // start.
            step.CheckStep(new StepCheckCnd(_listStepRange, _currRange, _voltRange, _haveAux, _auxVoltRange, _auxTempRange,
                _sysConfig.sysSet, _wndType == type.stepReset, _devType, _startDev, null, null, null, bStart));
            // Errors with a StepID are shown as "id(type): error"; errors without one are shown as
            // the bare error text.
            List<string> errs = step.ListCheckErr.Select(p => string.IsNullOrWhiteSpace(p.StepID) ? p.Error
                : string.Format("{0}({1}): {2}", p.StepID, StepType.Text(p.StepType), p.Error)).ToList();
            // StepEnd entries are not counted; five steps plus an end step give 5.
            int count = step.ListStep.Count(p => p.StepTypee != StepType.type.StepEnd);
            if (bStart && count == 0)
            {
                errs.Add(Resource.stepFileList);
            }
            // With 5 steps, StartStepID 6 fails at start, except in the reset window.
            if (bStart && step.StartStepID > count && _wndType != type.stepReset)
            {
                errs.Add(string.Format("{0}: {1}", Resource.startStep, step.StartStepID));
            }
            if (errs.Count == 0)
            {
                return true;
            }
            // At most 30 errors are shown; with 31 or more, "..." is appended.
            string msg = string.Join("\n", errs.Take(30));
            if (errs.Count > 30)
            {
                msg += "\n...";
            }
            MessageBox.Show(msg, Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            return false;
        }
        #endregion
    }
}
