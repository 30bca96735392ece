/*
 * Lets the user assign module IDs from the left grid to channels in the right grid, and reads the
 * result back as TempBoxMapItem records. The caller fills OtherDevType, ListChl, ListPressureList
 * and ListPressure before the form loads. The load handler then builds both grids and seeds each
 * channel row with the mappings already in ListPressure. Each channel's assignments live in a
 * PressureItem stored directly as that row's cell value. The context-menu handlers add, move,
 * clear or evenly distribute IDs among these items. GetPressureMap walks the rows and turns each
 * channel/ID pair into one record, while OtherDevType selects the captions, the per-channel limit
 * and the confirmation prompts.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace BTS.RigthMenuView
{
    public partial class PressureMap : Form
    {
        /// <summary>
        /// Limit on distinct IDs per channel, checked in SetSelectMap for every device type except
        /// TempCtrl; the default-map dialog uses its own literal 6, so changing this value alone
        /// does not change that dialog.
        /// </summary>
        private const int MAX_PRESSURECOUNT_EACH_CH = 6;

        public PressureMap()
        {
            InitializeComponent();
            // 提示和图标
            this.Icon = Common.ProgramImage.Icon;
        }

        /// <summary>
        /// 刷新语言
        /// </summary>
        private void RefreshLanguage()
        {
            // TempProbe gets the height-gauge captions and TempCtrl the temperature-mode captions;
            // any other type, including the default Pressure, gets the pressure captions. This
            // runs from PressureMap_Load, so OtherDevType must be set before the form is shown.
            if (_otherDevType == Common.OtherDev.type.TempProbe)
            {
                this.Text = Common.Resource.Resource.HeightGaugeMap;
                this.lblPressureList.Text = Common.Resource.Resource.HeightGuageList;
                this.colResourcePressure.HeaderText = Common.Resource.Resource.HeightGuageIndex;
                this.colMapPressure.HeaderText = Common.Resource.Resource.HeightGuageIndex;
                this.MenuItemMapLeftPressure.Text = Common.Resource.Resource.mapLeftHeightGuage;
            }
            else if (_otherDevType == Common.OtherDev.type.TempCtrl)
            {
                this.Text = Common.Resource.Resource.tempModeMap;
                this.lblPressureList.Text = Common.Resource.Resource.tempModeList;
                this.colResourcePressure.HeaderText = Common.Resource.Resource.tempModeIndex;
                this.colMapPressure.HeaderText = Common.Resource.Resource.tempModeIndex;
                this.MenuItemMapLeftPressure.Text = Common.Resource.Resource.mapLeftTemp;
            }
            else
            {
                this.Text = Common.Resource.Resource.PressureMap;
                this.lblPressureList.Text = Common.Resource.Resource.pressureList;
                this.colResourcePressure.HeaderText = Common.Resource.Resource.pressureIndex;
                this.colMapPressure.HeaderText = Common.Resource.Resource.pressureIndex;
                this.MenuItemMapLeftPressure.Text = Common.Resource.Resource.mapLeftPressure;
            }
            // Captions below are the same for every device type.
            this.colResourceIndex.HeaderText = Common.Resource.Resource.index;
            this.lblMap.Text = Common.Resource.Resource.map;
            this.colMapIndex.HeaderText = Common.Resource.Resource.index;
            this.colMapChl.HeaderText = Common.Resource.Resource.chl;
            this.btnOK.Text = Common.Resource.Resource.ok;
            this.btnCancel.Text = Common.Resource.Resource.cancel;
            this.MenuItemMapToRightChl.Text = Common.Resource.Resource.mapRightChl;
            this.MenuItemDefaultMap.Text = Common.Resource.Resource.defaultMap;
            this.MenuItemDelSelectMap.Text = Common.Resource.Resource.delSelMap;
            this.MenuItemDeleteAllMap.Text = Common.Resource.Resource.delAllMap;
        }

        /// <summary>
        /// Per-channel set of nonzero module IDs, kept sorted ascending; the right grid shows its
        /// ToString text in the mapping column.
        /// </summary>
        private class PressureItem
        {
            /// <summary>
            /// Order replaces this list with a new sorted copy, so a reference taken from
            /// ListPressure before an Add or Remove does not see the change.
            /// </summary>
            private List<int> _listPressure = new List<int>();
            public List<int> ListPressure
            {
                get { return _listPressure; }
                set { _listPressure = value; }
            }

            /// <summary>
            /// Text that does not parse as an int, the value 0 and IDs already present are all
            /// ignored; e.g. adding "7" to [3, 9] gives [3, 7, 9].
            /// </summary>
            public void Add(string strPressure)
            {
                int nPressure = 0;
                if (!int.TryParse(strPressure, out nPressure))
                {
                    return;
                }

                if (nPressure == 0)
                {
                    return;
                }

                if (_listPressure.Contains(nPressure))
                {
                    return;
                }
                _listPressure.Add(nPressure);
                Order();
            }

            /// <summary>
            /// Parses like Add; an ID that is not present leaves the list as it was, apart from
            /// being re-sorted.
            /// </summary>
            public void Remove(string strPressure)
            {
                int nPressure = 0;
                if (!int.TryParse(strPressure, out nPressure))
                {
                    return;
                }

                if (nPressure == 0)
                {
                    return;
                }

                if (_listPressure.Contains(nPressure))
                {
                    _listPressure.Remove(nPressure);
                }
                Order();
            }

            /// <summary>
            /// Returns false for text that is not an int and for 0, before the list is consulted.
            /// </summary>
            public bool Exist(string strPressure)
            {
                int nPressure = 0;
                if (!int.TryParse(strPressure, out nPressure))
                {
                    return false;
                }

                if (nPressure == 0)
                {
                    return false;
                }

                if (_listPressure.Contains(nPressure))
                {
                    return true;
                }

                return false;
            }

            /// <summary>
            /// Same filtering as the string overload, minus the parsing.
            /// </summary>
            public void Add(int nPressure)
            {
                if (nPressure == 0)//mode一定不为0
                {
                    return;
                }

                if (_listPressure.Contains(nPressure))
                {
                    return;
                }
                _listPressure.Add(nPressure);
                Order();
            }

            /// <summary>
            /// Copies FloorID from each item; unlike the Add overloads, zero and duplicate values
            /// are not filtered here.
            /// </summary>
            public void AddRange(List<Common.TempBoxMapItem> listPressure)
            {
                foreach (Common.TempBoxMapItem pressureItem in listPressure)
                {
                    _listPressure.Add(pressureItem.FloorID);
                }
                Order();
            }

            /// <summary>
            /// Ascending sort through LINQ, materialised into a new list that replaces the old one.
            /// </summary>
            private void Order()
            {
                var orderedList = _listPressure.OrderBy(table => table);
                _listPressure = orderedList.ToList();
            }

            /// <summary>
            /// IDs separated by single spaces, e.g. [2, 5] becomes "2 5"; an empty set gives an
            /// empty string.
            /// </summary>
            public override string ToString()
            {
                string strPressureList = String.Empty;
                foreach (int nPressure in _listPressure)
                {
                    strPressureList += string.Format("{0} ", nPressure);
                }
                return strPressureList.Trim();
            }

            /// <summary>
            /// Empties the list in place without re-sorting.
            /// </summary>
            public void Clear()
            {
                _listPressure.Clear();
            }
        }

        /// <summary>
        /// Defaults to Pressure; selects the captions, whether the per-channel limit applies, the
        /// prompt text and the type written into every output record.
        /// </summary>
        private Common.OtherDev.type _otherDevType = Common.OtherDev.type.Pressure;
        public Common.OtherDev.type OtherDevType
        {
            get { return _otherDevType; }
            set { _otherDevType = value; }
        }

        // 通道
        private List<Common.Channel> _listChl = new List<Common.Channel>();
        /// <summary>
        /// Right-grid rows are built in this order, and GetPressureMap indexes this list by row
        /// index, so the list must not be reordered after the form loads.
        /// </summary>
        public List<Common.Channel> ListChl
        {
            get { return _listChl; }
            set { _listChl = value; }
        }

        // 压力映射
        private List<Common.TempBoxMapItem> _listPressure = new List<Common.TempBoxMapItem>();
        /// <summary>
        /// Existing mappings, read only in PressureMap_Load; edits made in the dialog are returned
        /// by GetPressureMap, not written back here.
        /// </summary>
        public List<Common.TempBoxMapItem> ListPressure
        {
            get { return _listPressure; }
            set { _listPressure = value; }
        }

        // 压力列表
        private List<int> _listPressureList = new List<int>();
        /// <summary>
        /// IDs shown in the left grid; MenuItemDefaultMap_Click also deals them out in this order.
        /// </summary>
        public List<int> ListPressureList
        {
            get { return _listPressureList; }
            set { _listPressureList = value; }
        }

        private void PressureMap_Load(object sender, EventArgs e)
        {
            RefreshLanguage();

            // Setting RowCount first creates the rows, so they can be indexed directly in the
            // loop.
            dataGridViewLeft.RowCount = _listPressureList.Count;
            for (int i = 0; i < _listPressureList.Count; i++)
            {
                DataGridViewRow row = dataGridViewLeft.Rows[i];
                row.Cells[colResourceIndex.Index].Value = i + 1;//显示从1开始
                row.Cells[colResourcePressure.Index].Value = _listPressureList[i];
            }

            // Maps the displayed "unit-channel" text to its row so existing mappings can find
            // their channel.
            var dict = new Dictionary<string, DataGridViewRow>();

            dataGridViewRight.RowCount = _listChl.Count;
            for (int i = 0; i < _listChl.Count; i++)
            {
                DataGridViewRow row = dataGridViewRight.Rows[i];
                // The key uses the display IDs; if two channels produce the same text, the later
                // row owns the key.
                string strChl = string.Format("{0}-{1}", _listChl[i].UnitIDDisplay, _listChl[i].ChlIDDisplay);
                dict[strChl] = row;
                row.Cells[colMapIndex.Index].Value = i + 1; //显示从1开始
                row.Cells[colMapChl.Index].Value = strChl;
                // Every row gets its own empty PressureItem, which is why later casts of this cell
                // value can assume a PressureItem.
                row.Cells[colMapPressure.Index].Value = new PressureItem();
            }

            // 压力映射
            var newTableInfo = _listPressure.GroupBy(table => table.UnitID * 1000 + table.ChlID).Select(newTable => newTable);
            // Groups combine unit and channel as UnitID*1000+ChlID, e.g. unit 2 channel 15 gives
            // 2015, so each group holds one channel's items.
            foreach (var list in newTableInfo)
            {
                List<Common.TempBoxMapItem> temp = list.ToList();
                // The row is looked up by the first item's display text; a group whose channel is
                // not in the grid is dropped.
                string strChl = string.Format("{0}-{1}", temp[0].UnitIDDisplay, temp[0].ChlIDDisplay);
                if (dict.ContainsKey(strChl))
                {
                    ((PressureItem)dict[strChl].Cells[colMapPressure.Index].Value).AddRange(temp);
                }
            }
        }

        /// <summary>
        /// Stops the left menu from opening when no module row is selected.
        /// </summary>
        private void contextMenuStripLeft_Opening(object sender, CancelEventArgs e)
        {
            try
            {
                if (dataGridViewLeft.SelectedRows.Count <= 0)
                {
                    e.Cancel = true;
                }
            }
            catch (System.Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Stops the right menu from opening when no channel row is selected.
        /// </summary>
        private void contextMenuStripRight_Opening(object sender, CancelEventArgs e)
        {
            try
            {
                if (dataGridViewRight.SelectedRows.Count <= 0)
                {
                    e.Cancel = true;
                }
            }
            catch (System.Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Both menus run the same operation, assigning the selected modules to the selected
        /// channel.
        /// </summary>
        private void MenuItemMapToRightChl_Click(object sender, EventArgs e)
        {
            SetSelectMap();
        }

        private void MenuItemMapLeftPressure_Click(object sender, EventArgs e)
        {
            SetSelectMap();
        }

        /// <summary>
        /// The right grid allows only one selected row, so SelectedRows[0] is the target channel.
        /// The method checks the limit and any conflicts before it changes anything. It then adds
        /// each selected module to the target and removes it from every other channel, which moves
        /// it.
        /// </summary>
        private void SetSelectMap()
        {
            try
            {
                // 判断右边一定选中行
                if (dataGridViewRight.SelectedRows.Count <= 0)
                {
                    return;
                }
                // 判断左边一定选中行
                if (dataGridViewLeft.SelectedRows.Count <= 0)
                {
                    return;
                }

                List<DataGridViewRow> listRow = new List<DataGridViewRow>();
                foreach (DataGridViewRow row in dataGridViewLeft.SelectedRows)
                {
                    listRow.Add(row);
                }

                // Sorting by row index makes additions and the conflict list follow top-to-bottom
                // grid order, whatever the order of selection.
                var newRow = listRow.OrderBy(table => table.Index);

                // 被映射到其他通道的压力位置
                List<string> listMapPressure = new List<string>();

                // 右边选中通道的压力映射
                PressureItem pressuretem = (PressureItem)dataGridViewRight.SelectedRows[0].Cells[colMapPressure.Index].Value;
                // Counting starts from the channel's current total, and only modules not already
                // on the channel add to it. E.g. with 4 mapped and 3 new ones selected, the count
                // reaches 7, which is over 6, and the method returns.
                int nMapPressureCount = pressuretem.ListPressure.Count;

                // 左边选中压力模块
                foreach (DataGridViewRow row in newRow)
                {
                    // 确保value不为空，不然直接取ToString会报错
                    if (row.Cells[colResourcePressure.Index].Value != null)
                    {
                        string strPressure = row.Cells[colResourcePressure.Index].Value.ToString();
                        if (!pressuretem.Exist(strPressure))
                        {
                            nMapPressureCount++;
                        }
                        // The check runs inside the loop, so it aborts at the first module that
                        // overflows, before any mapping has been modified.
                        if (_otherDevType != Common.OtherDev.type.TempCtrl && nMapPressureCount > MAX_PRESSURECOUNT_EACH_CH)
                        {
                            MessageBox.Show(string.Format(Common.Resource.Resource1.pressureCountEachChl, MAX_PRESSURECOUNT_EACH_CH));
                            return;
                        }

                        // 判断是否被映射到其他通道
                        foreach (DataGridViewRow r in dataGridViewRight.Rows)
                        {
                            // Skipping the selected row means only other channels count as
                            // conflicts; each module is recorded at most once thanks to the break.
                            if (!r.Selected && ((PressureItem)r.Cells[colMapPressure.Index].Value).Exist(strPressure))
                            {
                                listMapPressure.Add(row.Cells[colResourcePressure.Index].Value.ToString());
                                break;
                            }
                        }
                    }
                }

                // Builds the ID text for the prompt, with each ID followed by "、".
                if (listMapPressure.Count > 0)
                {
                    string strPressure = string.Empty;
                    foreach (string strTemp in listMapPressure)
                    {
                        strPressure += strTemp + "、";
                    }

                    // Prompt text depends on the device type; No is the default button, and any
                    // answer other than Yes leaves all mappings unchanged.
                    if (_otherDevType == Common.OtherDev.type.TempProbe)
                    {
                        if (DialogResult.Yes != MessageBox.Show(string.Format(Common.Resource.Resource1.heightGuageMaped, strPressure.Trim(' ')),
                              Common.Resource.Resource.ask, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2))
                        {
                            return;
                        }
                    }
                    else if (_otherDevType == Common.OtherDev.type.TempCtrl)
                    {
                        if (DialogResult.Yes != MessageBox.Show(string.Format(Common.Resource.Resource1.TempModeMaped, strPressure.Trim(' ')),
                           Common.Resource.Resource.ask, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2))
                        {
                            return;
                        }
                    }
                    else
                    {
                        if (DialogResult.Yes != MessageBox.Show(string.Format(Common.Resource.Resource1.pressureMaped, strPressure.Trim(' ')),
                            Common.Resource.Resource.ask, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2))
                        {
                            return;
                        }
                    }
                }

                // 右边选中行的列表
                foreach (DataGridViewRow row in newRow)
                {
                    // 确保value不为空，不然直接取ToString会报错
                    if (row.Cells[colResourcePressure.Index].Value != null)
                    {
                        // 添加当前点击到左边的
                        ((PressureItem)dataGridViewRight.SelectedRows[0].Cells[colMapPressure.Index].Value).Add(row.Cells[colResourcePressure.Index].Value.ToString());
                        // 删除已经绑定在其他通道上的
                        foreach (DataGridViewRow r in dataGridViewRight.Rows)
                        {
                            // Removing the ID from every unselected row keeps each module mapped
                            // to at most one channel.
                            if (!r.Selected)
                            {
                                ((PressureItem)r.Cells[colMapPressure.Index].Value).Remove(row.Cells[colResourcePressure.Index].Value.ToString());
                            }
                        }
                    }
                }
                // 刷新右边列表
                dataGridViewRight.Invalidate();
            }
            catch (Exception ex)
            {
                // Failures are only logged, so a partially applied assignment can remain visible
                // in the grid.
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Clears only the selected channel's set; with single selection that is at most one row.
        /// </summary>
        private void MenuItemDelSelectMap_Click(object sender, EventArgs e)
        {
            try
            {
                foreach (DataGridViewRow row in dataGridViewRight.SelectedRows)
                {
                    ((PressureItem)row.Cells[colMapPressure.Index].Value).Clear();
                }
                dataGridViewRight.Invalidate();
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Empties every channel's set; the row list itself stays the same.
        /// </summary>
        private void MenuItemDeleteAllMap_Click(object sender, EventArgs e)
        {
            try
            {
                foreach (DataGridViewRow row in dataGridViewRight.Rows)
                {
                    ((PressureItem)row.Cells[colMapPressure.Index].Value).Clear();
                }
                dataGridViewRight.Invalidate();
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Only this path sets DialogResult to OK, so the caller can tell OK apart from Cancel or
        /// the close box.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            this.Close();
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Emits one record per channel/ID pair, so a row holding [3, 5] yields two records with
        /// FloorID 3 and 5. Channel fields come from ListChl at the row's index. If an exception
        /// occurs, the records gathered so far are still returned.
        /// </summary>
        public List<Common.TempBoxMapItem> GetPressureMap()
        {
            // Chl->DevID
            List<Common.TempBoxMapItem> listMap = new List<Common.TempBoxMapItem>();
            try
            {
                foreach (DataGridViewRow row in dataGridViewRight.Rows)
                {
                    // 判断是否有压力列表
                    if (row.Cells[colMapPressure.Index].Value != null)
                    {
                        PressureItem pressureItem = row.Cells[colMapPressure.Index].Value as PressureItem;
                        if (pressureItem != null)
                        {
                            foreach (int nPressure in pressureItem.ListPressure)
                            {
                                Common.TempBoxMapItem mapTemp = new Common.TempBoxMapItem();
                                // Relies on row i of the right grid corresponding to ListChl[i],
                                // as set up in PressureMap_Load.
                                mapTemp.DevType = _listChl[row.Index].DevType;
                                mapTemp.DevID = _listChl[row.Index].DevID;
                                mapTemp.UnitID = (int)_listChl[row.Index].UnitID;
                                mapTemp.ChlID = _listChl[row.Index].ChlID;
                                mapTemp.FloorID = nPressure;
                                mapTemp.OtherDevType = _otherDevType;
                                listMap.Add(mapTemp);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
            return listMap;
        }

        /// <summary>
        /// Asks for a per-channel count, clears all channels, then deals IDs from ListPressureList
        /// to channels in row order. E.g. 10 IDs with a count of 3: the first three channels get 3
        /// each, the fourth gets the tenth ID, and the rest get none.
        /// </summary>
        private void MenuItemDefaultMap_Click(object sender, EventArgs e)
        {
            try
            {
                // 默认映射
                DefaultMap defaultMap = new DefaultMap();
                defaultMap.CountType = Common.Resource.Resource.modeCountEachChl;
                if (_otherDevType == Common.OtherDev.type.TempCtrl)
                {
                    // TempCtrl has no per-channel limit in SetSelectMap, so the dialog allows a
                    // very large count.
                    defaultMap.MaxCount = 9999;
                }
                else
                {
                    defaultMap.MaxCount = 6;
                }

                if (defaultMap.ShowDialog() == DialogResult.OK)
                {
                    // 删掉原先的映射
                    foreach (DataGridViewRow row in dataGridViewRight.Rows)
                    {
                        ((PressureItem)row.Cells[colMapPressure.Index].Value).Clear();
                    }

                    //再调用默认映射
                    int nCount = defaultMap.Count;
                    int i = 0;
                    foreach (DataGridViewRow rowRight in dataGridViewRight.Rows)
                    {
                        // Stops once every module ID has been handed out; the remaining channels
                        // stay empty.
                        if (i >= _listPressureList.Count)
                        {
                            break;
                        }
                        for (int j = 0; j < nCount; j++)
                        {
                            // Same exhaustion check inside a channel, so the last channel may
                            // receive fewer than nCount.
                            if (i >= _listPressureList.Count)
                            {
                                break;
                            }
                            ((PressureItem)rowRight.Cells[colMapPressure.Index].Value).Add(_listPressureList[i++]);
                        }
                    }
                }
                // Repaints even when the dialog was cancelled; nothing changed in that case.
                dataGridViewRight.Invalidate();
            }
            catch (Exception ex)
            {
                // Errors are logged and the dialog stays open with whatever mapping state was
                // reached.
                Common.LogFile.LogErr(ex.ToString());
            }
        }
    }
}
