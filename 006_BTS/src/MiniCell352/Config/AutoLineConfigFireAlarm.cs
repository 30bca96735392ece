/*
 * Edits the fire-alarm settings held in the shared `_sysConfig` object on a page derived from
 * AutoLineConfigForm. `SetConfig` first runs `InitShow`, which picks the visible sections from the
 * start mode and the stored L52 link mode, and then copies config values into the controls.
 * `OnApply` checks the required boxes and the visible grids, and returns false at the first
 * problem. `GetConfig` converts every control, shown or hidden, back into `_sysConfig`, with the
 * three grids becoming tuple lists, and it relies on those checks because its conversions throw on
 * bad text. The link-mode radio handlers write the mode into `_sysConfig` at once and rerun
 * `InitShow`, so the visible sections, and with them the grids `OnApply` checks, follow the
 * selection.
 */
using Common;
using static Common.AutoLineConfigEnum;
using System;
using System.Windows.Forms;
using Common.Resource;
using CommonCtrl.NwCtrlEx;
using Newtonsoft.Json.Linq;

namespace BTS.MiniCell352.Config
{
    public partial class AutoLineConfigFireAlarm : AutoLineConfigForm
    {
        /// <summary>
        /// Builds the designer controls and then overwrites their fixed captions with resource
        /// strings; `RefreshLanguage` sets properties on those controls, so it has to run after
        /// `InitializeComponent`.
        /// </summary>
        public AutoLineConfigFireAlarm()
        {
            InitializeComponent();
            RefreshLanguage();
        }

