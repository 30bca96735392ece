/*
 * Edits Kafka settings (an enable switch, URL, site, PLC address) and a list of topic entries
 * shown in a virtual-mode grid. SetConfig fills the controls and listData from _sysConfig, the
 * grid reads cells from listData through CellValueNeeded and writes edits back through
 * CellValuePushed, and GetConfig copies controls and listData back into _sysConfig. OnApply checks
 * the entries only while Kafka is enabled. The add and delete menu items change listData and then
 * reset the grid's RowCount, and the enable checkbox switches whether the other controls in its
 * group box can be edited.
 */
using System;
using System.Windows.Forms;
using AutoLine;
using Common;
using Steps;
using Common.Resource;
using System.Collections.Generic;
using CommonCtrl;
using System.ComponentModel;

namespace BTS.MiniCell352.Config
{
    public partial class AutoLineConfigKafka : AutoLineConfigForm
    {
        /// <summary>
        /// Backing store for the topic grid: grid row i shows listData[i], so the grid's RowCount
        /// has to be reset to listData.Count after any insert or removal.
        /// </summary>
        List<TopicConfig> listData = new List<TopicConfig>();
        public AutoLineConfigKafka()
        {
            InitializeComponent();
            RefreshLanguage();
        }
        /// <summary>
        /// Returns false after showing a message at the first invalid value, and true when all pass
        /// or Kafka is unchecked, since nothing is checked then; an exception is logged and also
        /// gives false.
        /// </summary>
        public override bool OnApply()
        {
            try
            {
                if (ckbEnableKafka.Checked)
                {
                    if (string.IsNullOrEmpty(TxtKafkaUrl.Text))
                    {
                        MessageBox.Show(Resource.KafkaURLEmpty, Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }

                    // Entries are checked in list order and messages use 1-based numbers, so a
                    // missing type in listData[2] is reported as entry 3.
                    var row = listData.Count;
                    for (int i = 0; i < row; i++)
                    {
                        var kafkaTopIc = listData[i];
                        if (kafkaTopIc.T == KafkaTopic.Type.Null)
                        {
                            MessageBox.Show(string.Format(Resource1.KafkaListNameEmpty, i + 1), Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return false;
                        }
                        // Whitespace-only topics are rejected here, while the URL check above uses
                        // IsNullOrEmpty and lets a URL of only spaces through.
                        if (string.IsNullOrWhiteSpace(kafkaTopIc.Topic))
                        {
                            MessageBox.Show(string.Format(Resource1.KafkaListTopicEmpty, i + 1), Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return false;
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return false;
            }
            return true;
        }

        /// <summary>
        /// Rebuilds the Name column's dropdown items from the KafkaTopic.Text of each DefaultType,
        /// adding the Default3ptType entries only when the start mode is PreCharge or PreDisCharge;
        /// clearing first keeps a repeated call from doubling the items.
        /// </summary>
        void InitCommbox()
        {

            colName.Items.Clear();
            foreach (KafkaTopic.Type type in KafkaTopic.DefaultType)
            {
                colName.Items.Add(KafkaTopic.Text(type));
            }
            if (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.PreCharge ||
                _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.PreDisCharge
                )
            {
                foreach (KafkaTopic.Type type in KafkaTopic.Default3ptType)
                {
                    colName.Items.Add(KafkaTopic.Text(type));
                }
            }
        }
        /// <summary>
        /// Writes the controls and listData back into _sysConfig, replacing ListTopic's contents
        /// with the listData entries; errors are only logged, so the caller is not told of a
        /// partial copy.
        /// </summary>
        public override void GetConfig()
        {
            try
            {
                _sysConfig.IsKafka = ckbEnableKafka.Checked;
                _sysConfig.KafkaUrl = TxtKafkaUrl.Text;
                _sysConfig.KafkaSite = txtSite.Text;
                _sysConfig.KafkaPlcAdress = txtPlcAdress.Text;
                _sysConfig.ListTopic.Clear();
                _sysConfig.ListTopic.AddRange(listData);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// _loading stays true while the controls are filled and is reset after the try block, so
        /// it returns to false even when a step throws.
        /// </summary>
        public override void SetConfig()
        {
            _loading = true;
            try
            {
                InitCommbox();
                ckbEnableKafka.Checked = _sysConfig.IsKafka;
                TxtKafkaUrl.Text = _sysConfig.KafkaUrl;
                txtSite.Text = _sysConfig.KafkaSite;
                txtPlcAdress.Text = _sysConfig.KafkaPlcAdress;
                listData.AddRange(_sysConfig.ListTopic);
                // Setting RowCount to 0 and then to the count makes the virtual grid drop its rows
                // and ask for every cell again through CellValueNeeded.
                dataGridViewTopic.RowCount = 0;
                dataGridViewTopic.RowCount = listData.Count;
                // Called directly because assigning Checked above raises CheckedChanged only when
                // the value changes, so the enabled state would otherwise stay as it was.
                EnabledCtrol(ckbEnableKafka);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
            _loading = false;
        }
        /// <summary>
        /// Replaces designer texts with resource strings; the Topic column header and the URL, Site
        /// and PLC labels keep their designer text.
        /// </summary>
        private void RefreshLanguage()
        {
            MenuItemAdd.Text = Resource.add;
            MenuItemDel.Text = Resource.delete;
            ckbEnableKafka.Text = Resource.EnableKafka;
            colIndex.HeaderText = Resource.index;
            colName.HeaderText = Resource.Name;


        }

        /// <summary>
        /// Supplies display values: the index column gets the 1-based row number, the name column
        /// the text of the entry's type, the topic column the raw topic, and the fill column
        /// nothing; requests outside listData are ignored.
        /// </summary>
        private void dataGridViewTopic_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0 || e.ColumnIndex < 0 || e.RowIndex >= listData.Count)
                {
                    return;
                }
                var item = listData[e.RowIndex];
                if (e.ColumnIndex == colIndex.Index)
                {
                    e.Value = (e.RowIndex + 1).ToString();
                }
                else if (e.ColumnIndex == colName.Index)
                {

                    e.Value = KafkaTopic.Text(item.T);
                }
                else if (e.ColumnIndex == colTopic.Index)
                {
                    e.Value = item.Topic;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Stores an edited cell in listData; a null value becomes an empty string, and the name
        /// text is turned back into a type with KafkaTopic.GetType, so dropdown texts must map back
        /// to their types.
        /// </summary>
        private void dataGridViewTopic_CellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0 || e.ColumnIndex < 0 || e.RowIndex >= listData.Count)
                {
                    return;
                }
                string strValue = string.Empty;
                if (e.Value != null)
                {
                    strValue = e.Value.ToString();
                }
                TopicConfig item = listData[e.RowIndex];

                if (e.ColumnIndex == colName.Index)
                {
                    KafkaTopic.Type type = KafkaTopic.GetType(strValue);
                    item.T = type;
                }
                else if (e.ColumnIndex == colTopic.Index)
                {

                    item.Topic = strValue;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// Opens the menu only over a DataGridView; enable turns false when editing is not allowed
        /// or Kafka is unchecked, and MsgSigEdit.MenuStripIsCancel decides from it whether to
        /// cancel opening.
        /// </summary>
        private void contextMenuStripTopic_Opening(object sender, CancelEventArgs e)
        {
            try
            {
                var enable = true;
                var cms = sender as ContextMenuStrip;
                if (cms == null)
                {
                    return;
                }
                if (!(cms.SourceControl is DataGridView))
                {
                    return;
                }

                if (!_enableEdit)
                {
                    enable = false;
                }
                if (!ckbEnableKafka.Checked)
                {
                    enable = false;
                }
                if (MsgSigEdit.MenuStripIsCancel(sender, enable))
                {
                    e.Cancel = true;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Inserts a blank TopicConfig just below the current row, or at index 0 with no current
        /// cell, then moves the current cell onto it; with the current cell at row 2, column 1, the
        /// entry goes to index 3 and the cursor to row 3, column 1.
        /// </summary>
        private void MenuItemAdd_Click(object sender, EventArgs e)
        {
            try
            {
                var dgv = GetMenuDataGridView(sender);
                if (dgv == null)
                {
                    return;
                }
                int row = 0;
                int col = 0;
                if (dgv.CurrentCell != null)
                {
                    row = dgv.CurrentCell.RowIndex;
                    col = dgv.CurrentCell.ColumnIndex;
                    row++;
                }
                listData.Insert(row, new TopicConfig());
                // The grid is virtual, so it only sees the insert after RowCount is reset to the
                // new count.
                dgv.RowCount = 0;
                dgv.RowCount = listData.Count;
                dgv.CurrentCell = dgv.Rows[row].Cells[col];
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// After a Yes answer, removes each selected row returned by NetCommWnd.GetSelectRow, using
        /// each key as an index into both listData and the grid rows, then resets RowCount so the
        /// grid re-reads listData.
        /// </summary>
        private void MenuItemDel_Click(object sender, EventArgs e)
        {
            try
            {
                var dgv = GetMenuDataGridView(sender);
                if (dgv == null)
                {
                    return;
                }
                if (MessageBox.Show(Resource.makeSureDelete,
                    Resource.ask,
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    return;
                }

                var dic = NetCommWnd.GetSelectRow(dgv, false);
                foreach (var item in dic)
                {
                    listData.RemoveAt(item.Key);
                    dgv.Rows.RemoveAt(item.Key);
                }
                dgv.RowCount = 0;
                dgv.RowCount = listData.Count;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Reapplies the enabled state of the group's controls whenever the Kafka checkbox changes.
        /// </summary>
        private void ckbEnableKafka_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                EnabledCtrol(sender);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        #region 控件的使能操作
        /// <summary>
        /// 该函数的主要功能：处理checkbox控件的勾选与文本框、数据框使能的关系
        /// </summary>
        /// <param name="sender"></param>
        private void EnabledCtrol(object sender)
        {
            try
            {
                var chkBox = sender as CheckBox;
                if (chkBox == null)
                {
                    return;
                }
                var gro = chkBox.Parent as GroupBoxExBorder;
                if (gro == null)
                {
                    return;
                }
                EnableCtrol(gro, chkBox);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }

        }

        /// <summary>
        /// Walks the group box's direct children: the given checkbox and labels are skipped, a
        /// panel is searched one level deep, and every other control gets Enabled set to the
        /// checkbox state.
        /// </summary>
        private void EnableCtrol(GroupBoxExBorder gro, CheckBox checkBoxItem)
        {
            try
            {
                bool isChecked = checkBoxItem.Checked;
                //根据容器里控件的不同类型，对其做分别处理
                foreach (Control ctl in gro.Controls)
                {
                    //过滤checkbox控件
                    if (ctl is CheckBox && (ctl as CheckBox) == checkBoxItem)
                    {
                        continue;
                    }
                    //过滤label控件
                    if (ctl is Label || ctl is DevComponents.DotNetBar.LabelX)
                    {
                        continue;
                    }

                    //处理panel控件
                    if (ctl is Panel)
                    {
                        foreach (Control pnlCtl in ctl.Controls)
                        {
                            //过滤控件类型
                            if (pnlCtl is CheckBox || pnlCtl is Label || pnlCtl is DevComponents.DotNetBar.LabelX)
                            {
                                continue;
                            }
                            if ((pnlCtl as DataGridView).Name.Equals(dataGridViewTopic.Name))
                            {
                                // The topic grid is not disabled; only its Name and Topic columns
                                // become read-only while unchecked, so its rows can still be
                                // scrolled and selected.
                                colName.ReadOnly = !isChecked;
                                colTopic.ReadOnly = !isChecked;
                                continue;
                            }
                            // Sets the panel itself, not the child, for any other control inside
                            // the panel.
                            ctl.Enabled = isChecked;

                        }
                    }
                    else
                    //处理非panel控件
                    {
                        ctl.Enabled = isChecked;
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        #endregion

        /// <summary>
        /// Removes from this row's Name dropdown every name already used in other rows, so each
        /// topic type can be chosen for one row only; the current row's own value is left in the
        /// list.
        /// </summary>
        private void dataGridViewTopic_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            try
            {
                //代码为响应DataGridView中ComboBoxCell形式的编辑事件
                //常规下ComboBoxCell形式均支持重复的下拉选项可供选择
                //代码主要是为当次选中之前已经被选过的选项不再出现在下拉列表中。

                if (!(dataGridViewTopic.CurrentCell is DataGridViewComboBoxCell))
                    return;
                if (colName.Index != dataGridViewTopic.CurrentCell.ColumnIndex)
                {
                    return;
                }
                ComboBox cbo = (ComboBox)e.Control;
                foreach (DataGridViewRow dgvr in dataGridViewTopic.Rows)
                {
                    // Reading Value on a virtual-mode cell raises CellValueNeeded, so this is the
                    // text KafkaTopic.Text gives for that row's type.
                    if (dgvr.Cells[colName.Name].Value != null)
                        if (dgvr.Index != dataGridViewTopic.CurrentCell.RowIndex)
                        {
                            string value = dgvr.Cells[colName.Name].Value.ToString();
                            if (!string.IsNullOrWhiteSpace(value))
                            {
                                cbo.Items.Remove(value);
                            }
                        }

                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr("dataGridViewTopic_EditingControlShowing()" + ex.ToString());
            }
        }
    }
}
