/*
 * Edits the HTTP upload settings that live in the shared _sysConfig: four text fields, four option
 * combo boxes, an enable check box and a table of name/URL rows. SetConfig runs first: it reads
 * the four comma-separated option lists from TomHttp.ini, fills the combo boxes, and copies the
 * saved rows into listData, which backs the virtual-mode grid. The grid reads cells from listData
 * through CellValueNeeded and writes user edits back through CellValuePushed. OnApply checks the
 * values only while uploading is enabled, and GetConfig copies the control values and the rows
 * back into _sysConfig. Each Config button edits one option list in a TomTypeSet dialog, writes it
 * back to the ini file and refills its combo box.
 */
using AutoLine;
using Common;
using Steps;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace BTS.MiniCell352.Config
{
    public partial class AutoLineConfigTomHttpMode : AutoLineConfigForm
    {
        #region 成员变量

        /// <summary>
        /// Row store for the virtual-mode grid: grid row N shows listData[N]. Every add, delete or
        /// load changes this list first and then resets the grid's RowCount.
        /// </summary>
        List<TomHttpConfig> listData = new List<TomHttpConfig>();

        /// <summary>
        /// Device types from the equipment_type key of TomHttp.ini; they feed cboxDevType.
        /// </summary>
        List<string> listType = new List<string>();//类型

        /// <summary>
        /// Load types from the loap_type key; they feed cboxLoadType.
        /// </summary>
        List<string> listLoadType = new List<string>();//类型

        /// <summary>
        /// Tool types from the Tool_Type key; they feed cBoxToolType.
        /// </summary>
        List<string> listToolType = new List<string>();//类型

        /// <summary>
        /// Categories from the Sort key; they feed cboxSort.
        /// </summary>
        List<string> listSortType = new List<string>();//类型
        #endregion
        #region 构造

        public AutoLineConfigTomHttpMode()
        {
            InitializeComponent();

            // Must follow InitializeComponent, because RefreshLanguage assigns text to controls
            // that InitializeComponent creates.
            RefreshLanguage();
        }

        #endregion

        #region 实现AutoLineConfigForm虚方法

        /// <summary>
        /// 非繁体资源去动态改
        /// </summary>
        public void RefreshLanguage()
        {
            // Replaces the fixed Chinese captions set by the designer with localized resource
            // strings; the designer texts are only the defaults.
            btlSort.Text = Common.Resource.Resource.Config;//原: 配置
            btnToolType.Text = Common.Resource.Resource.Config;//原: 配置
            btnLodTypeSet.Text = Common.Resource.Resource.Config;//原: 配置
            btnXChooseParam.Text = Common.Resource.Resource.Config;//原: 配置
            lblSort.Text = Common.Resource.Resource.classify+":";//原: 分类
            lblDevType.Text = Common.Resource.Resource.DeviceType + ":";//原: 设备类型
            lblToolType.Text = Common.Resource.Resource.toolingType + ":";//原: 工装类型
            lblLoadType.Text = Common.Resource.Resource.loadType + ":";//原: 负载类型
            MenuItemAdd.Text = Common.Resource.Resource.add + ":";//原: 添加
            MenuItemDel.Text = Common.Resource.Resource.delete + ":";//原: 删除
            lblDistrict.Text = Common.Resource.Resource.processText + ":";//原: 工序
            lblLine.Text = Common.Resource.Resource.pullLine + ":";//原: 拉线
            lblFactory.Text = Common.Resource.Resource.factoryName + ":";//原: 工厂
            lblBase.Text = Common.Resource.Resource.baseText + ":";//原: 基地
            ckbEnableTom.Text = Common.Resource.Resource.tomThrow;//原: Tom上抛
            colIndex.HeaderText = Common.Resource.Resource.index;//原: 序号
            colName.HeaderText = Common.Resource.Resource.Name;//原: 名称
        }

        /// <summary>
        /// 确定按钮
        /// </summary>
        public override bool OnApply()
        {
            try
            {
                // When uploading is disabled, nothing is checked and the method returns true, so
                // incomplete fields can still be saved.
                if (ckbEnableTom.Checked)
                {
                    if (string.IsNullOrWhiteSpace(txtbase.Text))
                    {
                        MessageBox.Show(Common.Resource.Resource.httpTomErrTip1, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);//原: 基地未设置 未设置 错误
                        return false;
                    }

                    if (string.IsNullOrWhiteSpace(txtLine.Text))
                    {
                        MessageBox.Show(Common.Resource.Resource.httpTomErrTip2, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);//原: 拉线未设置 未设置 错误
                        return false;
                    }

                    if (string.IsNullOrWhiteSpace(txtFactory.Text))
                    {
                        MessageBox.Show(Common.Resource.Resource.httpTomErrTip3, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);//原: 工厂名未设置 未设置 错误
                        return false;
                    }

                    if (string.IsNullOrWhiteSpace(txtDistrict.Text))
                    {
                        MessageBox.Show(Common.Resource.Resource.httpTomErrTip4, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);//原: 工序未设置 未设置 错误
                        return false;
                    }

                    // Rows are checked in table order, and the first bad row stops the check. The
                    // message shows a 1-based row number: a missing name at listData[2] is
                    // reported as row 3.
                    int iCount = listData.Count;
                    for (int iLoop = 0; iLoop < iCount; iLoop++)
                    {
                        TomHttpConfig tomData = listData[iLoop];
                        if (tomData.T == Common.TomHttp.Type.None)
                        {
                            MessageBox.Show(string.Format(Common.Resource.Resource1.httpTomErrTipFormat1, iLoop + 1), Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);//原: 第{0}行名称未选择 未设置 错误
                            return false;
                        }

                        if (string.IsNullOrWhiteSpace(tomData.Url))
                        {
                            MessageBox.Show(string.Format(Common.Resource.Resource1.httpTomErrTipFormat2, iLoop + 1), Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);//原: 第{0}行URL未输入 未输入 错误
                            return false;
                        }
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                // Any unexpected error is logged and treated as a failed apply, so the page is not
                // accepted.
                LogFile.LogErr(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// 获取配置信息
        /// </summary>
        public override void GetConfig()
        {
            // Takes each combo box's Text rather than its selected item, so a value typed by hand
            // is saved as typed even if it is not in the list.
            _sysConfig.TomHttpDevType = cboxDevType.Text;
            _sysConfig.loap_type = cboxLoadType.Text;
            _sysConfig.IsTomHttp = ckbEnableTom.Checked;
            _sysConfig.TomHttpBase = txtbase.Text;
            _sysConfig.TomHttpLine = txtLine.Text;
            _sysConfig.TomHttpFactory = txtFactory.Text;
            _sysConfig.TomHttpDistrict = txtDistrict.Text;
            _sysConfig.tool_type = cBoxToolType.Text;
            _sysConfig.sort = cboxSort.Text;

            // Clears the saved rows first, so rows deleted in the grid also disappear from
            // _sysConfig; the new rows follow the grid order.
            _sysConfig.ListTomHttp.Clear();
            _sysConfig.ListTomHttp.AddRange(listData);
        }

        /// <summary>
        /// 设置配置信息
        /// </summary>
        public override void SetConfig()
        {
            // The option lists must be read before the combo boxes are filled below. Initcombox
            // sets up the grid's name choices before any rows are shown.
            Getequipment_type();//获取ini里面的类型
            Initcombox();

            // Setting Checked fires ckbEnableTom_CheckedChanged only if the value actually
            // changes. The explicit EnableCtrl call at the end also covers the case where it does
            // not change.
            ckbEnableTom.Checked = _sysConfig.IsTomHttp;
            txtbase.Text = _sysConfig.TomHttpBase;
            txtLine.Text = _sysConfig.TomHttpLine;
            txtFactory.Text = _sysConfig.TomHttpFactory;
            txtDistrict.Text = _sysConfig.TomHttpDistrict;
            foreach (string type in listType)
            {
                cboxDevType.Items.Add(type);
            }
            // An empty saved value falls back to the first list entry. If the ini key is empty,
            // Split returns a one-element list holding "", so index 0 still exists and the box
            // shows blank.
            if(string.IsNullOrWhiteSpace(_sysConfig.TomHttpDevType))
            {
                cboxDevType.Text = listType[0];
            }
            else
            {
                cboxDevType.Text = _sysConfig.TomHttpDevType;
            }

            foreach (string loadtype in listLoadType)
            {
                cboxLoadType.Items.Add(loadtype);
            }

            if (string.IsNullOrWhiteSpace(_sysConfig.loap_type))
            {
                cboxLoadType.Text = listLoadType[0];
            }
            else
            {
                cboxLoadType.Text = _sysConfig.loap_type;
            }

            foreach (string Tool_Type in listToolType)
            {
                cBoxToolType.Items.Add(Tool_Type);
            }

            if (string.IsNullOrWhiteSpace(_sysConfig.tool_type))
            {
                cBoxToolType.Text = listToolType[0];
            }
            else
            {
                cBoxToolType.Text = _sysConfig.tool_type;
            }

            foreach (string Sort in listSortType)
            {
                cboxSort.Items.Add(Sort);
            }

            if (string.IsNullOrWhiteSpace(_sysConfig.sort))
            {
                cboxSort.Text = listSortType[0];
            }
            else
            {
                cboxSort.Text = _sysConfig.sort;
            }
            // Appends the saved rows to listData; the grid then reads them on demand.
            listData.AddRange(_sysConfig.ListTomHttp);

            // Setting RowCount to 0 and then to the count makes the virtual grid drop its cached
            // rows and ask CellValueNeeded again for every visible cell. The same pattern is used
            // after each add or delete.
            dataGridViewHttp.RowCount = 0;
            dataGridViewHttp.RowCount = listData.Count;

            EnableCtrl(_sysConfig.IsTomHttp);
        }

        /// <summary>
        /// 初始名称下拉框
        /// </summary>
        private void Initcombox()
        {
            // Clearing first stops the name list from doubling if this runs more than once. The
            // items are display texts from TomHttp.Text; CellValuePushed turns a chosen text back
            // into a type with TomHttp.GetType, so the two mappings must agree.
            colName.Items.Clear();

            foreach (Common.TomHttp.Type value in Common.TomHttp.DefaultType)
            {
                colName.Items.Add(Common.TomHttp.Text(value));
            }
        }
        #endregion

        /// <summary>
        /// 使能
        /// </summary>
        private void ckbEnableTom_CheckedChanged(object sender, EventArgs e)
        {
            EnableCtrl(ckbEnableTom.Checked);
        }

        /// <summary>
        /// 使能
        /// </summary>
        private void EnableCtrl(bool bEnable)
        {
            // Locks or unlocks every input together with the check box. The right-click menu is
            // also gated on the check box, in contextMenuStripTopic_Opening.
            txtbase.Enabled = bEnable;
            txtLine.Enabled = bEnable;
            txtFactory.Enabled = bEnable;
            txtDistrict.Enabled = bEnable;
            cboxDevType.Enabled = bEnable;
            cboxLoadType.Enabled = bEnable;
            cBoxToolType.Enabled = bEnable;
            cboxSort.Enabled = bEnable;
            btnXChooseParam.Enabled = bEnable;
            btnLodTypeSet.Enabled = bEnable;
            btnToolType.Enabled = bEnable;
            btlSort.Enabled = bEnable;

            dataGridViewHttp.Enabled = bEnable;
        }

        /// <summary>
        /// 右键菜单弹出前
        /// </summary>
        private void contextMenuStripTopic_Opening(object sender, CancelEventArgs e)
        {
            try
            {
                // The menu stays usable only if the page is editable (_enableEdit) and uploading
                // is enabled. MsgSigEdit.MenuStripIsCancel makes the final decision from that
                // flag.
                bool bEnable = true;

                ContextMenuStrip menuStrip = sender as ContextMenuStrip;
                if (null == menuStrip)//非右键菜单(不可能,这么处理只是为了方便)
                    return;

                // Menus opened over any control other than a grid are left alone and never
                // cancelled.
                if (!(menuStrip.SourceControl is DataGridView))//右键菜单不是表格右键菜单
                    return;

                if (!_enableEdit)//不可编辑
                    bEnable = false;

                if (!ckbEnableTom.Checked)//Tom上抛未启用
                    bEnable = false;

                if (MsgSigEdit.MenuStripIsCancel(sender, bEnable))//取消菜单
                    e.Cancel = true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 添加菜单点击事件
        /// </summary>
        private void MenuItemAdd_Click(object sender, EventArgs e)
        {
            try
            {
                DataGridView grid = GetMenuDataGridView(sender);
                if (null == grid)//获取失败
                    return;

                // With no current cell, the new row goes at index 0 in column 0. Otherwise it goes
                // right after the current row, in the same column: if the cursor is at row 2,
                // column 2, the new row is inserted at index 3 and the cursor moves to row 3,
                // column 2.
                int iNewRow = 0, iColumn = 0;
                if (null != grid.CurrentCell)//获取当前光标所在行列
                {
                    iNewRow = grid.CurrentCell.RowIndex;
                    iColumn = grid.CurrentCell.ColumnIndex;
                    iNewRow++;//插入到下一行
                }

                listData.Insert(iNewRow, new TomHttpConfig());

                // RowCount must be reset before selecting the new row, or grid.Rows[iNewRow] may
                // not exist yet.
                grid.RowCount = 0;
                grid.RowCount = listData.Count;//重绘表格

                grid.CurrentCell = grid.Rows[iNewRow].Cells[iColumn];//定位光标
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 删除菜单点击事件
        /// </summary>
        private void MenuItemDel_Click(object sender, EventArgs e)
        {
            try
            {
                DataGridView grid = GetMenuDataGridView(sender);
                if (null == grid)//获取失败
                    return;

                // Nothing is removed unless the user answers Yes.
                if (DialogResult.Yes != MessageBox.Show(Common.Resource.Resource.makeSureDelete, Common.Resource.Resource.ask, MessageBoxButtons.YesNo, MessageBoxIcon.Question))//原: 你确定删除吗? 询问
                    return;

                // Each key is used as an index into both listData and the grid rows, so both
                // collections must stay in the same order. The grid has MultiSelect turned off, so
                // only one row can be selected at a time.
                List<KeyValuePair<int, DataGridViewRow>> listSelectRows = NetCommWnd.GetSelectRow(grid, false).ToList();
                foreach (KeyValuePair<int, DataGridViewRow> kv in listSelectRows)
                {
                    listData.RemoveAt(kv.Key);
                    grid.Rows.RemoveAt(kv.Key);
                }

                grid.RowCount = 0;
                grid.RowCount = listData.Count;//重绘表格
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 表格加载数据
        /// </summary>
        private void dataGridViewHttp_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                // The virtual grid can ask for indexes outside listData, for example while
                // RowCount is being changed, so those requests are ignored and the cell stays
                // empty.
                if (e.RowIndex < 0 || e.ColumnIndex < 0 || e.RowIndex >= listData.Count)//行列无效、行列超标时直接退出
                    return;

                TomHttpConfig data = listData[e.RowIndex];
                // The number column is computed, not stored: row index 0 shows "1". Rows that come
                // after an insert or delete are renumbered on the next redraw.
                if (e.ColumnIndex == colIndex.Index)
                    e.Value = (e.RowIndex + 1).ToString();
                else if (e.ColumnIndex == colName.Index)
                    e.Value = Common.TomHttp.Text(data.T);
                else if (e.ColumnIndex == colurl.Index)
                    e.Value = data.Url;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 表格手动输入数据
        /// </summary>
        private void dataGridViewHttp_CellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                // The same bounds check as in CellValueNeeded stops writes to rows that no longer
                // exist in listData.
                if (e.RowIndex < 0 || e.ColumnIndex < 0 || e.RowIndex >= listData.Count)//行列无效、行列超标时直接退出
                    return;

                // A cleared cell arrives as null and is stored as an empty string, which OnApply
                // then reports as a missing value.
                string value = String.Empty;
                if (null != e.Value)
                    value = e.Value.ToString();

                TomHttpConfig data = listData[e.RowIndex];
                // Only the name and URL columns write back to the row. The number column is
                // read-only and is derived in CellValueNeeded.
                if (e.ColumnIndex == colName.Index)
                {
                    Common.TomHttp.Type t = Common.TomHttp.GetType(value);
                    data.T = t;
                }
                else if (e.ColumnIndex == colurl.Index)
                    data.Url = value;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// 读取TomHttp.ini配置信息
        /// </summary>
        private void Getequipment_type()
        {
            try
            {
                string configfile = "";
                configfile = Common.BTS.ConfigDir() + "\\TomHttp.ini";

                // Device and tool types pass built-in comma-separated lists as the fallback
                // argument, while load type and sort pass empty strings. The other page's field
                // name loap_type is also used as the ini key.
                string equipment_type = Common.IniFile.Read(configfile, "BTS", "equipment_type", "并联,极简串联,旁路板串联", 1024);//获取设备类型
                string loap_type = Common.IniFile.Read(configfile, "BTS", "loap_type", "", 1024);//获取负载类型
                string Tool_Type = Common.IniFile.Read(configfile, "BTS", "Tool_Type", "电源,负压", 1024);//获取工装类型
                string Sort = Common.IniFile.Read(configfile, "BTS", "Sort", "", 1024);//获取分类

                // Each value is split on commas with no trimming, so spaces around a comma stay
                // part of the item. An empty string yields one empty item.
                listType = equipment_type.Split(',').ToList();//分割加入listype
                listLoadType = loap_type.Split(',').ToList();//分割加入listLoadType
                listToolType = Tool_Type.Split(',').ToList();//分割加入listToolType
                listSortType = Sort.Split(',').ToList();//分割加入listSortType
            }
            catch (Exception ex)
            {
                // If reading fails, the lists keep whatever they held before, and the error is
                // only logged.
                LogFile.LogErr("Getequipment_type()" + ex.ToString());
            }
        }

        /// <summary>
        /// 保存修改后的数据
        /// </summary>
        private void Writeequipment_type(string strKey, List<string> listType)
        {
            string configfile = "";
            configfile = Common.BTS.ConfigDir() + "\\TomHttp.ini";
            // Joins the list with commas, the reverse of the split in Getequipment_type: ["A","B"]
            // is stored as "A,B". An item that contains a comma comes back as two items on the
            // next read.
            IniFile.Write(configfile, "BTS", strKey, string.Join(",", listType));
        }

        /// <summary>
        /// 型号配置 
        /// </summary>
        private void btnXChooseParam_Click(object sender, EventArgs e)
        {
            // The dialog receives the page's current list object. Only on OK is the field replaced
            // with the dialog's list, saved under the equipment_type key and reloaded into
            // cboxDevType. Cancel leaves the ini file and the combo box as they were.
            TomTypeSet tomTypeSet = new TomTypeSet();
            tomTypeSet.listType = listType;
            if (tomTypeSet.ShowDialog() == DialogResult.OK)
            {
                listType = tomTypeSet.listType;
                // The ini file is written at once, before OnApply or GetConfig runs, so the list
                // change is kept even if the page is later cancelled. The combo box's current text
                // is not reset.
                Writeequipment_type("equipment_type", listType);
                //更新界面
                //刷新list ,添加完之后，刷新列表
                cboxDevType.Items.Clear();
                //重新批量添加选项
                foreach (string type in listType)
                {
                    cboxDevType.Items.Add(type);
                }
                this.Refresh();
            }
        }

        /// <summary>
        /// 负载类型
        /// </summary>
        private void btnLodTypeSet_Click(object sender, EventArgs e)
        {
            // Same flow as the device type button, for load types under the loap_type key.
            TomTypeSet tomTypeSet = new TomTypeSet();
            tomTypeSet.listType = listLoadType;
            if (tomTypeSet.ShowDialog() == DialogResult.OK)
            {
                listLoadType = tomTypeSet.listType;
                Writeequipment_type("loap_type", listLoadType);
                //更新界面
                //刷新list ,添加完之后，刷新列表
                cboxLoadType.Items.Clear();
                //重新批量添加选项
                foreach (string type in listLoadType)
                {
                    cboxLoadType.Items.Add(type);
                }
                this.Refresh();
            }
        }

        /// <summary>
        /// 工装类型
        /// </summary>
        private void btnToolType_Click(object sender, EventArgs e)
        {
            // Same flow, for tool types under the Tool_Type key.
            TomTypeSet tomTypeSet = new TomTypeSet();
            tomTypeSet.listType = listToolType;
            if (tomTypeSet.ShowDialog() == DialogResult.OK)
            {
                listToolType = tomTypeSet.listType;
                Writeequipment_type("Tool_Type", listToolType);
                //更新界面
                //刷新list ,添加完之后，刷新列表
                cBoxToolType.Items.Clear();
                //重新批量添加选项
                foreach (string type in listToolType)
                {
                    cBoxToolType.Items.Add(type);
                }
                this.Refresh();
            }
        }

        /// <summary>
        /// 分类配置
        /// </summary>
        private void btlSort_Click(object sender, EventArgs e)
        {
            // Same flow, for categories under the Sort key.
            TomTypeSet tomTypeSet = new TomTypeSet();
            tomTypeSet.listType = listSortType;
            if (tomTypeSet.ShowDialog() == DialogResult.OK)
            {
                listSortType = tomTypeSet.listType;
                Writeequipment_type("Sort", listSortType);
                //更新界面
                //刷新list ,添加完之后，刷新列表
                cboxSort.Items.Clear();
                //重新批量添加选项
                foreach (string type in listSortType)
                {
                    cboxSort.Items.Add(type);
                }
                this.Refresh();
            }
        }

        /// <summary>
        /// Keeps each name to at most one row. While a name cell is being edited, every name used
        /// in another row is removed from the dropdown. Only the editing control's list shrinks;
        /// colName.Items keeps the full set for the next edit.
        /// </summary>
        private void dataGridViewHttp_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            try
            {
                if (!(dataGridViewHttp.CurrentCell is DataGridViewComboBoxCell))//非下拉框
                    return;

                if (colName.Index != dataGridViewHttp.CurrentCell.ColumnIndex)//非名称列
                    return;

                ComboBox comboxEdit = (ComboBox)e.Control;
                foreach (DataGridViewRow dataRow in dataGridViewHttp.Rows)
                {
                    // In virtual mode, reading Value calls CellValueNeeded, so each row's name
                    // text comes from listData.
                    if (null == dataRow.Cells[colName.Name].Value)//名称值不存在
                        continue;

                    // The edited row's own name is kept, so its current value stays selectable.
                    if (dataRow.Index == dataGridViewHttp.CurrentCell.RowIndex)//自己所在行不做过滤
                        continue;

                    string strName = dataRow.Cells[colName.Name].Value.ToString();
                    if (string.IsNullOrWhiteSpace(strName))//名称无效
                        continue;

                    comboxEdit.Items.Remove(strName);//从下拉项中排除
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr("dataGridViewTopic_EditingControlShowing()" + ex.ToString());
            }
        }
    }
}
