using Common.BTSJudgOKNG;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BTS.MiniCell352.Config
{
    partial class AutoLineConfigJudgResult
    {
        private void dataGridViewJudgCndXJTN_CurrentCellChanged(object sender, EventArgs e)
        {
            if (dataGridViewJudgCndXJTN.CurrentCell == null)
            {
                return;
            }
            int rindex = dataGridViewJudgCndXJTN.CurrentCell.RowIndex;
            int cindex = dataGridViewJudgCndXJTN.CurrentCell.ColumnIndex;
            if (rindex < 0 || cindex < 0)
            {
                return;
            }
            string key = string.Empty;
            if (dataGridViewJudgCndXJTN.Rows[rindex].Cells[this.xjtnColParam.Index].Value != null)
            {
                key = dataGridViewJudgCndXJTN.Rows[rindex].Cells[this.xjtnColParam.Index].Value.ToString();
            }
            if (!string.IsNullOrWhiteSpace(key))
            {
                if (key == BTSJudgOKNG.Text(BTSJudgOKNG.type.minOcv) ||
                    key == BTSJudgOKNG.Text(BTSJudgOKNG.type.ocv180S) ||
                    key == BTSJudgOKNG.Text(BTSJudgOKNG.type.OCV350s))
                {
                    this.xjtnColValue1.HeaderText = string.Format("{0}({1})", Common.Resource.Resource.minValue, "mV");
                    this.xjtnColValue2.HeaderText = string.Format("{0}({1})", Common.Resource.Resource.maxValue, "mV");
                    this.xjtnColValue3.HeaderText = Common.Resource.Resource.designetedStep;
                    this.xjtnColValue4.HeaderText = "";

                    this.dataGridViewJudgCndXJTN.Rows[rindex].Cells[this.xjtnColValue1.Name].ReadOnly = false;
                    this.dataGridViewJudgCndXJTN.Rows[rindex].Cells[this.xjtnColValue2.Name].ReadOnly = false;
                    this.dataGridViewJudgCndXJTN.Rows[rindex].Cells[this.xjtnColValue3.Name].ReadOnly = false;
                    this.dataGridViewJudgCndXJTN.Rows[rindex].Cells[this.xjtnColValue4.Name].ReadOnly = true;
                    this.dataGridViewJudgCndXJTN.Rows[rindex].Cells[this.xjtnColParam.Index].ToolTipText = Common.Resource.Resource.JudgShow2;
                }
                else if (key == BTSJudgOKNG.Text(BTSJudgOKNG.type.ocv) ||
                    key == BTSJudgOKNG.Text(BTSJudgOKNG.type.capacity))
                {
                    this.xjtnColValue1.HeaderText = string.Format("{0}({1})", Common.Resource.Resource.minValue, "mAh");
                    this.xjtnColValue2.HeaderText = string.Format("{0}({1})", Common.Resource.Resource.maxValue, "mAh");
                    this.xjtnColValue3.HeaderText = Common.Resource.Resource.designetedStep;
                    this.xjtnColValue4.HeaderText = Common.Resource.Resource.JudgShow3;

                    this.dataGridViewJudgCndXJTN.Rows[rindex].Cells[this.xjtnColValue1.Name].ReadOnly = false;
                    this.dataGridViewJudgCndXJTN.Rows[rindex].Cells[this.xjtnColValue2.Name].ReadOnly = false;
                    this.dataGridViewJudgCndXJTN.Rows[rindex].Cells[this.xjtnColValue3.Name].ReadOnly = false;
                    this.dataGridViewJudgCndXJTN.Rows[rindex].Cells[this.xjtnColValue4.Name].ReadOnly = false;
                    this.dataGridViewJudgCndXJTN.Rows[rindex].Cells[this.xjtnColParam.Index].ToolTipText = Common.Resource.Resource.JudgShow4;
                }
                else if (key == BTSJudgOKNG.Text(BTSJudgOKNG.type.minCapacity) ||
                    key == BTSJudgOKNG.Text(BTSJudgOKNG.type.gbCapacity) ||
                    key == BTSJudgOKNG.Text(BTSJudgOKNG.type.capacitySignal))
                {
                    this.xjtnColValue1.HeaderText = string.Format("{0}", Common.Resource.Resource.JudgShow5);
                    this.xjtnColValue2.HeaderText = "";
                    this.xjtnColValue3.HeaderText = "";
                    this.xjtnColValue4.HeaderText = "";

                    this.dataGridViewJudgCndXJTN.Rows[rindex].Cells[this.xjtnColValue1.Name].ReadOnly = false;
                    this.dataGridViewJudgCndXJTN.Rows[rindex].Cells[this.xjtnColValue2.Name].ReadOnly = true;
                    this.dataGridViewJudgCndXJTN.Rows[rindex].Cells[this.xjtnColValue3.Name].ReadOnly = true;
                    this.dataGridViewJudgCndXJTN.Rows[rindex].Cells[this.xjtnColValue4.Name].ReadOnly = true;
                    this.dataGridViewJudgCndXJTN.Rows[rindex].Cells[this.xjtnColParam.Index].ToolTipText = Common.Resource.Resource.JudgShow6;
                }
                else if (key == BTSJudgOKNG.Text(BTSJudgOKNG.type.DCR) ||
                key == BTSJudgOKNG.Text(BTSJudgOKNG.type.Znor) ||
                key == BTSJudgOKNG.Text(BTSJudgOKNG.type.Z1k) ||
                key == BTSJudgOKNG.Text(BTSJudgOKNG.type.Z500hz) ||
                key == BTSJudgOKNG.Text(BTSJudgOKNG.type.ZRelative))
                {
                    this.xjtnColValue1.HeaderText = "运算符";
                    this.xjtnColValue2.HeaderText = string.Format("{0}({1})",Common.Resource.Resource.value, "mΩ");
                    this.xjtnColValue3.HeaderText = "运算符";
                    this.xjtnColValue4.HeaderText = string.Format("{0}({1})",Common.Resource.Resource.value, "mΩ");
                    this.dataGridViewJudgCndXJTN.Rows[rindex].Cells[this.xjtnColValue1.Name].ReadOnly = false;
                    this.dataGridViewJudgCndXJTN.Rows[rindex].Cells[this.xjtnColValue2.Name].ReadOnly = false;
                    this.dataGridViewJudgCndXJTN.Rows[rindex].Cells[this.xjtnColValue3.Name].ReadOnly = false;
                    this.dataGridViewJudgCndXJTN.Rows[rindex].Cells[this.xjtnColValue4.Name].ReadOnly = false;
                }
                else if (key == BTSJudgOKNG.Text(BTSJudgOKNG.type.dcrPostchg))
                {
                    this.xjtnColValue1.HeaderText = string.Format("{0}({1})", Common.Resource.Resource.minValue, "F");
                    this.xjtnColValue2.HeaderText = string.Format("{0}({1})", Common.Resource.Resource.maxValue, "F");
                    this.xjtnColValue3.HeaderText = "";
                    this.xjtnColValue4.HeaderText = "";

                    this.dataGridViewJudgCndXJTN.Rows[rindex].Cells[this.xjtnColValue1.Name].ReadOnly = false;
                    this.dataGridViewJudgCndXJTN.Rows[rindex].Cells[this.xjtnColValue2.Name].ReadOnly = false;
                    this.dataGridViewJudgCndXJTN.Rows[rindex].Cells[this.xjtnColValue3.Name].ReadOnly = true;
                    this.dataGridViewJudgCndXJTN.Rows[rindex].Cells[this.xjtnColValue4.Name].ReadOnly = true;
                }
                else if (key == BTSJudgOKNG.Text(BTSJudgOKNG.type.voltPostchg) ||
                    key == BTSJudgOKNG.Text(BTSJudgOKNG.type.Volt350))
                {
                    this.xjtnColValue1.HeaderText = "运算符";
                    this.xjtnColValue2.HeaderText = string.Format("{0}({1})",Common.Resource.Resource.value, "V");
                    this.xjtnColValue3.HeaderText = "运算符";
                    this.xjtnColValue4.HeaderText = string.Format("{0}({1})", Common.Resource.Resource.value, "V"); ;
                    this.dataGridViewJudgCndXJTN.Rows[rindex].Cells[this.xjtnColValue1.Name].ReadOnly = false;
                    this.dataGridViewJudgCndXJTN.Rows[rindex].Cells[this.xjtnColValue2.Name].ReadOnly = false;
                    this.dataGridViewJudgCndXJTN.Rows[rindex].Cells[this.xjtnColValue3.Name].ReadOnly = false;
                    this.dataGridViewJudgCndXJTN.Rows[rindex].Cells[this.xjtnColValue4.Name].ReadOnly = false;
                }
                else if (key == BTSJudgOKNG.Text(BTSJudgOKNG.type.dcrYOrY1))
                {
                    this.xjtnColValue1.HeaderText = "运算符";
                    this.xjtnColValue2.HeaderText = string.Format("{0}({1})", Common.Resource.Resource.value, "F");
                    this.xjtnColValue3.HeaderText = "运算符";
                    this.xjtnColValue4.HeaderText = string.Format("{0}({1})", Common.Resource.Resource.value, "F");
                    this.dataGridViewJudgCndXJTN.Rows[rindex].Cells[this.xjtnColValue1.Name].ReadOnly = false;
                    this.dataGridViewJudgCndXJTN.Rows[rindex].Cells[this.xjtnColValue2.Name].ReadOnly = false;
                    this.dataGridViewJudgCndXJTN.Rows[rindex].Cells[this.xjtnColValue3.Name].ReadOnly = false;
                    this.dataGridViewJudgCndXJTN.Rows[rindex].Cells[this.xjtnColValue4.Name].ReadOnly = false;
                }
                else if (key == BTSJudgOKNG.Text(BTSJudgOKNG.type.dcrComputeX))
                {
                    this.xjtnColValue1.HeaderText = "运算符";
                    this.xjtnColValue2.HeaderText = string.Format("{0}({1})", Common.Resource.Resource.value, "F");
                    this.xjtnColValue3.HeaderText = "运算符";
                    this.xjtnColValue4.HeaderText = string.Format("{0}({1})", Common.Resource.Resource.value, "F");
                    this.dataGridViewJudgCndXJTN.Rows[rindex].Cells[this.xjtnColValue1.Name].ReadOnly = false;
                    this.dataGridViewJudgCndXJTN.Rows[rindex].Cells[this.xjtnColValue2.Name].ReadOnly = false;
                    this.dataGridViewJudgCndXJTN.Rows[rindex].Cells[this.xjtnColValue3.Name].ReadOnly = false;
                    this.dataGridViewJudgCndXJTN.Rows[rindex].Cells[this.xjtnColValue4.Name].ReadOnly = false;
                }
                else if (key == BTSJudgOKNG.Text(BTSJudgOKNG.type.dcrComputeY))
                {
                    this.xjtnColValue1.HeaderText = "运算符";
                    this.xjtnColValue2.HeaderText = string.Format("{0}({1})", Common.Resource.Resource.value, "F");
                    this.xjtnColValue3.HeaderText = "运算符";
                    this.xjtnColValue4.HeaderText = string.Format("{0}({1})", Common.Resource.Resource.value, "F");
                    this.dataGridViewJudgCndXJTN.Rows[rindex].Cells[this.xjtnColValue1.Name].ReadOnly = false;
                    this.dataGridViewJudgCndXJTN.Rows[rindex].Cells[this.xjtnColValue2.Name].ReadOnly = false;
                    this.dataGridViewJudgCndXJTN.Rows[rindex].Cells[this.xjtnColValue3.Name].ReadOnly = false;
                    this.dataGridViewJudgCndXJTN.Rows[rindex].Cells[this.xjtnColValue4.Name].ReadOnly = false;

                }
                else if (key == BTSJudgOKNG.Text(BTSJudgOKNG.type.dcrComputeY1))
                {
                    this.xjtnColValue1.HeaderText = "运算符";
                    this.xjtnColValue2.HeaderText = string.Format("{0}({1})", Common.Resource.Resource.value, "F");
                    this.xjtnColValue3.HeaderText = "运算符";
                    this.xjtnColValue4.HeaderText = string.Format("{0}({1})", Common.Resource.Resource.value, "F");
                    this.dataGridViewJudgCndXJTN.Rows[rindex].Cells[this.xjtnColValue1.Name].ReadOnly = false;
                    this.dataGridViewJudgCndXJTN.Rows[rindex].Cells[this.xjtnColValue2.Name].ReadOnly = false;
                    this.dataGridViewJudgCndXJTN.Rows[rindex].Cells[this.xjtnColValue3.Name].ReadOnly = false;
                    this.dataGridViewJudgCndXJTN.Rows[rindex].Cells[this.xjtnColValue4.Name].ReadOnly = false;
                }
                else if (key == BTSJudgOKNG.Text(BTSJudgOKNG.type.minComputeX))
                {
                    this.xjtnColValue1.HeaderText = "运算符";
                    this.xjtnColValue2.HeaderText = string.Format("{0}({1})", Common.Resource.Resource.value, "F");
                    this.xjtnColValue3.HeaderText = "运算符";
                    this.xjtnColValue4.HeaderText = string.Format("{0}({1})", Common.Resource.Resource.value, "F");
                    this.dataGridViewJudgCndXJTN.Rows[rindex].Cells[this.xjtnColValue1.Name].ReadOnly = false;
                    this.dataGridViewJudgCndXJTN.Rows[rindex].Cells[this.xjtnColValue2.Name].ReadOnly = false;
                    this.dataGridViewJudgCndXJTN.Rows[rindex].Cells[this.xjtnColValue3.Name].ReadOnly = false;
                    this.dataGridViewJudgCndXJTN.Rows[rindex].Cells[this.xjtnColValue4.Name].ReadOnly = false;
                }
                else if (key == BTSJudgOKNG.Text(BTSJudgOKNG.type.gbLow) ||
                    key == BTSJudgOKNG.Text(BTSJudgOKNG.type.gbHigh))
                {
                    this.xjtnColValue1.HeaderText = string.Format("{0}({1})", Common.Resource.Resource.minValue, "mAh");
                    this.xjtnColValue2.HeaderText = string.Format("{0}({1})", Common.Resource.Resource.maxValue, "mAh");
                    this.xjtnColValue3.HeaderText = Common.Resource.Resource.designetedStep;
                    this.xjtnColValue4.HeaderText = "";
                    this.dataGridViewJudgCndXJTN.Rows[rindex].Cells[this.xjtnColValue1.Name].ReadOnly = false;
                    this.dataGridViewJudgCndXJTN.Rows[rindex].Cells[this.xjtnColValue2.Name].ReadOnly = false;
                    this.dataGridViewJudgCndXJTN.Rows[rindex].Cells[this.xjtnColValue3.Name].ReadOnly = false;
                    this.dataGridViewJudgCndXJTN.Rows[rindex].Cells[this.xjtnColValue4.Name].ReadOnly = true;
                    this.dataGridViewJudgCndXJTN.Rows[rindex].Cells[this.xjtnColParam.Index].ToolTipText = Common.Resource.Resource.JudgShow2;
                }
                else
                {
                    this.xjtnColValue1.HeaderText = "运算符";
                    this.xjtnColValue2.HeaderText = "值";
                    this.xjtnColValue3.HeaderText = "运算符";
                    this.xjtnColValue4.HeaderText = "值";
                    this.dataGridViewJudgCndXJTN.Rows[rindex].Cells[this.xjtnColValue1.Name].ReadOnly = false;
                    this.dataGridViewJudgCndXJTN.Rows[rindex].Cells[this.xjtnColValue2.Name].ReadOnly = false;
                    this.dataGridViewJudgCndXJTN.Rows[rindex].Cells[this.xjtnColValue3.Name].ReadOnly = false;
                    this.dataGridViewJudgCndXJTN.Rows[rindex].Cells[this.xjtnColValue4.Name].ReadOnly = false;
                }
            }
            else
            {
                this.xjtnColValue1.HeaderText = "运算符";
                this.xjtnColValue2.HeaderText = "值";
                this.xjtnColValue3.HeaderText = "运算符";
                this.xjtnColValue4.HeaderText = "值";
                this.dataGridViewJudgCndXJTN.Rows[rindex].Cells[this.xjtnColValue1.Name].ReadOnly = false;
                this.dataGridViewJudgCndXJTN.Rows[rindex].Cells[this.xjtnColValue2.Name].ReadOnly = false;
                this.dataGridViewJudgCndXJTN.Rows[rindex].Cells[this.xjtnColValue3.Name].ReadOnly = false;
                this.dataGridViewJudgCndXJTN.Rows[rindex].Cells[this.xjtnColValue4.Name].ReadOnly = false;
            }
        }

        private void dataGridViewJudgCnd_EditingControlShowing(object sender,
            DataGridViewEditingControlShowingEventArgs e)
        {
            try
            {
                if (this.dataGridViewJudgCnd.CurrentCell is DataGridViewComboBoxCell == false)
                {
                    return;
                }
                if (this.ColParam.Index != this.dataGridViewJudgCnd.CurrentCell.ColumnIndex)
                {
                    return;
                }
                ComboBox myComboBox = (ComboBox)e.Control;
                foreach (DataGridViewRow row in this.dataGridViewJudgCnd.Rows)
                {
                    if (row.Cells[this.ColParam.Name].Value != null && row.Index != this.dataGridViewJudgCnd.CurrentCell.RowIndex)
                    {
                        string key = row.Cells[this.ColParam.Name].Value.ToString();
                        if (!string.IsNullOrWhiteSpace(key))
                        {
                            myComboBox.Items.Remove(key);
                        }
                    }
                }
                myComboBox.SelectedIndexChanged -= new System.EventHandler(this.JudgComboBox_SelectedIndexChanged);
                myComboBox.SelectedIndexChanged += new System.EventHandler(this.JudgComboBox_SelectedIndexChanged);
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        private void JudgComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox myComboBox = (ComboBox)sender;
            int colIndex = this.dataGridViewJudgCnd.CurrentCell.ColumnIndex;
            int rowIndex = this.dataGridViewJudgCnd.CurrentCell.RowIndex;
            if (this.ColParam.Index == this.dataGridViewJudgCnd.Columns[colIndex].Index)
            {
                string newV = myComboBox.Text;
                string val2 = string.Empty;
                if (this.dataGridViewJudgCnd.CurrentCell.Value != null) val2 = dataGridViewJudgCnd.CurrentCell.Value.ToString();
                if (newV != val2)//参数名称被改变了，则应该清除显示的条件
                {
                    if (newV == BTSJudgOKNG.Text(BTSJudgOKNG.type.ocv) || newV == BTSJudgOKNG.Text(BTSJudgOKNG.type.capacity))
                    {
                        this.dataGridViewJudgCnd.Rows[rowIndex].Cells[this.ColValue1.Index].Value = string.Empty;
                        this.dataGridViewJudgCnd.Rows[rowIndex].Cells[this.ColValue2.Index].Value = string.Empty;
                        this.dataGridViewJudgCnd.Rows[rowIndex].Cells[this.ColValue3.Index].Value = string.Empty;
                        this.dataGridViewJudgCnd.Rows[rowIndex].Cells[this.ColValue4.Index].Value = Common.Resource.Resource.no;
                    }
                    else
                    {
                        this.dataGridViewJudgCnd.Rows[rowIndex].Cells[this.ColValue1.Index].Value = string.Empty;
                        this.dataGridViewJudgCnd.Rows[rowIndex].Cells[this.ColValue2.Index].Value = string.Empty;
                        this.dataGridViewJudgCnd.Rows[rowIndex].Cells[this.ColValue3.Index].Value = string.Empty;
                        this.dataGridViewJudgCnd.Rows[rowIndex].Cells[this.ColValue4.Index].Value = string.Empty;
                    }
                }
            }
        }

        private void dataGridViewJudgCndXJTN_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            try
            {
                if (this.dataGridViewJudgCndXJTN.CurrentCell is DataGridViewComboBoxCell == false)
                {
                    return;
                }
                if (this.xjtnColParam.Index != this.dataGridViewJudgCndXJTN.CurrentCell.ColumnIndex)
                {
                    return;
                }
                ComboBox myComboBox = (ComboBox)e.Control;
                foreach (DataGridViewRow row in this.dataGridViewJudgCndXJTN.Rows)
                {
                    if (row.Cells[this.xjtnColParam.Name].Value != null && row.Index != this.dataGridViewJudgCndXJTN.CurrentCell.RowIndex)   //防止当前选中 的行被移除
                    {
                        string key = row.Cells[this.xjtnColParam.Name].Value.ToString();
                        if (!string.IsNullOrWhiteSpace(key))
                        {
                            myComboBox.Items.Remove(key);
                        }
                    }
                }

                myComboBox.SelectedIndexChanged -= new System.EventHandler(this.JudgComboBoxXJTN_SelectedIndexChanged);
                myComboBox.SelectedIndexChanged += new System.EventHandler(this.JudgComboBoxXJTN_SelectedIndexChanged);
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        private void JudgComboBoxXJTN_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox myComboBox = (ComboBox)sender;
            int colIndex = this.dataGridViewJudgCndXJTN.CurrentCell.ColumnIndex;
            int rowIndex = this.dataGridViewJudgCndXJTN.CurrentCell.RowIndex;
            if (this.xjtnColParam.Index == this.dataGridViewJudgCndXJTN.Columns[colIndex].Index)
            {
                string newV = myComboBox.Text;
                string val2 = string.Empty;
                if (this.dataGridViewJudgCndXJTN.CurrentCell.Value != null) val2 = dataGridViewJudgCndXJTN.CurrentCell.Value.ToString();
                if (newV != val2)//当发当前行为新建行时，条件改变时才清除表内的值 2019/03/13
                {
                    if (dataGridViewJudgCndXJTN.Rows.Count - 1 == rowIndex)
                    {
                        this.dataGridViewJudgCndXJTN.Rows[rowIndex].Cells[this.xjtnColValue1.Index].Value = string.Empty;
                        this.dataGridViewJudgCndXJTN.Rows[rowIndex].Cells[this.xjtnColValue2.Index].Value = string.Empty;
                        this.dataGridViewJudgCndXJTN.Rows[rowIndex].Cells[this.xjtnColValue3.Index].Value = string.Empty;
                        this.dataGridViewJudgCndXJTN.Rows[rowIndex].Cells[this.xjtnColValue4.Index].Value = string.Empty;
                    }
                }
            }
        }

        private void chkPerformAutoJudg_CheckedChanged(object sender, EventArgs e)
        {
            chkPerformAutoJudg_Checked();
        }

        private void chkPerformAutoJudg_Checked()
        {
            if (this.chkPerformAutoJudg.Checked && _enableEdit)
            {
                this.colCustomValue.ReadOnly = false;
                this.dataGridViewCustomResults.DefaultCellStyle.BackColor = Color.White;

                this.dataGridViewJudgCnd.ReadOnly = false;
                this.dataGridViewJudgCnd.DefaultCellStyle.BackColor = Color.White;

                this.dataGridViewJudgCndXJTN.ReadOnly = false;
                this.dataGridViewJudgCndXJTN.DefaultCellStyle.BackColor = Color.White;
                this.dataGridViewDcrJudgCndSelect.Enabled = true;
                this.dataGridViewDcrJudgCndSelect.ReadOnly = false;
                this.dataGridViewDcrJudgCndSelect.DefaultCellStyle.BackColor = Color.White;

                this.dataGridViewJudgCndWH_LT_Auto.Enabled = true;
                this.dataGridViewJudgCndWH_LT_Auto.ReadOnly = false;
                this.dataGridViewJudgCndWH_LT_Auto.DefaultCellStyle.BackColor = Color.White;
            }
            else
            {
                this.colCustomValue.ReadOnly = true;
                this.dataGridViewCustomResults.DefaultCellStyle.BackColor = Color.Silver;

                this.dataGridViewJudgCnd.ReadOnly = true;
                this.dataGridViewJudgCnd.DefaultCellStyle.BackColor = Color.Silver;

                this.dataGridViewJudgCndXJTN.ReadOnly = true;
                this.dataGridViewJudgCndXJTN.DefaultCellStyle.BackColor = Color.Silver;
                this.dataGridViewDcrJudgCndSelect.Enabled = false;
                this.dataGridViewDcrJudgCndSelect.ReadOnly = true;
                this.dataGridViewDcrJudgCndSelect.DefaultCellStyle.BackColor = Color.Silver;

                this.dataGridViewJudgCndWH_LT_Auto.Enabled = false;
                this.dataGridViewJudgCndWH_LT_Auto.ReadOnly = true;
                this.dataGridViewJudgCndWH_LT_Auto.DefaultCellStyle.BackColor = Color.Silver;
            }
            EnableDataGridViewDcrJudgCndSelect();
        }
    }
}
