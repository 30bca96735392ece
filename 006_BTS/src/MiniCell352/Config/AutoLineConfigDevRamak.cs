/*
 * Moves two kinds of settings between this page's controls and `_sysConfig`: a
 * device-number-to-alias table, and an interface-name-to-URL table whose dictionary and defaults
 * depend on the start mode in `_sysConfigParam.sysSet.StartModee`. `SetConfig` first runs
 * `InitShow` to lay out the page for that mode, then fills both grids and the option controls.
 * `OnApply` checks the grids and machine fields, and `GetConfig` writes them back. `GetConfig`
 * calls `int.Parse` and `Dictionary.Add`, which throw on input that `OnApply` rejects, so it
 * depends on `OnApply` having returned true. `StartModee` is read afresh in each method, so all of
 * them must see the same mode for the layout, the validation and the saved dictionary to agree.
 */
namespace BTS.MiniCell352.Config
{
    using System;
    using System.Collections.Generic;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;

    public class AutoLineConfigDevRamak : AutoLineConfigForm
    {
        /// <summary>
        /// Container the designer code creates; it owns the delete context menu, and `Dispose`
        /// releases it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// `RefreshLanguage` must follow `InitializeComponent`, because it overwrites the
        /// designer's fixed captions with resource strings.
        /// </summary>
        public AutoLineConfigDevRamak()
        {
            InitializeComponent();
            RefreshLanguage();
        }

