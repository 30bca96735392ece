/*
 * Fills the result detail grid from the qualified and leftover battery lists, computes per-channel
 * charge/discharge efficiency and capacity retention from cap_step database rows, and handles the
 * match form's UI events. btnMatch_Click checks conditions and permissions, stores the current
 * client in _lastMatchClient and starts OnbtnMatch on a background thread. When the group grid's
 * colIndex column changes, the detail grid is rebuilt from the checked group rows. A numbered row
 * takes a contiguous slice of _listQualifiedData, and the row reading Resource.lose lists all of
 * _listLoseData. Toggling ColChkLight gathers that row's channels from _lastMatchClient and sends
 * one light on/off command, and btnSave_Click serializes the entered range settings to a .match
 * file.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Network;
using System.Windows.Forms;
using Common;
using Common.Resource;
using System.IO;
using System.Threading;

namespace BTS
{
    public partial class ViewBatteryMatch : Form
    {
        /// <summary>
        /// 处理某个合格样本的数据
        /// </summary>
        /// <param name="SerialIndex"></param>
        /// <param name="groupNumber"></param>
        private void QualifiedGroupData(int SerialIndex, int groupNumber, int count, int nGruopNumbel)
        {
            // Writes one detail row per battery in group SerialIndex, which is zero-based here,
            // taking entries SerialIndex*groupNumber through (SerialIndex+1)*groupNumber-1 of
            // _listQualifiedData. The list must therefore hold the groups back to back, each
            // groupNumber long. Example: SerialIndex 2 and groupNumber 4 give indexes 8 to 11.
            for (int i = SerialIndex * groupNumber; i < (SerialIndex + 1) * groupNumber; i++)
            {
                // count arrives as the number of rows already written and is a local copy; the
                // caller advances its own counter by groupNumber afterwards, so row numbers run on
                // across groups.
                count++;
                SortData sortData = _listQualifiedData[i];
                int dataSourceIndex = this.dataGridViewResultDetail.Rows.Add();
                // Column 0 is the running row number, column 1 the group number passed in (the
                // group grid row, one-based), and column 2 the device/unit/channel identity.
                this.dataGridViewResultDetail.Rows[dataSourceIndex].Cells[0].Value = count;
                this.dataGridViewResultDetail.Rows[dataSourceIndex].Cells[1].Value = nGruopNumbel;
                this.dataGridViewResultDetail.Rows[dataSourceIndex].Cells[2].Value = sortData.devUnitChl_ID_ToString();

                // Measured columns are addressed by the column name CapSort.Text returns for each
                // type, so the grid must contain a column with each of these names or the indexer
                // throws.
                this.dataGridViewResultDetail.Rows[dataSourceIndex].Cells[CapSort.Text(CapSort.type.DchgCap)].Value = sortData.DchgCap;
                this.dataGridViewResultDetail.Rows[dataSourceIndex].Cells[CapSort.Text(CapSort.type.DchgTime)].Value = sortData.DchgTime;
                this.dataGridViewResultDetail.Rows[dataSourceIndex].Cells[CapSort.Text(CapSort.type.PlatCap1)].Value = sortData.PlatCap1;
                this.dataGridViewResultDetail.Rows[dataSourceIndex].Cells[CapSort.Text(CapSort.type.PlatCap2)].Value = sortData.PlatCap2;
                this.dataGridViewResultDetail.Rows[dataSourceIndex].Cells[CapSort.Text(CapSort.type.PlatCap3)].Value = sortData.PlatCap3;
                this.dataGridViewResultDetail.Rows[dataSourceIndex].Cells[CapSort.Text(CapSort.type.PlatTime1)].Value = sortData.PlatTime1;
                this.dataGridViewResultDetail.Rows[dataSourceIndex].Cells[CapSort.Text(CapSort.type.PlatTime2)].Value = sortData.PlatTime2;
                this.dataGridViewResultDetail.Rows[dataSourceIndex].Cells[CapSort.Text(CapSort.type.PlatTime3)].Value = sortData.PlatTime3;
                this.dataGridViewResultDetail.Rows[dataSourceIndex].Cells[CapSort.Text(CapSort.type.OpenVolt)].Value = sortData.OpenVolt;
                this.dataGridViewResultDetail.Rows[dataSourceIndex].Cells[CapSort.Text(CapSort.type.MidVolt)].Value = sortData.MidVolt;
                this.dataGridViewResultDetail.Rows[dataSourceIndex].Cells[CapSort.Text(CapSort.type.CcchgTime)].Value = sortData.CcchgTime;
                this.dataGridViewResultDetail.Rows[dataSourceIndex].Cells[CapSort.Text(CapSort.type.ChgdchgEfficiency)].Value = sortData.ChgdchgEfficiency;
                // StdDev holds the capacity retention percent that QueryAttenuationPercentage
                // stores in it.
                this.dataGridViewResultDetail.Rows[dataSourceIndex].Cells[CapSort.Text(CapSort.type.StdDev)].Value = sortData.StdDev;
                this.dataGridViewResultDetail.Rows[dataSourceIndex].Cells[CapSort.Text(CapSort.type.EndVolt)].Value = sortData.EndVolt;
            }
        }

        /// <summary>
        /// 处理剩下数据
        /// </summary>
        /// <param name="count"></param>
        private void lostGroupData(int count)
        {
            // Lists every leftover battery after the rows already written, with Resource.lose in
            // column 1 instead of a group number; count is again a local copy, so the caller's
            // counter does not change.
            foreach (SortData sortData in _listLoseData)
            {
                count++;
                int dataSourceIndex = this.dataGridViewResultDetail.Rows.Add();
                this.dataGridViewResultDetail.Rows[dataSourceIndex].Cells[0].Value = count;
                this.dataGridViewResultDetail.Rows[dataSourceIndex].Cells[1].Value = Resource.lose;
                this.dataGridViewResultDetail.Rows[dataSourceIndex].Cells[2].Value = sortData.devUnitChl_ID_ToString();

                this.dataGridViewResultDetail.Rows[dataSourceIndex].Cells[CapSort.Text(CapSort.type.DchgCap)].Value = sortData.DchgCap;
                this.dataGridViewResultDetail.Rows[dataSourceIndex].Cells[CapSort.Text(CapSort.type.DchgTime)].Value = sortData.DchgTime;
                this.dataGridViewResultDetail.Rows[dataSourceIndex].Cells[CapSort.Text(CapSort.type.PlatCap1)].Value = sortData.PlatCap1;
                this.dataGridViewResultDetail.Rows[dataSourceIndex].Cells[CapSort.Text(CapSort.type.PlatCap2)].Value = sortData.PlatCap2;
                this.dataGridViewResultDetail.Rows[dataSourceIndex].Cells[CapSort.Text(CapSort.type.PlatCap3)].Value = sortData.PlatCap3;
                this.dataGridViewResultDetail.Rows[dataSourceIndex].Cells[CapSort.Text(CapSort.type.PlatTime1)].Value = sortData.PlatTime1;
                this.dataGridViewResultDetail.Rows[dataSourceIndex].Cells[CapSort.Text(CapSort.type.PlatTime2)].Value = sortData.PlatTime2;
                this.dataGridViewResultDetail.Rows[dataSourceIndex].Cells[CapSort.Text(CapSort.type.PlatTime3)].Value = sortData.PlatTime3;
                this.dataGridViewResultDetail.Rows[dataSourceIndex].Cells[CapSort.Text(CapSort.type.OpenVolt)].Value = sortData.OpenVolt;
                this.dataGridViewResultDetail.Rows[dataSourceIndex].Cells[CapSort.Text(CapSort.type.MidVolt)].Value = sortData.MidVolt;
                this.dataGridViewResultDetail.Rows[dataSourceIndex].Cells[CapSort.Text(CapSort.type.CcchgTime)].Value = sortData.CcchgTime;
                this.dataGridViewResultDetail.Rows[dataSourceIndex].Cells[CapSort.Text(CapSort.type.ChgdchgEfficiency)].Value = sortData.ChgdchgEfficiency;
                this.dataGridViewResultDetail.Rows[dataSourceIndex].Cells[CapSort.Text(CapSort.type.StdDev)].Value = sortData.StdDev;
                this.dataGridViewResultDetail.Rows[dataSourceIndex].Cells[CapSort.Text(CapSort.type.EndVolt)].Value = sortData.EndVolt;
            }
        }

        /// <summary>
        /// Sets sortData.ChgdchgEfficiency to discharge capacity over charge capacity, in percent,
        /// for the newest cycle found in this channel's cap_step rows for the test. Any exception
        /// is logged and leaves the value unchanged.
        /// </summary>
        private void QueryChgDchgEff(SortData sortData)
        {
            try
            {
                string tbl_name = GetTableName(sortData.DevType, sortData);
                // Returns without querying only when no table suffix was found and the server
                // reports version 2048 or higher; a blank suffix on an older server queries the
                // plain cap_step table.
                if (string.IsNullOrWhiteSpace(tbl_name) && (int)Common.MySql.GetSvrVersion(sortData.SvrIP, false) >= 2048)
                {
                    return;
                }
                // Reads at most 255 step rows, newest first by seq_id, so steps older than those
                // rows are never seen.
                string sql = "select * from cap_step" + tbl_name + " where dev_uid = " + ValueValidate.MakeDevUid((byte)sortData.DevType, (int)sortData.DevID) + " and unit_id = " + sortData.UnitID + " and chl_id = " + sortData.ChlID +
                                    " and test_id = " + sortData.TestID + " order by seq_id desc limit " + 255;
                System.Data.DataView dv = MySqlHelper.Execute(sortData.SvrIP, sql);
                // -1 means no cycle seen yet. The first row fixes the cycle and the loop stops at
                // the first row of another cycle, so only the newest cycle is summed. Example:
                // rows with cycles 5, 5, 5, 4 in that order sum the three rows of cycle 5.
                int cycle = -1;
                //充电容量
                double chgCap = 0;
                //放电容量
                double dchgCap = 0;
                for (int i = 0; i < dv.Count; i++)
                {
                    int eachCycle = Sql.ParseInt32(dv, i, CapStepCol.cycle);
                    if (eachCycle != cycle)
                    {
                        if (cycle != -1)
                        {
                            break;
                        }
                        cycle = eachCycle;
                    }
                    // A step's own current range replaces the channel's default range when it is
                    // non-zero; the range selects the scale that converts the stored integer
                    // capacity into a real value.
                    float range = sortData.CurrRange;
                    float step_range = (float)Sql.ParseDouble(dv, i, CapStepCol.cur_step_range);
                    if (!Common.BTS.IsZero(step_range))
                        range = step_range;

                    double curr_scale = Unit.GetCurrScale(range, sortData.DevType);
                    StepType.type step = (StepType.type)Sql.ParseInt32(dv, i, CapStepCol.step_type);
                    // Charge steps add test_capchg and discharge steps add test_capdchg; steps of
                    // any other type add nothing.
                    if (StepType.IsCharge(step))
                    {
                        double cap = Sql.ParseUInt64(dv, i, CapStepCol.test_capchg) / curr_scale;
                        chgCap += cap;
                    }
                    else if (StepType.IsDisCharge(step))
                    {
                        double cap = Sql.ParseUInt64(dv, i, CapStepCol.test_capdchg) / curr_scale;
                        dchgCap += cap;
                    }
                }
                // With zero charge capacity the efficiency keeps its previous value and no
                // division is done. Example: charge 2000 and discharge 1900 give 95.
                if (chgCap != 0)
                {
                    sortData.ChgdchgEfficiency = Math.Abs(dchgCap / chgCap * 100);
                }
            }
            catch (Exception ee)
            {
                LogFile.LogErr(ee.ToString());
            }
        }

        /// <summary>
        /// Stores capacity retention in sortData.StdDev: the discharge capacity of the newest
        /// discharge step in the last cycle as a percent of that in cycle 0. All three queries
        /// consider only the seven discharge step types listed. Exceptions are logged and leave
        /// StdDev unchanged.
        /// </summary>
        private void QueryAttenuationPercentage(SortData sortData)
        {
            try
            {
                string tbl_name = GetTableName(sortData.DevType, sortData);
                string sql = "select test_time,test_capdchg,cycle,cur_step_range from cap_step" + tbl_name + " where dev_uid = " + ValueValidate.MakeDevUid((byte)sortData.DevType, (int)sortData.DevID) + " and unit_id = " + sortData.UnitID + " and chl_id = " + sortData.ChlID +
                                    " and test_id = " + sortData.TestID + " and (step_type =" + (int)StepType.type._IV_CC_Dchg + " or step_type = " + (int)StepType.type._IV_CC_Dchg_DeltaV + " or step_type = " + (int)StepType.type._IV_CC_Dchg_Rest +
                                    " or step_type = " + (int)StepType.type._IV_DC_DisConStep + " or step_type = " + (int)StepType.type._IV_DChg + " or step_type = " + (int)StepType.type._IV_ACR_CC_DChg +
                                    " or step_type = " + (int)StepType.type._IV_ACR_Constant_Power_DChg + ") order by seq_id desc limit 1";
                // The cycle of the newest discharge step by seq_id is taken as the last cycle.
                uint maxCycle = Sql.ParseUInt32(MySqlHelper.Execute(sortData.SvrIP, sql), 0, CapStepCol.cycle);
                // When the last cycle is 0 there is no later cycle to compare, so retention is set
                // to 0.
                if (maxCycle == 0)
                {
                    sortData.StdDev = 0;
                    return;
                }
                // Same filter limited to cycle 0; its newest discharge step gives the first
                // cycle's capacity.
                sql = "select test_time,test_capdchg,cycle,cur_step_range from cap_step" + tbl_name + " where dev_uid = " + ValueValidate.MakeDevUid((byte)sortData.DevType, (int)sortData.DevID) + " and unit_id = " + sortData.UnitID + " and chl_id = " + sortData.ChlID +
                                   " and test_id = " + sortData.TestID + " and (step_type =" + (int)StepType.type._IV_CC_Dchg + " or step_type = " + (int)StepType.type._IV_CC_Dchg_DeltaV + " or step_type = " + (int)StepType.type._IV_CC_Dchg_Rest +
                                   " or step_type = " + (int)StepType.type._IV_DC_DisConStep + " or step_type = " + (int)StepType.type._IV_DChg + " or step_type = " + (int)StepType.type._IV_ACR_CC_DChg +
                                    " or step_type = " + (int)StepType.type._IV_ACR_Constant_Power_DChg + ")" + "and cycle= 0 order by seq_id desc limit 1";

                // Raw test_capdchg integers are read here and below, with no current scale
                // applied.
                uint firstCycleCap = Sql.ParseUInt32(MySqlHelper.Execute(sortData.SvrIP, sql), 0, CapStepCol.test_capdchg);
                // Same filter limited to the last cycle found above.
                sql = "select test_time,test_capdchg,cycle,cur_step_range from cap_step" + tbl_name + " where dev_uid = " + ValueValidate.MakeDevUid((byte)sortData.DevType, (int)sortData.DevID) + " and unit_id = " + sortData.UnitID + " and chl_id = " + sortData.ChlID +
                               " and test_id = " + sortData.TestID + " and (step_type =" + (int)StepType.type._IV_CC_Dchg + " or step_type = " + (int)StepType.type._IV_CC_Dchg_DeltaV + " or step_type = " + (int)StepType.type._IV_CC_Dchg_Rest +
                               " or step_type = " + (int)StepType.type._IV_DC_DisConStep + " or step_type = " + (int)StepType.type._IV_DChg + " or step_type = " + (int)StepType.type._IV_ACR_CC_DChg +
                                    " or step_type = " + (int)StepType.type._IV_ACR_Constant_Power_DChg + ")" + "and cycle= " + maxCycle + " order by seq_id desc limit 1";
                uint finalCycleCap = Sql.ParseUInt32(MySqlHelper.Execute(sortData.SvrIP, sql), 0, CapStepCol.test_capdchg);
                // Example: 2000 in cycle 0 and 1800 in the last cycle give 90.
                sortData.StdDev = ((double)finalCycleCap / (double)firstCycleCap) * 100;
            }
            catch (Exception ee)
            {
                LogFile.LogErr(ee.ToString());
            }
        }

        /// <summary>
        /// Starts and shows the progress indicator used during matching; HideProgress reverses both
        /// settings.
        /// </summary>
        private void ShowProgress()
        {
            ProgressMatchSelect.IsRunning = true;
            ProgressMatchSelect.Visible = true;
        }

        private void HideProgress()
        {
            // Refresh repaints the form at once, so the hidden indicator disappears without
            // waiting for the next paint.
            this.ProgressMatchSelect.Visible = false;
            ProgressMatchSelect.IsRunning = false;
            this.Refresh();
        }
        /// <summary>
        /// 清空所有文本框的输入
        /// </summary>
        private void ClearAllChkTxt()
        {
            //数据整合
            foreach (Control item in this.groupBoxRange.Controls)
            {
                // Only direct children of the two group boxes are reset; controls nested deeper
                // keep their values. Unchecking raises CheckedChanged for each box that was
                // checked.
                if (item is TextBox)
                {
                    item.Text = "";
                }
                if (item is CheckBox)
                {
                    (item as CheckBox).Checked = false;
                }
            }
            //配组
            foreach (Control item in this.groupBoxTeamRange.Controls)
            {
                if (item is TextBox)
                {
                    item.Text = "";
                }
                if (item is CheckBox)
                {
                    (item as CheckBox).Checked = false;
                }
            }
        }

        #region CheckBox改变事件

        /// <summary>
        /// Each handler in this region enables the min and max text boxes of one criterion only
        /// while its check box is checked, so an unused limit cannot be typed in.
        /// </summary>
        private void checkBoxDChgCap_CheckedChanged(object sender, EventArgs e)
        {
            txtDChgCapMax.Enabled = checkBoxDChgCap.Checked;
            txtDChgCapMin.Enabled = checkBoxDChgCap.Checked;
        }

        private void checkBoxDChgTime_CheckedChanged(object sender, EventArgs e)
        {
            txtDChgTimeMax.Enabled = checkBoxDChgTime.Checked;
            txtDChgTimeMin.Enabled = checkBoxDChgTime.Checked;
        }

        private void checkBoxPlatCap1_CheckedChanged(object sender, EventArgs e)
        {
            txtPlatCap1Max.Enabled = checkBoxPlatCap1.Checked;
            txtPlatCap1Min.Enabled = checkBoxPlatCap1.Checked;
        }

        private void checkBoxPlatCap2_CheckedChanged(object sender, EventArgs e)
        {
            txtPlatCap2Max.Enabled = checkBoxPlatCap2.Checked;
            txtPlatCap2Min.Enabled = checkBoxPlatCap2.Checked;
        }

        private void checkBoxPlatCap3_CheckedChanged(object sender, EventArgs e)
        {
            txtPlatCap3Max.Enabled = checkBoxPlatCap3.Checked;
            txtPlatCap3Min.Enabled = checkBoxPlatCap3.Checked;
        }

        private void checkBoxOpenVolt_CheckedChanged(object sender, EventArgs e)
        {
            txtOpenVoltMax.Enabled = checkBoxOpenVolt.Checked;
            txtOpenVoltMin.Enabled = checkBoxOpenVolt.Checked;
        }

        private void checkBoxMidVolt_CheckedChanged(object sender, EventArgs e)
        {
            txtMidVoltMax.Enabled = checkBoxMidVolt.Checked;
            txtMidVoltMin.Enabled = checkBoxMidVolt.Checked;
        }

        private void checkBoxDcrEff_CheckedChanged(object sender, EventArgs e)
        {
            txtDcrEffMax.Enabled = checkBoxDcrEff.Checked;
            txtDcrEffMin.Enabled = checkBoxDcrEff.Checked;
        }

        private void checkBoxWeakPerc_CheckedChanged(object sender, EventArgs e)
        {
            txtWeakPercMax.Enabled = checkBoxWeakPerc.Checked;
            txtWeakPercMin.Enabled = checkBoxWeakPerc.Checked;
        }

        private void checkBoxIR_CheckedChanged(object sender, EventArgs e)
        {
            txtIRMax.Enabled = checkBoxIR.Checked;
            txtIRMin.Enabled = checkBoxIR.Checked;
        }

        private void checkBoxEndVolt_CheckedChanged(object sender, EventArgs e)
        {
            txtEndVoltMax.Enabled = checkBoxEndVolt.Checked;
            txtEndVoltMin.Enabled = checkBoxEndVolt.Checked;
        }

        /// <summary>
        /// The Team handlers do the same for the in-group limits, pairing a maximum-difference box
        /// with a standard-deviation box.
        /// </summary>
        private void checkBoxDChgCapTeam_CheckedChanged(object sender, System.EventArgs e)
        {
            this.txtDChgCapMaxDiff.Enabled = checkBoxDChgCapTeam.Checked;
            this.txtDChgCapStdDev.Enabled = checkBoxDChgCapTeam.Checked;
        }

        private void checkBoxDChgTimeTeam_CheckedChanged(object sender, System.EventArgs e)
        {
            this.txtDChgTimeMaxDiff.Enabled = checkBoxDChgTimeTeam.Checked;
            this.txtDChgTimeStdDev.Enabled = checkBoxDChgTimeTeam.Checked;
        }

        private void checkBoxPlatCap1Team_CheckedChanged(object sender, System.EventArgs e)
        {
            this.txtPlatCap1MaxDiff.Enabled = checkBoxPlatCap1Team.Checked;
            this.txtPlatCap1StdDev.Enabled = checkBoxPlatCap1Team.Checked;
        }

        private void checkBoxPlatCap2Team_CheckedChanged(object sender, System.EventArgs e)
        {
            this.txtPlatCap2MaxDiff.Enabled = checkBoxPlatCap2Team.Checked;
            this.txtPlatCap2StdDev.Enabled = checkBoxPlatCap2Team.Checked;
        }

        private void checkBoxPlatCap3Team_CheckedChanged(object sender, System.EventArgs e)
        {
            this.txtPlatCap3MaxDiff.Enabled = checkBoxPlatCap3Team.Checked;
            this.txtPlatCap3StdDev.Enabled = checkBoxPlatCap3Team.Checked;
        }

        private void checkBoxOpenVoltTeam_CheckedChanged(object sender, System.EventArgs e)
        {
            this.txtOpenVoltMaxDiff.Enabled = checkBoxOpenVoltTeam.Checked;
            this.txtOpenVoltStdDev.Enabled = checkBoxOpenVoltTeam.Checked;
        }

        private void checkBoxMidVoltTeam_CheckedChanged(object sender, System.EventArgs e)
        {
            this.txtMidVoltMaxDiff.Enabled = checkBoxMidVoltTeam.Checked;
            this.txtMidVoltStdDev.Enabled = checkBoxMidVoltTeam.Checked;
        }

        private void checkBoxDcrEffTeam_CheckedChanged(object sender, System.EventArgs e)
        {
            this.txtDcrEffMaxDiff.Enabled = checkBoxDcrEffTeam.Checked;
            this.txtDcrEffStdDev.Enabled = checkBoxDcrEffTeam.Checked;
        }

        private void checkBoxWeakPercTeam_CheckedChanged(object sender, System.EventArgs e)
        {
            this.txtWeakPercMaxDiff.Enabled = checkBoxWeakPercTeam.Checked;
            this.txtWeakPercStdDev.Enabled = checkBoxWeakPercTeam.Checked;
        }

        private void checkBoxIRTeam_CheckedChanged(object sender, System.EventArgs e)
        {
            this.txtIRMaxDiff.Enabled = checkBoxIRTeam.Checked;
            this.txtIRStdDev.Enabled = checkBoxIRTeam.Checked;
        }

        private void checkBoxEndVoltTeam_CheckedChanged(object sender, System.EventArgs e)
        {
            this.txtEndVoltMaxDiff.Enabled = checkBoxEndVoltTeam.Checked;
            this.txtEndVoltStdDev.Enabled = checkBoxEndVoltTeam.Checked;
        }
        #endregion

        /// <summary>
        /// Starts a match on a background thread after the form's conditions and the user's rights
        /// are checked.
        /// </summary>
        private void btnMatch_Click(object sender, EventArgs e)
        {
            try
            {
                // Only one match thread runs at a time; a click while it is alive shows a message
                // and does nothing else.
                if (_thread != null && _thread.IsAlive)
                {
                    MessageBox.Show(Resource.matching, Resource.tip, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }

                if (!IsConditionalSatisfaction())
                {
                    return;
                }
                // A user without the Team right is asked for a password through
                // UserLogin.CheckPwd; the match starts only if one of the two checks passes.
                if (!Allow(UserManager.type.Team) && !UserLogin.CheckPwd(_client, _sysConfig, UserLogin.type.Login, UserManager.type.Team))
                {
                    return;
                }
                // The client is captured now, so later light commands go to the client whose
                // channels produced these results even if _client changes.
                _lastMatchClient = _client;
                ShowProgress();
                // The form is disabled before the thread starts so settings cannot be edited
                // during the match; a background thread does not keep the process alive on exit.
                this.Enabled = false;
                _thread = new Thread(new ThreadStart(OnbtnMatch));
                _thread.IsBackground = true;
                _thread.Start();
            }
            catch (Exception ee)
            {
                LogFile.LogErr(ee.ToString());
            }
        }

        /// <summary>
        /// Reacts to check box changes in the group grid: colIndex rebuilds the detail grid, and
        /// ColChkLight sends a light command for that row's channels.
        /// </summary>
        private void dataGridViewGroupView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Header cells report row -1 and are ignored.
                if (e.RowIndex == -1)
                {
                    return;
                }
                // A change in colIndex rebuilds the whole detail grid from every group row whose
                // ColChkSelect cell is true, in grid order.
                if (e.ColumnIndex == colIndex.Index)
                {
                    //清除明细
                    this.dataGridViewResultDetail.Rows.Clear();
                    int count = 0;
                    for (int i = 0; i < this.dataGridViewGroupView.Rows.Count; i++)
                    {
                        // A null select cell throws here; the exception is logged by the catch
                        // below and the detail grid stays partly filled.
                        if (Convert.ToBoolean(this.dataGridViewGroupView[ColChkSelect.Index, i].Value.ToString()))
                        {
                            if (this.dataGridViewGroupView[ColTxtSerial.Index, i].Value.ToString() != Resource.lose)
                            {
                                // Serials in the grid are one-based, hence SerialIndex - 1 for the
                                // zero-based slice, while the row position i + 1 is shown as the
                                // group number. Example: after two groups of 4 the counter is 8,
                                // so the next battery row is numbered 9.
                                int SerialIndex = int.Parse(this.dataGridViewGroupView[ColTxtSerial.Index, i].Value.ToString());
                                int groupNumber = int.Parse(this.dataGridViewGroupView[ColBattCount.Index, i].Value.ToString());
                                QualifiedGroupData(SerialIndex - 1, groupNumber, count, i + 1);
                                count += groupNumber;
                            }
                            else
                            {
                                // The row whose serial reads Resource.lose lists all leftover
                                // batteries.
                                lostGroupData(count);
                            }
                        }
                    }
                }
                if (e.ColumnIndex == ColChkLight.Index)//选中则需要发送指令点灯,取消则熄灯
                {
                    // Nothing can be lit until a match has set _lastMatchClient; the current
                    // connection must still be up, and the user needs the Light right or a
                    // password.
                    if (_lastMatchClient == null)
                    {
                        return;
                    }
                    if (_client == null || !_client.Connected)
                    {
                        MessageBox.Show(Resource.noConnectSvr, Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }
                    if (!Allow(UserManager.type.Light) && !UserLogin.CheckPwd(_client, _sysConfig, UserLogin.type.Login, UserManager.type.Light))
                    {
                        return;
                    }

                    List<Channel> listChl = new List<Channel>();

                    // The cell is already committed by the dirty-state handler, so this is the new
                    // state: true lights, false turns the lights off.
                    bool _bLight = (bool)this.dataGridViewGroupView[ColChkLight.Index, e.RowIndex].Value;

                    // Channels for the whole row are collected first; if any check fails the
                    // method returns before anything is sent, so no partial command goes out.
                    if (this.dataGridViewGroupView[ColTxtSerial.Index, e.RowIndex].Value.ToString() != Resource.lose)
                    {
                        int SerialIndex = int.Parse(this.dataGridViewGroupView[ColTxtSerial.Index, e.RowIndex].Value.ToString());
                        int groupNumber = int.Parse(this.dataGridViewGroupView[ColBattCount.Index, e.RowIndex].Value.ToString());
                        //明细区域
                        for (int i = (SerialIndex - 1) * groupNumber; i < SerialIndex * groupNumber; i++)
                        {
                            SortData sortData = _listQualifiedData[i];//点亮该合格样本对应的样本
                            // Channels are looked up on _lastMatchClient, the client that ran the
                            // match.
                            Channel chl = _lastMatchClient.LookForChl(sortData.DevType, (int)sortData.DevID, (int)sortData.UnitID, sortData.ChlID);
                            if (!ChlLightJudgement(chl, _bLight, listChl))
                            {
                                return;
                            }
                        }
                    }
                    else
                    {
                        foreach (SortData sortData in _listLoseData)
                        {
                            Channel chl = _lastMatchClient.LookForChl(sortData.DevType, (int)sortData.DevID, (int)sortData.UnitID, sortData.ChlID);
                            if (!ChlLightJudgement(chl, _bLight, listChl))
                            {
                                return;
                            }
                        }
                    }
                    //发送点灯指令
                    if (_lastMatchClient is Client)
                    {
                        (_lastMatchClient as Client).SendLight(listChl, _bLight);
                    }
                }
            }
            catch (Exception ee)
            {
                // Only the exception message is logged here, not the stack trace.
                LogFile.LogErr(string.Format("单元格变动显示数据是错误：{0}", ee.Message));
            }
        }

        /// <summary>
        /// Adds chl to listChl and returns true, except when lighting is requested for a channel
        /// whose work type is Disable. In that case it shows an error and returns false so the
        /// caller aborts. A null channel is skipped but still returns true, and turning lights off
        /// is allowed on disabled channels.
        /// </summary>
        private bool ChlLightJudgement(Channel chl, bool bLight, List<Channel> listChl)
        {
            if (chl != null)
            {
                if (bLight && WorkType.ToType(chl.WorkType) == WorkType.type.Disable)
                {
                    MessageBox.Show(Resource.chlWorkNoLight, Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }
                listChl.Add(chl);
            }
            return true;
        }

        /// <summary>
        /// A _client that is not a Client always passes. A Client passes only when connected,
        /// logged in, and its user group's admin flag or permissions allow t. A false result makes
        /// callers fall back to the password prompt.
        /// </summary>
        private bool Allow(UserManager.type t)
        {
            if (_client is Client)
            {
                Client netClient = _client as Client;
                if (!_client.Connected || !netClient.IsUserLogin)
                {
                    return false;
                }
                return UserManager.Allow(netClient.UserGroup.IsAdmin, netClient.UserGroup.Popedom, t);
            }
            else
            {
                return true;
            }
        }

        //即时触发CellValueChanged事件
        private void dataGridViewGroupView_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // Commits check box edits as soon as the cell is dirty, so CellValueChanged fires on
            // the click itself rather than when the cell loses focus.
            if (this.dataGridViewGroupView.IsCurrentCellDirty)
            {
                this.dataGridViewGroupView.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }


        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Both range readers must succeed; a null from either stops the save before any
                // dialog or file.
                List<MatchingDataRangeItem> listSingleRange = GetMatchingDataRange();
                List<MatchingDataRangeItem> listGroupRange = GetMatchingDataIntraGroupRange();
                if (listSingleRange == null || listGroupRange == null)
                {
                    return;
                }
                // Single ranges come first, then in-group ranges, all serialized as one list.
                List<MatchingDataRangeItem> listSave = new List<MatchingDataRangeItem>();
                listSave.AddRange(listSingleRange);
                listSave.AddRange(listGroupRange);
                SaveFileDialog saveFileDialog = new SaveFileDialog();
                // The last used folder is read from BTS.ini and used only if it still exists.
                string path = IniFile.ReadDocuments("BTS.ini", "DefaultDir", "MatchMode", "");
                if (!String.IsNullOrWhiteSpace(path))
                {
                    if (Directory.Exists(path))
                    {
                        saveFileDialog.InitialDirectory = path;
                    }
                }
                saveFileDialog.Filter = Resource.teamFile + "|*.match";
                saveFileDialog.RestoreDirectory = true;
                string filename;
                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    // After OK the chosen folder is written back to BTS.ini for the next save.
                    IniFile.WriteDocuments("BTS.ini", "DefaultDir", "MatchMode", Path.GetDirectoryName((saveFileDialog.FileName)));
                    filename = saveFileDialog.FileName;
                }
                else
                {
                    return;
                }
                // FileMode.Create overwrites an existing file of the same name, and
                // BinaryFormatter writes the whole list as one object graph.
                using (Stream stream = new FileStream(filename, FileMode.Create))
                {
                    System.Runtime.Serialization.Formatters.Binary.BinaryFormatter bFormat = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                    bFormat.Serialize(stream, listSave);
                }
            }
            catch (Exception ee)
            {
                // Failures, including file and serialization errors, are only logged; the user
                // sees no message.
                LogFile.LogErr(string.Format("保存配组文件时出错：{0}", ee.Message));
            }
        }
    }
}