        /// <summary>
        /// Shows an error box and returns false at the first failing input; true means every
        /// required box and every visible grid cell passed. The boxes are only tested for blank
        /// text here, since their character rules (IP, UInt, Int) come from the LimitTextBox input
        /// types set in the designer.
        /// </summary>
        public override bool OnApply()
        {
            if (string.IsNullOrWhiteSpace(txtFireAlarmIP.Text))
            {
                MessageBox.Show(Common.Resource.Resource.autolineFireAlarmTip2, Common.Resource.Resource.error,
                         MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            if (string.IsNullOrWhiteSpace(txtFireAlarmPort.Text))
            {
                MessageBox.Show(Common.Resource.Resource.autolineFireAlarmTip3, Common.Resource.Resource.error,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            // Server port and client count are required only while their panel is shown, which
            // `InitShow` does for the three start modes that use it; a blank server port reports
            // the same message as a blank fire-alarm port.
            if (panServerPort.Visible)
            {
                if (string.IsNullOrWhiteSpace(txtServerPort.Text))
                {
                    MessageBox.Show(Common.Resource.Resource.autolineFireAlarmTip3, Common.Resource.Resource.error,
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                if (string.IsNullOrWhiteSpace(txtClientNum.Text))
                {
                    MessageBox.Show(Common.Resource.Resource.autolineFireAlarmTip4, Common.Resource.Resource.error,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            // One buffer is reused by all three grid loops; it always holds the cell being
            // checked.
            string strValue = "";
            // RowCount - 1 leaves out the last row, the blank entry row when the grid lets users
            // add rows. With three filled rows RowCount is 4, so i runs 0..2.
            for (int i = 0; i < dataGridViewLocationMappingTable.RowCount - 1; i++)
            {
                // Control.Visible reads false when any parent is hidden, so hiding
                // grpLocationMappingTable makes this grid skip all checks; the test sits inside
                // the loop, so it only matters once there is a row.
                if (!dataGridViewLocationMappingTable.Visible)
                    break;
                // ColumnCount - 1 leaves out colfree, the last, read-only filler column, so
                // indexes 0..4 (device, unit, row, column, layer) are checked.
                for (int j = 0; j < dataGridViewLocationMappingTable.ColumnCount - 1; j++)
                {

                    // EditedFormattedValue includes text still being typed in the current cell, so
                    // an uncommitted edit is checked too.
                    strValue = dataGridViewLocationMappingTable.Rows[i].Cells[j].EditedFormattedValue.ToString();
                    if (string.IsNullOrWhiteSpace(strValue))
                    {
                        // Row and column are reported 1-based. A blank cell at i = 2, j = 0 is
                        // shown as row 3, column 1.
                        MessageBox.Show(string.Format(Common.Resource.Resource2.autolineFireAlarmTipFormat1, i + 1, j + 1), Common.Resource.Resource.error,
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                    else if (!ValueValidate.IsInt(strValue))
                    {
                        // Text that ValueValidate.IsInt rejects gets the second message with the
                        // same 1-based position.
                        MessageBox.Show(string.Format(Common.Resource.Resource2.autolineFireAlarmTipFormat2, i + 1, j + 1), Common.Resource.Resource.error,
                               MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                }
            }
            // The loop variable col counts rows here. This grid has three columns, and all of
            // them, location, spray valve and air valve, are checked.
            for (int col = 0; col < dataGridViewLocationValveTable.RowCount - 1; col++)
            {
                if (!dataGridViewLocationValveTable.Visible)
                    break;
                for (int j = 0; j < dataGridViewLocationValveTable.ColumnCount; j++)
                {
                    if (!dataGridViewLocationValveTable.Visible)
                        break;
                    strValue = dataGridViewLocationValveTable.Rows[col].Cells[j].EditedFormattedValue.ToString();
                    if (string.IsNullOrWhiteSpace(strValue))
                    {
                        // The valve table and the AHLS grid below share these two messages.
                        MessageBox.Show(string.Format(Common.Resource.Resource2.autolineFireAlarmTipFormat3, col + 1, j + 1), Common.Resource.Resource.error,
                               MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                    else if (!ValueValidate.IsInt(strValue))
                    {
                        MessageBox.Show(string.Format(Common.Resource.Resource2.autolineFireAlarmTipFormat4, col + 1, j + 1), Common.Resource.Resource.error,
                               MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                }
            }

            // AHLS
            for (int i = 0; i < dataGridViewAHLSFire.RowCount - 1; i++)
            {
                // This grid is shown only for the three server-port start modes, so in any other
                // mode the loop ends on its first row.
                if (!dataGridViewAHLSFire.Visible)
                    break;
                // The grid has two columns, so ColumnCount - 1 is 1 and j takes only 0, the
                // colFixID location column; the spray valve text is not visited here, and
                // GetConfig stores it as text.
                for (int j = 0; j < dataGridViewAHLSFire.ColumnCount - 1; j++)
                {
                    strValue = dataGridViewAHLSFire.Rows[i].Cells[j].EditedFormattedValue.ToString();
                    if (string.IsNullOrWhiteSpace(strValue))
                    {
                        MessageBox.Show(string.Format(Common.Resource.Resource2.autolineFireAlarmTipFormat3, i + 1, j + 1), Common.Resource.Resource.error,
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                    else if (j == colFixID.Index && !ValueValidate.IsInt(strValue))
                    {
                        // The j == colFixID.Index test limits the integer rule to the location
                        // column.
                        MessageBox.Show(string.Format(Common.Resource.Resource2.autolineFireAlarmTipFormat4, i + 1, j + 1), Common.Resource.Resource.error,
                               MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                }
            }
            // Every required box and every cell of each visible grid is non-blank here, with the
            // integer columns passing IsInt.
            return true;
        }

        /// <summary>
        /// Writes every control back into `_sysConfig`, whether it is visible or not. Hidden
        /// controls still hold what SetConfig loaded, so their values pass through unchanged.
        /// </summary>
        public override void GetConfig()
        {
            // _loading stays true while the controls are read, so handlers that check it can tell
            // this pass from user edits. It is reset in the finally, so it clears even when a
            // conversion throws.
            _loading = true;
            try
            {
                _sysConfig.FireAlarmAutoLineRemark = txtFireAlarmAutoLineRemark.Text;
                _sysConfig.FireAlarmIP = txtFireAlarmIP.Text;
                // These three start modes show only the server-port box, so the port comes from
                // there; all other modes use the communication-terminal box. SetConfig loads both
                // boxes from the same FireAlarmPort field.
                if (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.AutoLineFireAlarm_PrivoFen ||
                    _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.AutoLineFireAlarm_CymeLia ||
                    _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.AutoLineFireAlarm_TalraRa10msjt)
                {
                    _sysConfig.FireAlarmPort = txtServerPort.Text;
                }
                else
                {
                    _sysConfig.FireAlarmPort = txtFireAlarmPort.Text;
                }
                // Client count is stored as the raw text, not converted.
                _sysConfig.ClientNum = txtClientNum.Text;
                _sysConfig.PressPLC1IP = txtPressIP1.Text;
                _sysConfig.PressPLC2IP = txtPressIP2.Text;
                _sysConfig.PressPLC3IP = txtPressIP3.Text;
                _sysConfig.PressPLC4IP = txtPressIP4.Text;
                _sysConfig.FirePLCIP = txtFireIP.Text;
                _sysConfig.PressPLCPort1 = txtPressPort1.Text;
                _sysConfig.PressPLCPort2 = txtPressPort2.Text;
                _sysConfig.PressPLCPort3 = txtPressPort3.Text;
                _sysConfig.PressPLCPort4 = txtPressPort4.Text;
                _sysConfig.FirePLCPort = txtFirePort.Text;
                _sysConfig.FireAlarmIsAutoStart = ckbStartFireAlarm.Checked;
                // This checkbox sits on the panel that InitShow shows only for the HY_Spray_1230
                // start mode; it is copied in every mode.
                _sysConfig.FireAlarmIsStart_TJ = ckbStartFireAlarm_TJ_Space.Checked;
                _sysConfig.FireAlarmIsDetailsLog = ckbDetailsLog.Checked;
                _sysConfig.FireAlarmIsAutoSpray = ckbAutoSpray.Checked;
                // Convert.ToByte throws above 255 or on non-numeric text. txtModbusAddr limits
                // input to 0..255. Any throw in this block is logged and passed on, so the caller
                // reports the save as failed.
                _sysConfig.FireAlarmModbusAddr = Convert.ToByte(txtModbusAddr.Text);
                // Convert.ToInt32 throws on blank or non-numeric text and on values outside the
                // int range; the designer caps PC number and line number at 0..9999.
                _sysConfig.FireAlarmPCNo = Convert.ToInt32(txtPCNo.Text);
                _sysConfig.FireAlarmLineNo = Convert.ToInt32(txtLineNo.Text);
                _sysConfig.FireAlarmIsUseHeartBeat = ckbUseHeartBeat.Checked;
                // The designer limits the heartbeat cycle box to 3..600 and the interval box to
                // 0..6000, both in seconds according to their captions.
                _sysConfig.FireAlarmHeartBeatCycle = Convert.ToInt32(txtHeartBeatCycle.Text);
                _sysConfig.FireAlarmIntervalTime = Convert.ToInt32(txtFireAlarmIntervalTime.Text);
                _sysConfig.ConnectCycle = Convert.ToInt32(txtConnect.Text);
                // The list is cleared first so that calling GetConfig again replaces the list
                // instead of adding to it; entries keep grid row order.
                _sysConfig.FireAlarmTupleDeviceIDAndTupleLocationMapping.Clear();
                // This loop uses the same RowCount - 1 rule as OnApply, so the blank entry row is
                // never converted.
                for (int i = 0; i < dataGridViewLocationMappingTable.RowCount - 1; i++)
                {
                    int deviceId = Convert.ToInt32(dataGridViewLocationMappingTable.Rows[i].Cells[colDeviceID.Index].EditedFormattedValue);
                    int unit = Convert.ToInt32(dataGridViewLocationMappingTable.Rows[i].Cells[colUnit.Index].EditedFormattedValue);
                    int row = Convert.ToInt32(dataGridViewLocationMappingTable.Rows[i].Cells[colRow.Index].EditedFormattedValue);
                    int col = Convert.ToInt32(dataGridViewLocationMappingTable.Rows[i].Cells[colColumn.Index].EditedFormattedValue);
                    int floor = Convert.ToInt32(dataGridViewLocationMappingTable.Rows[i].Cells[colLayer.Index].EditedFormattedValue);
                    // The tuple puts the device ID last even though the grid shows it first. Grid
                    // row 7, 1, 2, 3, 4 becomes (1, 2, 3, 4, 7); SetConfig undoes this by passing
                    // Item5 first.
                    Tuple<int, int, int, int, int> tuple = Tuple.Create(unit, row, col, floor, deviceId);
                    _sysConfig.FireAlarmTupleDeviceIDAndTupleLocationMapping.Add(tuple);
                }
                _sysConfig.FireAlarmTupleValveAndTupleLocationMapping.Clear();
                for (int i = 0; i < dataGridViewLocationValveTable.RowCount - 1; i++)
                {
                    int locationID = Convert.ToInt32(dataGridViewLocationValveTable.Rows[i].Cells[colLocation.Index].EditedFormattedValue);
                    int SprayValveID = Convert.ToInt32(dataGridViewLocationValveTable.Rows[i].Cells[colSprayValve.Index].EditedFormattedValue);
                    int AirValveID = Convert.ToInt32(dataGridViewLocationValveTable.Rows[i].Cells[colAirValve.Index].EditedFormattedValue);
                    // The tuple fields follow the grid column order: location, spray valve, air
                    // valve.
                    Tuple<int, int, int> tuple = Tuple.Create(locationID, SprayValveID, AirValveID);
                    _sysConfig.FireAlarmTupleValveAndTupleLocationMapping.Add(tuple);
                }
                // AHLS
                _sysConfig.AHLSFireAlarmTupleValveAndTupleLocationMapping.Clear();
                for (int i = 0; i < dataGridViewAHLSFire.RowCount - 1; i++)
                {
                    int locationID = Convert.ToInt32(dataGridViewAHLSFire.Rows[i].Cells[colFixID.Index].EditedFormattedValue);
                    // The spray valve is kept as text, which matches OnApply applying the integer
                    // rule only to the location column.
                    string SprayValveID = dataGridViewAHLSFire.Rows[i].Cells[colSprayID.Index].EditedFormattedValue.ToString();
                    Tuple<int, string> tuple = Tuple.Create(locationID, SprayValveID);
                    _sysConfig.AHLSFireAlarmTupleValveAndTupleLocationMapping.Add(tuple);
                }
                _sysConfig.CylinderAbnormalityUpper = Convert.ToInt32(txtCylinderAbnormalityUpper.Text);
                _sysConfig.CylinderAbnormalityLower = Convert.ToInt32(txtCylinderAbnormalityLower.Text);
                // If neither button is checked, the stored selection keeps its earlier value.
                if (rbHeartbeatPackage.Checked)
                {
                    _sysConfig.configHeartbeatFunctionSelection = HeartbeatFunctionSelection.heartbeatPackage;
                }
                else if (rbCylinderValue.Checked)
                {
                    _sysConfig.configHeartbeatFunctionSelection = HeartbeatFunctionSelection.cylinderValue;
                }

                // The radio handlers have already written this field on each change; this sets it
                // again from the checked button.
                if (rbModBus_52.Checked)
                {
                    _sysConfig.configL52SelectMode = L52SelectMode.ModBus_52;
                }
                else if (rbTCP.Checked)
                {
                    _sysConfig.configL52SelectMode = L52SelectMode.TCP;
                }
                else if (rbTCP_52.Checked)
                {
                    _sysConfig.configL52SelectMode = L52SelectMode.TCP_52;
                }
                _sysConfig.MachineSpray = ckbMachineSpray.Checked;
                // The flag is stored inverted: a ticked box saves IsNo1230Communication = false.
                _sysConfig.IsNo1230Communication = !ckbIs1230.Checked;
                _sysConfig.bUseNewFireInterface = ckUseNewInterFace.Checked;
            }
            catch (Exception ex)
            {
                // The full exception text is logged and the exception is rethrown to the caller;
                // the finally block still clears `_loading`.
                LogFile.LogErr("AutoLineConfigFireAlarm GetConfig Exception" + ex.ToString());
                throw;
            }
            finally
            {
                _loading = false;
            }
        }

        /// <summary>
        /// Fills the controls from `_sysConfig`. Unlike GetConfig, an exception is only logged and
        /// not rethrown, so a failure partway leaves the controls after that point untouched.
        /// </summary>
        public override void SetConfig()
        {
            try
            {
                // InitShow reads the stored link mode and start mode, so visibility is settled
                // before any values go in.
                InitShow();
                InitHideAutomaticLayout(this);
                txtFireAlarmAutoLineRemark.Text = _sysConfig.FireAlarmAutoLineRemark;
                txtFireAlarmIP.Text = _sysConfig.FireAlarmIP;
                txtFireAlarmPort.Text = _sysConfig.FireAlarmPort;
                txtClientNum.Text = _sysConfig.ClientNum;
                // Both port boxes get the same field; GetConfig reads back only the one that
                // matches the start mode.
                txtServerPort.Text = _sysConfig.FireAlarmPort;
                txtPressIP1.Text = _sysConfig.PressPLC1IP;
                txtPressIP2.Text = _sysConfig.PressPLC2IP;
                txtPressIP3.Text = _sysConfig.PressPLC3IP;
                txtPressIP4.Text = _sysConfig.PressPLC4IP;
                txtFireIP.Text = _sysConfig.FirePLCIP;
                txtPressPort1.Text = _sysConfig.PressPLCPort1;
                txtPressPort2.Text = _sysConfig.PressPLCPort2;
                txtPressPort3.Text = _sysConfig.PressPLCPort3;
                txtPressPort4.Text = _sysConfig.PressPLCPort4;
                txtFirePort.Text = _sysConfig.FirePLCPort;
                ckbStartFireAlarm.Checked = _sysConfig.FireAlarmIsAutoStart;
                ckbStartFireAlarm_TJ_Space.Checked = _sysConfig.FireAlarmIsStart_TJ;
                ckbDetailsLog.Checked = _sysConfig.FireAlarmIsDetailsLog;
                ckbAutoSpray.Checked = _sysConfig.FireAlarmIsAutoSpray;
                txtModbusAddr.Text = _sysConfig.FireAlarmModbusAddr.ToString();
                txtPCNo.Text = _sysConfig.FireAlarmPCNo.ToString();
                txtLineNo.Text = _sysConfig.FireAlarmLineNo.ToString();
                ckbUseHeartBeat.Checked = _sysConfig.FireAlarmIsUseHeartBeat;
                txtHeartBeatCycle.Text = _sysConfig.FireAlarmHeartBeatCycle.ToString();
                txtFireAlarmIntervalTime.Text = _sysConfig.FireAlarmIntervalTime.ToString();
                txtConnect.Text = _sysConfig.ConnectCycle.ToString();
                // Each grid is cleared before refilling, so loading again replaces its rows.
                dataGridViewLocationMappingTable.Rows.Clear();
                foreach (var item in _sysConfig.FireAlarmTupleDeviceIDAndTupleLocationMapping)
                {
                    // Item5, the device ID, goes first to match the column order: tuple (1, 2, 3,
                    // 4, 7) becomes row 7, 1, 2, 3, 4. Only five values are given, so colfree
                    // stays empty.
                    dataGridViewLocationMappingTable.Rows.Add(item.Item5, item.Item1, item.Item2, item.Item3, item.Item4);
                }
                dataGridViewLocationValveTable.Rows.Clear();
                foreach (var item in _sysConfig.FireAlarmTupleValveAndTupleLocationMapping)
                {
                    dataGridViewLocationValveTable.Rows.Add(item.Item1, item.Item2, item.Item3);
                }
                //AHLS
                dataGridViewAHLSFire.Rows.Clear();
                foreach (var item in _sysConfig.AHLSFireAlarmTupleValveAndTupleLocationMapping)
                {
                    dataGridViewAHLSFire.Rows.Add(item.Item1, item.Item2);
                }
                txtCylinderAbnormalityUpper.Text = _sysConfig.CylinderAbnormalityUpper.ToString();
                txtCylinderAbnormalityLower.Text = _sysConfig.CylinderAbnormalityLower.ToString();
                // A stored value that matches neither case leaves the buttons as they were; the
                // designer checks the heartbeat-package button by default.
                if (_sysConfig.configHeartbeatFunctionSelection == HeartbeatFunctionSelection.heartbeatPackage)
                {
                    rbHeartbeatPackage.Checked = true;
                }
                else if (_sysConfig.configHeartbeatFunctionSelection == HeartbeatFunctionSelection.cylinderValue)
                {
                    rbCylinderValue.Checked = true;
                }

                // Setting Checked raises CheckedChanged on each button whose state changes,
                // including the one that gets unchecked. The handlers do not test Checked: each
                // writes its own mode into `_sysConfig` and reruns InitShow. Setting a button that
                // is already checked raises nothing.
                if (_sysConfig.configL52SelectMode == L52SelectMode.ModBus_52)
                {
                    rbModBus_52.Checked = true;
                }
                else if (_sysConfig.configL52SelectMode == L52SelectMode.TCP)
                {
                    rbTCP.Checked = true;
                }
                else if (_sysConfig.configL52SelectMode == L52SelectMode.TCP_52)
                {
                    rbTCP_52.Checked = true;
                }
                ckbMachineSpray.Checked = _sysConfig.MachineSpray;
                // The inverse of the stored flag, matching the inversion in GetConfig.
                ckbIs1230.Checked = !_sysConfig.IsNo1230Communication;
                ckUseNewInterFace.Checked = _sysConfig.bUseNewFireInterface;
            }
            catch (Exception ex)
            {
                LogFile.LogErr("AutoLineConfigFireAlarm SetConfig Exception" + ex.ToString());
            }
        }
        /// <summary>
        /// Replaces the designer captions with resource strings. Every port label gets the port
        /// word plus ":", and each of the paired controls (both enable checkboxes, both restart
        /// tips, both valve-map groups) gets the same string.
        /// </summary>
        public void RefreshLanguage()
        {
            lblPort1.Text = Common.Resource.Resource.Port + ":";
            lblPort2.Text = Common.Resource.Resource.Port + ":";
            lblPort3.Text = Common.Resource.Resource.Port + ":";
            lblPort4.Text = Common.Resource.Resource.Port + ":";
            lblPort5.Text = Common.Resource.Resource.Port + ":";
            lblFireAlarmPort.Text = Common.Resource.Resource.Port + ":";
            lalServerPort.Text = Common.Resource.Resource.Port + ":";

            ToolStripDelete.Text = Common.Resource.Resource.deleteRow;
            lblCylinderAbnormalityUpperLimit.Text = Common.Resource.Resource.Abnormal;
            lblCylinderAbnormalityLowerLimit.Text = Common.Resource.Resource.Abnormal;
            rbCylinderValue.Text = Common.Resource.Resource.CylinderValue;
            rbHeartbeatPackage.Text = Common.Resource.Resource.heartBeat;
            this.ckbIs1230.Text = Common.Resource.Resource.connected1230;
            this.lblFireAlarmAutoLineRemark.Text = Common.Resource.Resource.autolineFireAlarmTip1;
            this.ckbAutoSpray.Text = Common.Resource.Resource.autoSprayDesc;
            this.grpLocationMappingTable.Text = Common.Resource.Resource.cellMap;
            this.ckbDetailsLog.Text = Common.Resource.Resource.printDetailLog;
            this.ckbUseHeartBeat.Text = Common.Resource.Resource.heart3to600;
            this.ckbMachineSpray.Text = Common.Resource.Resource.allSpray;
            this.lblFireAlarmIntervalTime.Text = Common.Resource.Resource.sprayCD0to6000;
            this.grpHeartbeatFunctionSelection.Text = Common.Resource.Resource.heartSelect;
            this.grpLocationValveTable.Text = Common.Resource.Resource.fireValveMap;
            this.grpAHLS.Text = Common.Resource.Resource.fireValveMap;
            this.grpPLCAddressTable.Text = Common.Resource.Resource.plcAddr;
            this.lblFirePlc1.Text = Common.Resource.Resource.firePlcIP;

            // The one format string is filled with 1 to 4 to number the four press PLC labels.
            lblPressPlc1.Text = string.Format(Common.Resource.Resource1.bedPlcIpFormat, 1);
            lblPressPlc2.Text = string.Format(Common.Resource.Resource1.bedPlcIpFormat, 2);
            lblPressPlc3.Text = string.Format(Common.Resource.Resource1.bedPlcIpFormat, 3);
            lblPressPlc4.Text = string.Format(Common.Resource.Resource1.bedPlcIpFormat, 4);
            this.lblFireTip.Text = Common.Resource.Resource.fireParamChanged;
            this.label1.Text = Common.Resource.Resource.fireParamChanged;
            this.ckbStartFireAlarm.Text = Common.Resource.Resource.enableFire;
            this.ckbStartFireAlarm_TJ_Space.Text = Common.Resource.Resource.enableFire;
            this.lblClientNum.Text = Common.Resource.Resource.clientCount;
            this.lblConnect.Text = Common.Resource.Resource.connStatusSendPeriod;
            this.ckUseNewInterFace.Text = Common.Resource.Resource.useFireNewUI;

            this.colDeviceID.HeaderText = Common.Resource.Resource.devID;
            this.colUnit.HeaderText = Common.Resource.Resource.unitID;
            this.colRow.HeaderText = Common.Resource.Resource.roww;
            this.colColumn.HeaderText = Common.Resource.Resource.col;
            this.colLayer.HeaderText = Common.Resource.Resource.floor;
            this.colLocation.HeaderText = Common.Resource.Resource.Location;
            this.colSprayValve.HeaderText = Common.Resource.Resource.SprayValve;
            this.colAirValve.HeaderText = Common.Resource.Resource.airValve;
            // The AHLS grid reuses the location and spray-valve headers of the valve table.
            this.colFixID.HeaderText = Common.Resource.Resource.Location;
            this.colSprayID.HeaderText = Common.Resource.Resource.SprayValve;
        }

        /// <summary>
        /// Hides six optional sections and shows the link-mode selector, then adjusts them by start
        /// mode. Only if the start mode matches none of the named cases does the stored link mode
        /// decide. Sections changed only inside the start-mode branches are not reset here.
        /// </summary>
        private void InitShow()
        {
            pnlDetailsLog.Visible = false;
            pnlModbus.Visible = false;
            pnlPCandLine.Visible = false;
            grpLocationMappingTable.Visible = false;
            pnlGasCylinderAbnormality.Visible = false;
            grpHeartbeatFunctionSelection.Visible = false;
            pnlL52selectMode.Visible = true;
            // LY3Pt start modes hide the link selector and show only PC and line numbers; the link
            // mode is ignored.
            if (SystemSet.IsLY3PtProj(_sysConfigParam.sysSet.StartModee))
            {
                pnlL52selectMode.Visible = false;
                pnlPCandLine.Visible = true;
            }
            else if (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.AutoLineFireAlarm_HY_Spray_1230)
            {
                // HY_Spray_1230 hides the common fire-alarm sections and shows its own enable
                // panel, the PLC address group and the valve table. Showing the valve table also
                // makes OnApply check its cells.
                pnlStartFireAlarm.Visible = false;
                grpCommTerminal.Visible = false;
                pnlFireAlarmAutoLineRemark.Visible = false;
                pnlAutoSpray.Visible = false;
                pnlUseHeartBeat.Visible = false;
                pnlFireAlarmIntervalTime.Visible = false;
                pnlL52selectMode.Visible = false;
                pnlStartFireAlarm_TJ_Space.Visible = true;
                grpPLCAddressTable.Visible = true;
                grpLocationValveTable.Visible = true;
            }
            else if (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.AutoLineFireAlarm_PrivoFen ||
                _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.AutoLineFireAlarm_CymeLia ||
                _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.AutoLineFireAlarm_TalraRa10msjt)
            {
                // The three server-port start modes show the server port, client count, AHLS grid
                // and connect-cycle panel. OnApply then requires the server-port boxes and checks
                // the AHLS grid.
                pnlModbus.Visible = false;
                pnlFireAlarmAutoLineRemark.Visible = false;
                pnlUseHeartBeat.Visible = false;
                grpLocationValveTable.Visible = false;
                grpCommTerminal.Visible = false;
                pnlAutoSpray.Visible = true;
                pnlL52selectMode.Visible = false;
                pnlFireAlarmIntervalTime.Visible = false;
                panServerPort.Visible = true;
                grpAHLS.Visible = true;
                pnlConnectStatus.Visible = true;
            }
            else if (_sysConfig.configL52SelectMode == L52SelectMode.ModBus_52)
            {
                // Modbus_52 adds only the Modbus address panel to the common sections.
                pnlModbus.Visible = true;
            }
            else if (_sysConfig.configL52SelectMode == L52SelectMode.TCP)
            {
                // TCP shows the location mapping table, which brings its cells under the OnApply
                // checks, along with the cylinder limits and the heartbeat choice.
                pnlPCandLine.Visible = true;
                grpLocationMappingTable.Visible = true;
                pnlGasCylinderAbnormality.Visible = true;
                grpHeartbeatFunctionSelection.Visible = true;
            }
            else if (_sysConfig.configL52SelectMode == L52SelectMode.TCP_52)
            {
                // TCP_52 adds only the cylinder-limit panel.
                pnlGasCylinderAbnormality.Visible = true;
            }
            // This check is separate from the branches above. InitShow only ever makes this panel
            // visible and never hides it.
            if (SystemSet.IsALDETOR(_sysConfigParam.sysSet.StartModee))
            {
                panelUseNewPic.Visible = true;
            }
        }

        /// <summary>
        /// The designer attaches one context menu to all three grids, so this one handler serves
        /// each of them. Errors are logged and not rethrown.
        /// </summary>
        private void ToolStripDelete_Click(object sender, EventArgs e)
        {
            try
            {
                DeleteDataGridViewRow(sender, e);
            }
            catch (Exception ex)
            {
                LogFile.LogErr("AutoLineConfigFireAlarm ToolStripDelete_Click Exception" + ex.ToString());
            }
        }

        /// <summary>
        /// Runs whenever this button's state changes, whether it is being checked or unchecked,
        /// because Checked is not tested. It writes the mode into `_sysConfig` at once, before any
        /// GetConfig, and reruns InitShow so the sections match.
        /// </summary>
        private void rbModBus_CheckedChanged(object sender, EventArgs e)
        {
            _sysConfig.configL52SelectMode = L52SelectMode.ModBus_52;
            InitShow();
        }

        /// <summary>
        /// Like the Modbus handler, but selects TCP. InitShow then shows the mapping table,
        /// cylinder limits and heartbeat choice.
        /// </summary>
        private void rbTCP_CheckedChanged(object sender, EventArgs e)
        {
            _sysConfig.configL52SelectMode = L52SelectMode.TCP;
            InitShow();
        }

        /// <summary>
        /// Like the Modbus handler, but selects TCP_52. InitShow then leaves only the
        /// cylinder-limit panel among the mode-dependent sections.
        /// </summary>
        private void rbTCP_52_CheckedChanged(object sender, EventArgs e)
        {
            _sysConfig.configL52SelectMode = L52SelectMode.TCP_52;
            InitShow();
        }
    }
}