        /// <summary>
        /// Returns false and shows a message at the first problem found, so the user sees one error
        /// at a time.
        /// </summary>
        public override bool OnApply()
        {
            HashSet<int> devIds = new HashSet<int>();
            // Stops one row short because the device grid keeps `AllowUserToAddRows` at its
            // default, so its last row is the empty new-row placeholder.
            for(int i = 0; i < dataGridViewDevRemark.Rows.Count - 1; i++)
            {

                // The alias is checked before the device number, so a row with no alias fails even
                // when its device number is also blank.
                if (string.IsNullOrWhiteSpace(Convert.ToString(dataGridViewDevRemark.Rows[i].Cells[1].Value)))
                {
                    MessageBox.Show(Common.Resource.Resource.interfaceAddrEmpty);
                    return false;
                }
                // A device number must fit in int and appear only once, as GetConfig requires.
                string devKey = Convert.ToString(dataGridViewDevRemark.Rows[i].Cells[0].Value);
                int devId;
                // A blank device number passes here, and `GetConfig` drops that row. Example: rows
                // "3,A" and "3,B" fail on the second row, because `HashSet.Add` returns false for
                // the repeated 3; "99999999999" passes the digit filter in `CellValueChanged` but
                // fails `TryParse`.
                if (!string.IsNullOrWhiteSpace(devKey) && (!int.TryParse(devKey, out devId) || !devIds.Add(devId)))
                {
                    MessageBox.Show(Common.Resource.Resource.inputFormatErr);
                    return false;
                }
            }
            // WinForms reports `Visible` as false while any parent is hidden, so the machine
            // checks run only while this page is shown and `InitShow` has not hidden the group.
            if (groupBoxExBorder1.Visible)
            {
                // Only this mode uses the machine type and number; in the other modes that show
                // this group, `InitShow` hides those text boxes.
                if (Common.SystemSet.StartMode.InterfaceCapMatchVol == (Common.SystemSet.StartMode)_sysConfigParam.sysSet.StartModee)
                {
                    if (string.IsNullOrWhiteSpace(txtMachineType.Text))
                    {
                        MessageBox.Show(Common.Resource.Resource.machTypeEmpty);
                        return false;
                    }
                    if (string.IsNullOrWhiteSpace(txtMachineNum.Text))
                    {
                        MessageBox.Show(Common.Resource.Resource.machNumEmpty);
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Rebuilds the device dictionary on every call, then writes only the interface dictionary
        /// that belongs to the current mode. Dictionaries for other modes already on `_sysConfig`
        /// are left unchanged.
        /// </summary>
        public override void GetConfig()
        {
            Dictionary<int, string> temp = new Dictionary<int, string>();
            string key = "";
            string value = "";
            // Skips the new-row placeholder, as `OnApply` does; rows with a blank device number
            // are dropped, not saved.
            for (int i = 0; i < dataGridViewDevRemark.Rows.Count - 1; i++)
            {
                key = Convert.ToString(dataGridViewDevRemark.Rows[i].Cells[0].Value);
                value = Convert.ToString(dataGridViewDevRemark.Rows[i].Cells[1].Value);
                if(!string.IsNullOrWhiteSpace(key))
                {
                    // Safe to parse only after `OnApply` has passed; a non-numeric or repeated key
                    // would throw here.
                    temp.Add(int.Parse(key), value);
                }
            }
            _sysConfig.DictDevResource = temp;

            // The option controls are saved only in this mode; in the others `SetConfig` does not
            // load them either.
            if (Common.SystemSet.StartMode.InterfaceCapMatchVol == (Common.SystemSet.StartMode)_sysConfigParam.sysSet.StartModee)
            {
                Dictionary<Common.MiniCellConfig.DevRemark, string> dic = new Dictionary<Common.MiniCellConfig.DevRemark, string>();
                // The interface grid has `AllowUserToAddRows` set to false, so every row is real
                // and no row is skipped.
                for (int i = 0; i < this.dataGridViewAdder.Rows.Count; i++)
                {
                    Common.MiniCellConfig.DevRemark interfaceType = Common.MiniCellConfig.DevRemark.ACTBarcodesQuery;
                    string interfaceValue = string.Empty;

                    // The first-column text is converted back into an enum key, which overwrites
                    // the default assigned just above. Because the interface column is read-only,
                    // this text is whatever `SetConfig` put there. Two rows that convert to the
                    // same key make `dic.Add` throw.
                    interfaceType = Common.MiniCellConfig.TextHZJPInterfaceType(System.Convert.ToString(this.dataGridViewAdder.Rows[i].Cells[0].Value));
                    interfaceValue = System.Convert.ToString(this.dataGridViewAdder.Rows[i].Cells[1].Value);
                    dic.Add(interfaceType, interfaceValue);
                }
                _sysConfig.InterfaceAddress = dic;
                _sysConfig.StrMachineType = txtMachineType.Text;
                _sysConfig.StrMachineNum = txtMachineNum.Text;
                _sysConfig.IsPrintThrowMsg = ckbPrintThrowMsg.Checked;
                _sysConfig.Positive = radiobtnZ.Checked;
                _sysConfig.Negative = radioBtnF.Checked;
                _sysConfig.IsAddCap = checkBoxAddCap.Checked;
            }
            
            // Same row-to-dictionary conversion as above, using the converter and dictionary for
            // this mode.
            if (Common.SystemSet.StartMode.Datasilk10PPM == (Common.SystemSet.StartMode)_sysConfigParam.sysSet.StartModee)
            {
                Dictionary<Common.MiniCellConfig.DInterfaceRemark, string> dic = new Dictionary<Common.MiniCellConfig.DInterfaceRemark, string>();
                for (int i = 0; i < this.dataGridViewAdder.Rows.Count; i++)
                {
                    Common.MiniCellConfig.DInterfaceRemark interfaceType = Common.MiniCellConfig.DInterfaceRemark.GetListFormByID;
                    string interfaceValue = string.Empty;

                    interfaceType = Common.MiniCellConfig.Text10PPMInterfaceType(System.Convert.ToString(this.dataGridViewAdder.Rows[i].Cells[0].Value));
                    interfaceValue = System.Convert.ToString(this.dataGridViewAdder.Rows[i].Cells[1].Value);
                    dic.Add(interfaceType, interfaceValue);
                }
                _sysConfig.Interface10PPMAddress = dic;
            }

            // Both modes share `InterfaceDZDSAddress`, so a table saved in one mode is the one
            // loaded when the other mode is active.
            if (Common.SystemSet.StartMode.InterfaceCapMatchWatt == (Common.SystemSet.StartMode)_sysConfigParam.sysSet.StartModee || Common.SystemSet.StartMode.version22OcvRetInterfaceDZDS == (Common.SystemSet.StartMode)_sysConfigParam.sysSet.StartModee)
            {
                Dictionary<Common.MiniCellConfig.DZDSnterfaceRemark, string> dic = new Dictionary<Common.MiniCellConfig.DZDSnterfaceRemark, string>();
                for (int i = 0; i < this.dataGridViewAdder.Rows.Count; i++)
                {
                    Common.MiniCellConfig.DZDSnterfaceRemark interfaceType = Common.MiniCellConfig.DZDSnterfaceRemark.QueryBatteryLst;
                    string interfaceValue = string.Empty;

                    interfaceType = Common.MiniCellConfig.TextDZDSInterfaceType(System.Convert.ToString(this.dataGridViewAdder.Rows[i].Cells[0].Value));
                    interfaceValue = System.Convert.ToString(this.dataGridViewAdder.Rows[i].Cells[1].Value);
                    dic.Add(interfaceType, interfaceValue);
                }
                _sysConfig.InterfaceDZDSAddress = dic;
                _sysConfig.IsPrintThrowMsg = ckbPrintThrowMsg.Checked;
            }
            

            // Saves every row of the interface grid. `SetConfig` always shows both
            // `SendResultData` and `SendMultResultData`, so the saved dictionary normally holds
            // both keys.
            if (Common.SystemSet.StartMode.InterfaceWH_LT_Auto == (Common.SystemSet.StartMode)_sysConfigParam.sysSet.StartModee)
            {
                Dictionary<Common.MiniCellConfig.WH_LT_AutoInterfaceRemark, string> dic = new Dictionary<Common.MiniCellConfig.WH_LT_AutoInterfaceRemark, string>();
                for (int i = 0; i < this.dataGridViewAdder.Rows.Count; i++)
                {
                    Common.MiniCellConfig.WH_LT_AutoInterfaceRemark interfaceType = Common.MiniCellConfig.WH_LT_AutoInterfaceRemark.SendResultData;
                    string interfaceValue = string.Empty;

                    interfaceType = Common.MiniCellConfig.TextWH_LT_AutoInterfaceType(System.Convert.ToString(this.dataGridViewAdder.Rows[i].Cells[0].Value));
                    interfaceValue = System.Convert.ToString(this.dataGridViewAdder.Rows[i].Cells[1].Value);
                    dic.Add(interfaceType, interfaceValue);
                }
                _sysConfig.WH_LT_AutoInterfaceAddress = dic;
                _sysConfig.IsPrintThrowMsg = ckbPrintThrowMsg.Checked;
            }
        }

        /// <summary>
        /// `InitShow` runs before the grids are filled, so the layout matches the mode before any
        /// rows appear. It also overrides captions that `RefreshLanguage` set in the constructor.
        /// </summary>
        public override void SetConfig()
        {
            InitShow();
            // A missing device dictionary is replaced with an empty one and stored back on
            // `_sysConfig`, so the loop below and later readers never see null.
            if (_sysConfig.DictDevResource == null)
            {
                _sysConfig.DictDevResource = new Dictionary<int, string>();
            }
            dataGridViewDevRemark.Rows.Clear();

            foreach (int key in _sysConfig.DictDevResource.Keys)
            {
                dataGridViewDevRemark.Rows.Add(key, _sysConfig.DictDevResource[key]);
            }

            // Each mode branch clears the interface grid before filling it. If no branch matches,
            // the grid keeps whatever rows it already had.
            if (Common.SystemSet.StartMode.InterfaceCapMatchVol == (Common.SystemSet.StartMode)_sysConfigParam.sysSet.StartModee)
            {
                this.dataGridViewAdder.Rows.Clear();
                // Null means nothing has been saved yet, so default rows are shown. `GetConfig`
                // later converts their first column with `TextHZJPInterfaceType`, so these names
                // have to be ones it accepts.
                if (_sysConfig.InterfaceAddress == null)
                {
                    this.dataGridViewAdder.Rows.Add("ACTBarcodesQuery", "http://172.22.30.102:9090/webapi/ACTBarcodesQuery");
                    this.dataGridViewAdder.Rows.Add("ACTLoadFlow", "http://172.22.30.102:9090/webapi/ACTLoadFlow");
                    this.dataGridViewAdder.Rows.Add("ACTResultData", "http://172.22.30.102:9090/webapi/ACTResultData");
                    this.dataGridViewAdder.Rows.Add("ACTResultQuery", "http://172.22.30.102:9090/webapi/ACTResultQuery");
                }
                else
                {
                    foreach (var dicAdd in _sysConfig.InterfaceAddress)
                    {
                        // Stored enum keys are turned into display text here; `GetConfig` performs
                        // the reverse conversion.
                        this.dataGridViewAdder.Rows.Add(Common.MiniCellConfig.HZHPInterfaceTypeText(dicAdd.Key), dicAdd.Value);
                    }
                }
                this.txtMachineType.Text = _sysConfig.StrMachineType;
                this.txtMachineNum.Text = _sysConfig.StrMachineNum;
                this.ckbPrintThrowMsg.Checked = _sysConfig.IsPrintThrowMsg;
                this.radiobtnZ.Checked = _sysConfig.Positive;
                this.radioBtnF.Checked = _sysConfig.Negative;
                this.checkBoxAddCap.Checked = _sysConfig.IsAddCap;
            }

            if (Common.SystemSet.StartMode.Datasilk10PPM == (Common.SystemSet.StartMode)_sysConfigParam.sysSet.StartModee)
            {
                this.dataGridViewAdder.Rows.Clear();
                // Same pattern as above: defaults when nothing is stored, otherwise the saved
                // entries as display text.
                if (_sysConfig.Interface10PPMAddress == null)
                {
                    this.dataGridViewAdder.Rows.Add("GetListFormByID", "http://203.0.113.10/RenriraInterfaceForForm.asmx");
                    this.dataGridViewAdder.Rows.Add("GetTrayInfo", "http://203.0.113.10/RenriraInterfaceForTray.asmx");
                    this.dataGridViewAdder.Rows.Add("UpdateDetailResult", "http://203.0.113.10/RenriraInterfaceForTray.asmx");
                }
                else
                {
                    foreach (var dicAdd in _sysConfig.Interface10PPMAddress)
                    {
                        this.dataGridViewAdder.Rows.Add(Common.MiniCellConfig.Interface10PPMTypeText(dicAdd.Key), dicAdd.Value);
                    }
                }
            }

            if (Common.SystemSet.StartMode.InterfaceCapMatchWatt == (Common.SystemSet.StartMode)_sysConfigParam.sysSet.StartModee || Common.SystemSet.StartMode.version22OcvRetInterfaceDZDS == (Common.SystemSet.StartMode)_sysConfigParam.sysSet.StartModee)
            {
                this.dataGridViewAdder.Rows.Clear();
                // The default rows depend on which of the two modes is active, but only when
                // nothing is stored yet.
                if (_sysConfig.InterfaceDZDSAddress == null)
                {
                    if (Common.SystemSet.StartMode.InterfaceCapMatchWatt == (Common.SystemSet.StartMode)_sysConfigParam.sysSet.StartModee)
                    {
                        this.dataGridViewAdder.Rows.Add("QueryBatteryLst", "http://172.22.30.102:9090/webapi/QueryBatteryLst");
                        this.dataGridViewAdder.Rows.Add("DCIRResultUp", "http://172.22.30.102:9090/webapi/DCIRResultUp");
                        this.dataGridViewAdder.Rows.Add("DevStatusUp", "http://172.22.30.102:9090/webapi/DevStatusUp");
                    }
                    else if (Common.SystemSet.StartMode.version22OcvRetInterfaceDZDS == (Common.SystemSet.StartMode)_sysConfigParam.sysSet.StartModee)
                    {
                        this.dataGridViewAdder.Rows.Add("BatteryList", "http://172.22.30.102:5001/api/capacity/batteryList");
                        this.dataGridViewAdder.Rows.Add("ReportTestResult", "http://172.22.30.102:5001/api/capacity/reportTestResult");
                        this.dataGridViewAdder.Rows.Add("ReportDeviceStatus", "http://172.22.30.102:5001/api/capacity/reportDeviceStatus");
                    }
                    
                }
                else
                {
                    foreach (var dicAdd in _sysConfig.InterfaceDZDSAddress)
                    {
                        this.dataGridViewAdder.Rows.Add(Common.MiniCellConfig.InterfaceDZDSTypeText(dicAdd.Key), dicAdd.Value);
                    }
                }
                // This mode uses only the print-message option of the machine group; `InitShow`
                // hides the rest.
                ckbPrintThrowMsg.Checked = _sysConfig.IsPrintThrowMsg;
            }
            

            if (Common.SystemSet.StartMode.InterfaceWH_LT_Auto == (Common.SystemSet.StartMode)_sysConfigParam.sysSet.StartModee)
            {
                this.dataGridViewAdder.Rows.Clear();
                // Null gives both defaults. A stored dictionary that lacks either key gets that
                // default appended after its own rows, so both interfaces are always listed. An
                // empty but non-null dictionary therefore also shows both defaults.
                if (_sysConfig.WH_LT_AutoInterfaceAddress == null)
                {
                    this.dataGridViewAdder.Rows.Add("SendResultData", "http://ext.partnerline.example/ft/Service/ApiService/SendResultData");
                    this.dataGridViewAdder.Rows.Add("SendMultResultData", "http://ext.partnerline.example/ft/Service/ApiService/SendMultResultData");
                }
                else
                {
                    foreach (var dicAdd in _sysConfig.WH_LT_AutoInterfaceAddress)
                    {
                        this.dataGridViewAdder.Rows.Add(Common.MiniCellConfig.InterfaceWH_LT_AutoTypeText(dicAdd.Key), dicAdd.Value);
                    }

                    if (!_sysConfig.WH_LT_AutoInterfaceAddress.ContainsKey(Common.MiniCellConfig.WH_LT_AutoInterfaceRemark.SendResultData))
                    {
                        this.dataGridViewAdder.Rows.Add("SendResultData", "http://ext.partnerline.example/ft/Service/ApiService/SendResultData");
                    }
                    if (!_sysConfig.WH_LT_AutoInterfaceAddress.ContainsKey(Common.MiniCellConfig.WH_LT_AutoInterfaceRemark.SendMultResultData))
                    {
                        this.dataGridViewAdder.Rows.Add("SendMultResultData", "http://ext.partnerline.example/ft/Service/ApiService/SendMultResultData");
                    }
                }
                ckbPrintThrowMsg.Checked = _sysConfig.IsPrintThrowMsg;
            }
        }

        /// <summary>
        /// Keeps the device-number column to digits only, right after each edit, instead of waiting
        /// for `OnApply`.
        /// </summary>
        private void dataGridViewDevRemark_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // A row index of -1 would be the header row, and other columns are free text, so
                // only column 0 of a data row is checked.
                if (e.ColumnIndex == 0 && e.RowIndex >= 0)
                {
                    var temp = Convert.ToString(dataGridViewDevRemark.Rows[e.RowIndex].Cells[0].Value);
                    if(string.IsNullOrWhiteSpace(temp))
                    {
                        // Writing "" raises this event again; the second pass sees an empty value
                        // and returns at once, so it cannot loop.
                        dataGridViewDevRemark.Rows[e.RowIndex].Cells[0].Value = "";
                        return;
                    }
                    // Accepts only ASCII digits, so "12a" and "-5" are rejected and cleared.
                    // Length is not limited, so overflow is left to `int.TryParse` in `OnApply`.
                    Regex regex = new Regex("^[0-9]*$");
                    bool f = regex.IsMatch(temp);
                    if (!f)
                    {
                        MessageBox.Show(Common.Resource.Resource.inputFormatErr);
                        dataGridViewDevRemark.Rows[e.RowIndex].Cells[0].Value = "";
                    }
                }
            }
            catch(Exception ex) 
            {
                // Errors are logged and not rethrown, so a failure here leaves the cell as the
                // user typed it.
                Common.LogFile.LogErr(string.Format(Common.Resource.Resource1.ChangDevError, ex.Message));
            }
        }

        /// <summary>
        /// 右击删除事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Selected cells can repeat a row, so the row indices are collected without duplicates
            // before anything is removed.
            try
            {
                //获取要删除的行
                List<int> listWillDel = new List<int>();
                for (int i = 0; i < dataGridViewDevRemark.SelectedCells.Count; i++)
                {
                    int rowIndex = dataGridViewDevRemark.SelectedCells[i].RowIndex;
                    if (!listWillDel.Contains(rowIndex))
                    {
                        listWillDel.Add(rowIndex);
                    }
                }
                //行排序
                listWillDel.Sort();
                // Removes from the highest index down, so earlier removals do not shift rows still
                // waiting to be removed. Example: with rows 1 and 3 selected, 3 is removed first,
                // then 1, and both are still the rows that were selected.
                for (int i = listWillDel.Count - 1; i >= 0; i--)
                {
                    int indexIdx = listWillDel[i];
                    // The new-row placeholder cannot be removed, and `RemoveAt` on it would throw,
                    // so it is skipped.
                    if (!dataGridViewDevRemark.Rows[indexIdx].IsNewRow)
                    {
                        dataGridViewDevRemark.Rows.RemoveAt(dataGridViewDevRemark.Rows[indexIdx].Index);
                    }
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Sets which groups are visible and where they sit for the current mode. Modes not listed
        /// here, including the machine-number mode, keep the designer layout.
        /// </summary>
        private void InitShow()
        {
            if (Common.SystemSet.StartMode.Datasilk10PPM == (Common.SystemSet.StartMode)_sysConfigParam.sysSet.StartModee)
            {
                this.groupDevRemark.Visible = false;
                this.groupBoxExBorder1.Visible = false;
                groupBoxExBorder2.Visible = false;
                ckbPrintThrowMsg2.Visible = false;
                // With the device and machine groups hidden, the interface group moves up into the
                // device group's place.
                this.groupHttpIp.Location = this.groupDevRemark.Location;
            }
            else if (Common.SystemSet.StartMode.InterfaceCapMatchWatt == (Common.SystemSet.StartMode)_sysConfigParam.sysSet.StartModee || Common.SystemSet.StartMode.version22OcvRetInterfaceDZDS == (Common.SystemSet.StartMode)_sysConfigParam.sysSet.StartModee)
            {
                this.groupDevRemark.Visible = false;
                // The machine group stays visible but shows only the print-message checkbox, and
                // its caption changes to match.
                this.groupBoxExBorder1.Visible = true;
                groupBoxExBorder2.Visible = false;
                ckbPrintThrowMsg2.Visible = false;
                lblMachineType.Visible = false;
                txtMachineType.Visible = false;
                lblMachineNum.Visible=false;
                txtMachineNum.Visible = false;
                checkBoxAddCap.Visible = false;
                this.groupBoxExBorder1.Text = "日志打印设置";
                // Order matters: the machine group takes the interface group's old position before
                // the interface group moves up into the device group's place.
                this.groupBoxExBorder1.Location = this.groupHttpIp.Location;
                this.groupHttpIp.Location = this.groupDevRemark.Location;

            }
            else if (Common.SystemSet.StartMode.InterfaceWH_LT_Auto == (Common.SystemSet.StartMode)_sysConfigParam.sysSet.StartModee)
            {
                this.groupDevRemark.Visible = false;
                this.groupHttpIp.Visible = true;
                this.groupBoxExBorder1.Visible = true;
                groupBoxExBorder2.Visible = false;
                ckbPrintThrowMsg2.Visible = false;

                // Here the interface group moves first, because the machine group is then placed
                // 10 pixels below that group's new bottom edge.
                this.groupHttpIp.Location = this.groupDevRemark.Location;
                this.groupBoxExBorder1.Text = "日志打印设置";
                this.groupBoxExBorder1.Location = new System.Drawing.Point(this.groupHttpIp.Location.X, this.groupHttpIp.Bottom + 10);
            }
        }

        /// <summary>
        /// Replaces designer captions with resource strings; the machine labels get a trailing
        /// colon appended.
        /// </summary>
        private void RefreshLanguage()
        {
            groupHttpIp.Text = Common.Resource.Resource.interfaceAddr;
            Interface.HeaderText = Common.Resource.Resource.Interface;
            groupDevRemark.Text = Common.Resource.Resource.devRemark;
            this.lblMachineNum.Text = Common.Resource.Resource.machNum + ":";
            this.lblMachineType.Text = Common.Resource.Resource.machType + ":";
            this.groupBoxExBorder1.Text = Common.Resource.Resource.deviceCode;
            this.groupBoxExBorder2.Text = Common.Resource.Resource.deviceCode;
            label2.Text=Common.Resource.Resource.polarity;
            radioBtnF.Text=Common.Resource.Resource.Cathode;
            radiobtnZ.Text=Common.Resource.Resource.Anode;
            this.ToolStripMenuItem.Text = Common.Resource.Resource.delete;
            this.ckbPrintThrowMsg.Text = Common.Resource.Resource.PrintThrowMsg;
            this.ckbPrintThrowMsg2.Text = Common.Resource.Resource.PrintThrowMsg;
            this.checkBoxAddCap.Text = Common.Resource.Resource.AddCap;
            this.DeviceID.HeaderText = Common.Resource.Resource.devID;
            this.ResNo.HeaderText = Common.Resource.Resource.DeviceAlias;
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// Device grid: column 0 holds the device number and column 1 the alias. `OnApply`,
        /// `GetConfig` and `SetConfig` index these cells by position.
        /// </summary>
        private CommonCtrl.DataGridViewNF dataGridViewDevRemark;
        private System.Windows.Forms.DataGridViewTextBoxColumn DeviceID;
        private System.Windows.Forms.DataGridViewTextBoxColumn ResNo;
        private CommonCtrl.GroupBoxExBorder groupDevRemark;
        private CommonCtrl.GroupBoxExBorder groupHttpIp;
        /// <summary>
        /// Interface grid: column 0 holds the read-only interface name and column 1 the editable
        /// URL. Rows are never added by the user, only by `SetConfig`.
        /// </summary>
        private CommonCtrl.DataGridViewNF dataGridViewAdder;
        private System.Windows.Forms.DataGridViewTextBoxColumn Interface;
        private System.Windows.Forms.DataGridViewTextBoxColumn Url;
        private ContextMenuStrip contextMenuStripDel;
        private ToolStripMenuItem ToolStripMenuItem;
        /// <summary>
        /// Holds the machine type and number, the print-message option and the add-capacity option.
        /// Its visibility decides whether `OnApply` checks the machine fields.
        /// </summary>
        private CommonCtrl.GroupBoxExBorder groupBoxExBorder1;
        private System.Windows.Forms.Label lblMachineNum;
        private System.Windows.Forms.Label lblMachineType;
        private CommonCtrl.LimitTextBox txtMachineNum;
        private CommonCtrl.LimitTextBox txtMachineType;
        private System.Windows.Forms.CheckBox ckbPrintThrowMsg;
        private Button button1;
        /// <summary>
        /// Holds the polarity radio buttons, whose checked states are saved only in the
        /// machine-number mode.
        /// </summary>
        private CommonCtrl.GroupBoxExBorder groupBoxExBorder2;
        private RadioButton radioBtnF;
        private RadioButton radiobtnZ;
        private Label label2;
        private CheckBox ckbPrintThrowMsg2;
        private CheckBox checkBoxAddCap;
        /// <summary>
        /// 初始化所需的方法 - 不要使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AutoLineConfigDevRamak));
            this.dataGridViewDevRemark = new CommonCtrl.DataGridViewNF();
            this.DeviceID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ResNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupDevRemark = new CommonCtrl.GroupBoxExBorder();
            this.groupHttpIp = new CommonCtrl.GroupBoxExBorder();
            this.dataGridViewAdder = new CommonCtrl.DataGridViewNF();
            this.Interface = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Url = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuStripDel = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.groupBoxExBorder1 = new CommonCtrl.GroupBoxExBorder();
            this.ckbPrintThrowMsg = new System.Windows.Forms.CheckBox();
            this.txtMachineNum = new CommonCtrl.LimitTextBox();
            this.txtMachineType = new CommonCtrl.LimitTextBox();
            this.lblMachineNum = new System.Windows.Forms.Label();
            this.lblMachineType = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.groupBoxExBorder2 = new CommonCtrl.GroupBoxExBorder();
            this.radioBtnF = new System.Windows.Forms.RadioButton();
            this.radiobtnZ = new System.Windows.Forms.RadioButton();
            this.label2 = new System.Windows.Forms.Label();
            this.ckbPrintThrowMsg2 = new System.Windows.Forms.CheckBox();
            this.checkBoxAddCap = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDevRemark)).BeginInit();
            this.groupDevRemark.SuspendLayout();
            this.groupHttpIp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewAdder)).BeginInit();
            this.contextMenuStripDel.SuspendLayout();
            this.groupBoxExBorder1.SuspendLayout();
            this.groupBoxExBorder2.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridViewDevRemark
            // 
            this.dataGridViewDevRemark.AllowUserToResizeRows = false;
            this.dataGridViewDevRemark.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dataGridViewDevRemark.bIntervalColor = false;
            this.dataGridViewDevRemark.bNeedDisableGray = false;
            this.dataGridViewDevRemark.bWhetherWrap = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewDevRemark.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            dataGridViewCellStyle5.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewDevRemark.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.dataGridViewDevRemark.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewDevRemark.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.DeviceID,
            this.ResNo});
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewDevRemark.DefaultCellStyle = dataGridViewCellStyle6;
            this.dataGridViewDevRemark.EnableCellValueChanged = true;
            this.dataGridViewDevRemark.EnableHeadersVisualStyles = false;
            this.dataGridViewDevRemark.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGridViewDevRemark.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dataGridViewDevRemark.Location = new System.Drawing.Point(6, 22);
            this.dataGridViewDevRemark.Name = "dataGridViewDevRemark";
            this.dataGridViewDevRemark.ReDrawHead = false;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewDevRemark.RowHeadersDefaultCellStyle = dataGridViewCellStyle7;
            this.dataGridViewDevRemark.RowHeadersVisible = false;
            this.dataGridViewDevRemark.RowTemplate.Height = 23;
            this.dataGridViewDevRemark.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewDevRemark.Size = new System.Drawing.Size(409, 211);
            this.dataGridViewDevRemark.TabIndex = 7;
            this.dataGridViewDevRemark.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewDevRemark_CellValueChanged);
            // 
            // DeviceID
            // 
            this.DeviceID.HeaderText = "设备号";
            this.DeviceID.Name = "DeviceID";
            this.DeviceID.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.DeviceID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.DeviceID.Width = 120;
            // 
            // ResNo
            // 
            this.ResNo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ResNo.HeaderText = "设备别名";
            this.ResNo.Name = "ResNo";
            this.ResNo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // groupDevRemark
            // 
            this.groupDevRemark.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(147)))), ((int)(((byte)(180)))));
            this.groupDevRemark.BorderFontColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(65)))), ((int)(((byte)(112)))));
            this.groupDevRemark.Controls.Add(this.dataGridViewDevRemark);
            this.groupDevRemark.DefaultBackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.groupDevRemark.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.groupDevRemark.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.groupDevRemark.Location = new System.Drawing.Point(0, 12);
            this.groupDevRemark.Name = "groupDevRemark";
            this.groupDevRemark.Size = new System.Drawing.Size(420, 245);
            this.groupDevRemark.TabIndex = 56;
            this.groupDevRemark.TabStop = false;
            this.groupDevRemark.Text = "设备别名设置";
            // 
            // groupHttpIp
            // 
            this.groupHttpIp.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(147)))), ((int)(((byte)(180)))));
            this.groupHttpIp.BorderFontColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(65)))), ((int)(((byte)(112)))));
            this.groupHttpIp.Controls.Add(this.dataGridViewAdder);
            this.groupHttpIp.DefaultBackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.groupHttpIp.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.groupHttpIp.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.groupHttpIp.Location = new System.Drawing.Point(7, 263);
            this.groupHttpIp.Name = "groupHttpIp";
            this.groupHttpIp.Size = new System.Drawing.Size(413, 152);
            this.groupHttpIp.TabIndex = 57;
            this.groupHttpIp.TabStop = false;
            this.groupHttpIp.Text = "接口地址";
            // 
            // dataGridViewAdder
            // 
            this.dataGridViewAdder.AllowUserToAddRows = false;
            this.dataGridViewAdder.AllowUserToDeleteRows = false;
            this.dataGridViewAdder.AllowUserToResizeRows = false;
            this.dataGridViewAdder.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.dataGridViewAdder.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dataGridViewAdder.bIntervalColor = false;
            this.dataGridViewAdder.bNeedDisableGray = false;
            this.dataGridViewAdder.bWhetherWrap = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewAdder.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle13.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            dataGridViewCellStyle13.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle13.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle13.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle13.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle13.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewAdder.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle13;
            this.dataGridViewAdder.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewAdder.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Interface,
            this.Url});
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle14.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle14.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle14.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle14.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle14.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle14.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewAdder.DefaultCellStyle = dataGridViewCellStyle14;
            this.dataGridViewAdder.EnableCellValueChanged = true;
            this.dataGridViewAdder.EnableHeadersVisualStyles = false;
            this.dataGridViewAdder.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGridViewAdder.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dataGridViewAdder.Location = new System.Drawing.Point(6, 22);
            this.dataGridViewAdder.Name = "dataGridViewAdder";
            this.dataGridViewAdder.ReDrawHead = false;
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle15.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle15.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle15.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle15.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle15.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle15.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewAdder.RowHeadersDefaultCellStyle = dataGridViewCellStyle15;
            this.dataGridViewAdder.RowHeadersVisible = false;
            this.dataGridViewAdder.RowTemplate.Height = 23;
            this.dataGridViewAdder.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewAdder.Size = new System.Drawing.Size(401, 124);
            this.dataGridViewAdder.TabIndex = 8;
            // 
            // Interface
            // 
            this.Interface.HeaderText = "接口";
            this.Interface.Name = "Interface";
            this.Interface.ReadOnly = true;
            this.Interface.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Interface.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Interface.Width = 120;
            // 
            // Url
            // 
            this.Url.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Url.HeaderText = "URL";
            this.Url.Name = "Url";
            this.Url.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // contextMenuStripDel
            // 
            this.contextMenuStripDel.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem});
            this.contextMenuStripDel.Name = "contextMenuStripDel";
            this.contextMenuStripDel.Size = new System.Drawing.Size(101, 26);
            // 
            // ToolStripMenuItem
            // 
            this.ToolStripMenuItem.Name = "ToolStripMenuItem";
            this.ToolStripMenuItem.Size = new System.Drawing.Size(100, 22);
            this.ToolStripMenuItem.Text = "删除";
            this.ToolStripMenuItem.Click += new System.EventHandler(this.ToolStripMenuItem_Click);
            // 
            // groupBoxExBorder1
            // 
            this.groupBoxExBorder1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(147)))), ((int)(((byte)(180)))));
            this.groupBoxExBorder1.BorderFontColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(65)))), ((int)(((byte)(112)))));
            this.groupBoxExBorder1.Controls.Add(this.checkBoxAddCap);
            this.groupBoxExBorder1.Controls.Add(this.ckbPrintThrowMsg);
            this.groupBoxExBorder1.Controls.Add(this.txtMachineNum);
            this.groupBoxExBorder1.Controls.Add(this.txtMachineType);
            this.groupBoxExBorder1.Controls.Add(this.lblMachineNum);
            this.groupBoxExBorder1.Controls.Add(this.lblMachineType);
            this.groupBoxExBorder1.DefaultBackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.groupBoxExBorder1.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.groupBoxExBorder1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.groupBoxExBorder1.Location = new System.Drawing.Point(7, 421);
            this.groupBoxExBorder1.Name = "groupBoxExBorder1";
            this.groupBoxExBorder1.Size = new System.Drawing.Size(413, 138);
            this.groupBoxExBorder1.TabIndex = 58;
            this.groupBoxExBorder1.TabStop = false;
            this.groupBoxExBorder1.Text = "机器编号";
            // 
            // ckbPrintThrowMsg
            // 
            this.ckbPrintThrowMsg.AutoEllipsis = true;
            this.ckbPrintThrowMsg.Location = new System.Drawing.Point(12, 112);
            this.ckbPrintThrowMsg.Name = "ckbPrintThrowMsg";
            this.ckbPrintThrowMsg.Size = new System.Drawing.Size(371, 20);
            this.ckbPrintThrowMsg.TabIndex = 70;
            this.ckbPrintThrowMsg.Text = "打印上抛详细信息，导出对接BIS出问题时可勾选分析";
            this.ckbPrintThrowMsg.UseVisualStyleBackColor = true;
            // 
            // txtMachineNum
            // 
            this.txtMachineNum.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtMachineNum.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtMachineNum.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtMachineNum.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtMachineNum.Location = new System.Drawing.Point(92, 53);
            this.txtMachineNum.Name = "txtMachineNum";
            this.txtMachineNum.Size = new System.Drawing.Size(239, 23);
            this.txtMachineNum.TabIndex = 3;
            this.txtMachineNum.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtMachineNum.TextEncode")));
            // 
            // txtMachineType
            // 
            this.txtMachineType.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtMachineType.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtMachineType.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtMachineType.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtMachineType.Location = new System.Drawing.Point(92, 19);
            this.txtMachineType.Name = "txtMachineType";
            this.txtMachineType.Size = new System.Drawing.Size(239, 23);
            this.txtMachineType.TabIndex = 2;
            this.txtMachineType.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtMachineType.TextEncode")));
            // 
            // lblMachineNum
            // 
            this.lblMachineNum.AutoSize = true;
            this.lblMachineNum.Location = new System.Drawing.Point(9, 56);
            this.lblMachineNum.Name = "lblMachineNum";
            this.lblMachineNum.Size = new System.Drawing.Size(56, 17);
            this.lblMachineNum.TabIndex = 1;
            this.lblMachineNum.Text = "机台号：";
            // 
            // lblMachineType
            // 
            this.lblMachineType.AutoSize = true;
            this.lblMachineType.Location = new System.Drawing.Point(9, 21);
            this.lblMachineType.Name = "lblMachineType";
            this.lblMachineType.Size = new System.Drawing.Size(68, 17);
            this.lblMachineType.TabIndex = 0;
            this.lblMachineType.Text = "机台类型：";
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.Color.Red;
            this.button1.Location = new System.Drawing.Point(65, 662);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 59;
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Visible = false;
            // 
            // groupBoxExBorder2
            // 
            this.groupBoxExBorder2.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(147)))), ((int)(((byte)(180)))));
            this.groupBoxExBorder2.BorderFontColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(65)))), ((int)(((byte)(112)))));
            this.groupBoxExBorder2.Controls.Add(this.radioBtnF);
            this.groupBoxExBorder2.Controls.Add(this.radiobtnZ);
            this.groupBoxExBorder2.Controls.Add(this.label2);
            this.groupBoxExBorder2.DefaultBackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.groupBoxExBorder2.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.groupBoxExBorder2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.groupBoxExBorder2.Location = new System.Drawing.Point(7, 565);
            this.groupBoxExBorder2.Name = "groupBoxExBorder2";
            this.groupBoxExBorder2.Size = new System.Drawing.Size(413, 63);
            this.groupBoxExBorder2.TabIndex = 71;
            this.groupBoxExBorder2.TabStop = false;
            this.groupBoxExBorder2.Text = "机器编号";
            // 
            // radioBtnF
            // 
            this.radioBtnF.AutoSize = true;
            this.radioBtnF.Location = new System.Drawing.Point(198, 26);
            this.radioBtnF.Name = "radioBtnF";
            this.radioBtnF.Size = new System.Drawing.Size(50, 21);
            this.radioBtnF.TabIndex = 2;
            this.radioBtnF.TabStop = true;
            this.radioBtnF.Text = "负极";
            this.radioBtnF.UseVisualStyleBackColor = true;
            // 
            // radiobtnZ
            // 
            this.radiobtnZ.AutoSize = true;
            this.radiobtnZ.Location = new System.Drawing.Point(74, 26);
            this.radiobtnZ.Name = "radiobtnZ";
            this.radiobtnZ.Size = new System.Drawing.Size(50, 21);
            this.radiobtnZ.TabIndex = 1;
            this.radiobtnZ.TabStop = true;
            this.radiobtnZ.Text = "正极";
            this.radiobtnZ.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(9, 28);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(44, 17);
            this.label2.TabIndex = 0;
            this.label2.Text = "极性：";
            // 
            // ckbPrintThrowMsg2
            // 
            this.ckbPrintThrowMsg2.AutoEllipsis = true;
            this.ckbPrintThrowMsg2.Location = new System.Drawing.Point(19, 634);
            this.ckbPrintThrowMsg2.Name = "ckbPrintThrowMsg2";
            this.ckbPrintThrowMsg2.Size = new System.Drawing.Size(371, 20);
            this.ckbPrintThrowMsg2.TabIndex = 71;
            this.ckbPrintThrowMsg2.Text = "打印上抛详细信息，导出对接BIS出问题时可勾选分析";
            this.ckbPrintThrowMsg2.UseVisualStyleBackColor = true;
            this.ckbPrintThrowMsg2.Visible = false;
            // 
            // checkBoxAddCap
            // 
            this.checkBoxAddCap.AutoEllipsis = true;
            this.checkBoxAddCap.Checked = true;
            this.checkBoxAddCap.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxAddCap.Location = new System.Drawing.Point(12, 86);
            this.checkBoxAddCap.Name = "checkBoxAddCap";
            this.checkBoxAddCap.Size = new System.Drawing.Size(354, 20);
            this.checkBoxAddCap.TabIndex = 71;
            this.checkBoxAddCap.Text = "是否累加容量";
            this.checkBoxAddCap.UseVisualStyleBackColor = true;
            // 
            // AutoLineConfigDevRamak
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(433, 560);
            this.Controls.Add(this.ckbPrintThrowMsg2);
            this.Controls.Add(this.groupBoxExBorder2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.groupBoxExBorder1);
            this.Controls.Add(this.groupHttpIp);
            this.Controls.Add(this.groupDevRemark);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "AutoLineConfigDevRamak";
            this.Text = "AutoLineConfigDevRamak";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDevRemark)).EndInit();
            this.groupDevRemark.ResumeLayout(false);
            this.groupHttpIp.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewAdder)).EndInit();
            this.contextMenuStripDel.ResumeLayout(false);
            this.groupBoxExBorder1.ResumeLayout(false);
            this.groupBoxExBorder1.PerformLayout();
            this.groupBoxExBorder2.ResumeLayout(false);
            this.groupBoxExBorder2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
