/*
 * A dialog for mapping channels to water-cooler numbers. The right grid gets one row per entry of
 * ListChl, and its editable number column is prefilled from ListWater. The left grid lists the
 * numbers in ListWaterList. Context menus copy the selected left number into the selected right
 * rows, clear mappings, or fill a default block layout. Callers set the three lists before the
 * form loads; after the dialog closes, GetWaterMap turns each right row holding a positive number
 * into a TempBoxMapItem, using the row's index to pick its channel from ListChl.
 */
using Common;
using Common.Resource;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace BTS.RigthMenuView
{
    public class WaterMap : Form
    {
        private IContainer components;
        private CommonCtrl.DataGridViewNF dataGridViewRight;
        private Button btnOK;
        private Button btnCancel;
        private ContextMenuStrip contextMenuStripRight;
        private DataGridViewTextBoxColumn colMapIndex;
        private DataGridViewTextBoxColumn colMapChl;
        private CommonCtrl.DataGridViewLimitTextBoxColumn colMapWater;
        private CommonCtrl.DataGridViewNF dataGridViewLeft;
        private DataGridViewTextBoxColumn colResourceIndex;
        private DataGridViewTextBoxColumn colResourceWater;
        private Label lblWaterList;
        private Label lblMap;
        private ToolStripMenuItem MenuItemDelSelectMap;
        private ToolStripMenuItem MenuItemDeleteAllMap;
        private ToolStripMenuItem MenuItemMapLeftWater;
        private ContextMenuStrip contextMenuStripLeft;
        private ToolStripMenuItem MenuItemMapRightChl;
        private ToolStripMenuItem MenuItemDefaultMap;

        #region 

        /// <summary>
        /// Right-grid rows are created in this list's order, and GetWaterMap indexes it by
        /// row.Index, so replacing it after load would attach numbers to the wrong channels.
        /// </summary>
        private List<Channel> _listChl = new List<Channel>();

        public List<Channel> ListChl
        {
            get { return _listChl; }
            set { _listChl = value; }
        }

        /// <summary>
        /// Existing mappings, read only once at load to prefill the right grid; edits in the dialog
        /// never write back here.
        /// </summary>
        private List<TempBoxMapItem> _listWater = new List<TempBoxMapItem>();

        public List<TempBoxMapItem> ListWater
        {
            get { return _listWater; }
            set { _listWater = value; }
        }

        /// <summary>
        /// Numbers shown in the left grid; their order also sets the block order used by the
        /// default map.
        /// </summary>
        private List<int> _listWaterList = new List<int>();

        public List<int> ListWaterList
        {
            get { return _listWaterList; }
            set { _listWaterList = value; }
        }
        #endregion

        /// <summary>
        /// RefreshLanguage runs after InitializeComponent so the resource strings replace the
        /// designer's fixed captions.
        /// </summary>
        public WaterMap()
        {
            InitializeComponent();

            this.Icon = ProgramImage.Icon;

            RefreshLanguage();
        }

        private void RefreshLanguage()
        {
            this.Text = Resource.WaterMap;
            this.MenuItemDefaultMap.Text = Resource.defaultMap;
            this.lblWaterList.Text = Resource.waterList;
            this.colResourceIndex.HeaderText = Resource.index;
            this.colResourceWater.HeaderText = Resource.waterIndex;

            this.lblMap.Text = Resource.map;
            this.colMapIndex.HeaderText = Resource.index;
            this.colMapChl.HeaderText = Resource.chl;
            this.colMapWater.HeaderText = Resource.waterIndex;

            this.btnOK.Text = Resource.ok;
            this.btnCancel.Text = Resource.cancel;

            this.MenuItemDelSelectMap.Text = Resource.delSelMap;
            this.MenuItemDeleteAllMap.Text = Resource.delAllMap;

            this.MenuItemMapLeftWater.Text = Resource.mapLeftWater;
            this.MenuItemMapRightChl.Text = Resource.mapRightChl;
        }

        /// <summary>
        /// Fills both grids from the lists. Exceptions are logged and swallowed, so a failure can
        /// leave the grids partly filled.
        /// </summary>
        private void WaterMap_Load(object sender, EventArgs e)
        {
            try
            {
                //右表
                this.dataGridViewRight.RowCount = this._listChl.Count;

                // Rows are keyed by the display text "unit-chl", e.g. UnitIDDisplay 1 and
                // ChlIDDisplay 3 give "1-3"; if two channels share a key, the later row wins.
                Dictionary<string, DataGridViewRow> dicChl = new Dictionary<string, DataGridViewRow>();

                for (int i = 0; i < _listChl.Count; i++)
                {
                    DataGridViewRow r = this.dataGridViewRight.Rows[i];
                    r.Cells[this.colMapIndex.Index].Value = i + 1;

                    string sChl = string.Format("{0}-{1}", _listChl[i].UnitIDDisplay, _listChl[i].ChlIDDisplay);
                    r.Cells[this.colMapChl.Index].Value = sChl;
                    dicChl[sChl] = r;
                }
                // A water item whose key matches no channel row is dropped without notice.
                foreach (var w in _listWater)
                {
                    string sChl = string.Format("{0}-{1}", w.UnitIDDisplay, w.ChlIDDisplay);
                    if (dicChl.ContainsKey(sChl))
                    {
                        dicChl[sChl].Cells[this.colMapWater.Index].Value = w.FloorID;
                    }
                }

                //左表
                this.dataGridViewLeft.RowCount = this._listWaterList.Count;
                for (int i = 0; i < _listWaterList.Count; i++)
                {
                    DataGridViewRow r = this.dataGridViewLeft.Rows[i];
                    r.Cells[this.colResourceIndex.Index].Value = i + 1;
                    r.Cells[this.colResourceWater.Index].Value = _listWaterList[i];
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// The caller is expected to check for OK and then call GetWaterMap to read the grid.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            this.Close();
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Cancelling the opening keeps the right menu hidden when no right row is selected, so its
        /// items never act on an empty selection.
        /// </summary>
        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {
            if (this.dataGridViewRight.SelectedRows.Count <= 0)
            {
                e.Cancel = true;
            }
        }

        private void contextMenuStripLeft_Opening(object sender, CancelEventArgs e)
        {
            if (this.dataGridViewLeft.SelectedRows.Count <= 0)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Builds the result from the right grid. It skips a row whose number cell is null, blank,
        /// unparsable as uint, or zero. For example, "12" yields FloorID 12 and "0" is skipped.
        /// Exceptions are logged and the items built so far are returned.
        /// </summary>
        public List<TempBoxMapItem> GetWaterMap()
        {
            List<TempBoxMapItem> waterList = new List<TempBoxMapItem>();

            try
            {
                foreach (DataGridViewRow row in this.dataGridViewRight.Rows)
                {
                    if (row.Cells[this.colMapWater.Index].Value == null) continue;
                    string sFloor = row.Cells[this.colMapWater.Index].Value.ToString();
                    if (string.IsNullOrWhiteSpace(sFloor))
                    {
                        continue;
                    }
                    uint floorID = 0;
                    if (!UInt32.TryParse(sFloor, out floorID) || floorID <= 0)
                    {
                        continue;
                    }

                    TempBoxMapItem item = new TempBoxMapItem();
                    // row.Index lines up with _listChl because the grid forbids adding and
                    // deleting rows and its columns are not sortable.
                    item.DevType = _listChl[row.Index].DevType;
                    item.DevID = _listChl[row.Index].DevID;
                    item.UnitID = (int)_listChl[row.Index].UnitID;
                    item.ChlID = _listChl[row.Index].ChlID;

                    item.FloorID = (int)floorID;
                    item.OtherDevType = OtherDev.type.TempBox;

                    waterList.Add(item);
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }

            return waterList;
        }

        /// <summary>
        /// Writes an empty string rather than null; GetWaterMap treats both as unmapped.
        /// </summary>
        private void MenuItemDelSelectMap_Click(object sender, EventArgs e)
        {
            try
            {
                foreach (DataGridViewRow row in this.dataGridViewRight.SelectedRows)
                {
                    row.Cells[this.colMapWater.Index].Value = string.Empty;
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        private void MenuItemDeleteAllMap_Click(object sender, EventArgs e)
        {
            try
            {
                foreach (DataGridViewRow row in this.dataGridViewRight.Rows)
                {
                    row.Cells[this.colMapWater.Index].Value = string.Empty;
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        private void MenuItemMapLeftWater_Click(object sender, EventArgs e)
        {
           this.SetSelectMap();
        }

        private void MenuItemMapRightChl_Click(object sender, EventArgs e)
        {
            this.SetSelectMap();
        }

        /// <summary>
        /// Shared by both menus, since each menu only guarantees a selection in its own grid. The
        /// left grid has MultiSelect off, so SelectedRows[0] is its only selected row. The value is
        /// stored as a string, and GetWaterMap parses it back.
        /// </summary>
        private void SetSelectMap()
        {
            try
            {
                if (this.dataGridViewRight.SelectedRows.Count <= 0)
                {
                    return;
                }
                if (this.dataGridViewLeft.SelectedRows.Count <= 0)
                {
                    return;
                }

                if (this.dataGridViewLeft.SelectedRows[0].Cells[this.colResourceWater.Index].Value == null) return;

                string sWater = this.dataGridViewLeft.SelectedRows[0].Cells[this.colResourceWater.Index].Value.ToString();

                if (string.IsNullOrWhiteSpace(sWater))
                {
                    return;
                }

                foreach (DataGridViewRow row in this.dataGridViewRight.SelectedRows)
                {
                    row.Cells[this.colMapWater.Index].Value = sWater;
                }
                
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }



        /// <summary>
        /// Asks DefaultMap for a count, clears every mapping, then gives each left number a run of
        /// count consecutive right rows. With count 2, numbers [5, 7] and 5 rows, rows 0–1 get 5,
        /// rows 2–3 get 7 and row 4 stays blank. Filling stops once rows run out, and a count of
        /// zero leaves everything cleared.
        /// </summary>
        private void MenuItemDefaultMap_Click(object sender, EventArgs e)
        {
            try
            {
                DefaultMap d = new DefaultMap();
                d.CountType = Resource.chlCountEachWater;
                if (d.ShowDialog() == DialogResult.OK)
                {
                    foreach (DataGridViewRow row in this.dataGridViewRight.Rows)
                    {
                        row.Cells[this.colMapWater.Index].Value = "";
                    }

                    int count = d.Count;//每个水冷对应count个通道
                    for (int i = 0; i < _listWaterList.Count; i++)//水冷
                    {
                        for (int j = 0; j < count; j++)
                        {
                            int row = i * count + j;
                            if (row >= this.dataGridViewRight.RowCount) break;
                            // Stores an int instead of a string; GetWaterMap calls ToString first,
                            // so both forms parse.
                            this.dataGridViewRight.Rows[row].Cells[this.colMapWater.Index].Value = _listWaterList[i];
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Disposes the container that owns both context menus before the base form cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the two grids, menus and buttons. colMapWater is the only editable column, and
        /// it limits input to unsigned integers with a maximum of 255.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dataGridViewRight = new CommonCtrl.DataGridViewNF();
            this.colMapIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMapChl = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMapWater = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.contextMenuStripRight = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MenuItemMapLeftWater = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemDelSelectMap = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemDeleteAllMap = new System.Windows.Forms.ToolStripMenuItem();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.dataGridViewLeft = new CommonCtrl.DataGridViewNF();
            this.colResourceIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colResourceWater = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuStripLeft = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MenuItemMapRightChl = new System.Windows.Forms.ToolStripMenuItem();
            this.lblWaterList = new System.Windows.Forms.Label();
            this.lblMap = new System.Windows.Forms.Label();
            this.MenuItemDefaultMap = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewRight)).BeginInit();
            this.contextMenuStripRight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewLeft)).BeginInit();
            this.contextMenuStripLeft.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridViewRight
            // 
            this.dataGridViewRight.AllowUserToAddRows = false;
            this.dataGridViewRight.AllowUserToDeleteRows = false;
            this.dataGridViewRight.AllowUserToResizeRows = false;
            this.dataGridViewRight.BackgroundColor = System.Drawing.Color.White;
            this.dataGridViewRight.bIntervalColor = false;
            this.dataGridViewRight.bNeedDisableGray = false;
            this.dataGridViewRight.bWhetherWrap = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewRight.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(232, 232, 232);
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewRight.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewRight.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewRight.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colMapIndex,
            this.colMapChl,
            this.colMapWater});
            this.dataGridViewRight.ContextMenuStrip = this.contextMenuStripRight;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(255, 170, 5);
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewRight.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewRight.EnableHeadersVisualStyles = false;
            this.dataGridViewRight.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGridViewRight.GridColor = System.Drawing.Color.FromArgb(208, 215, 229);
            this.dataGridViewRight.Location = new System.Drawing.Point(205, 24);
            this.dataGridViewRight.Name = "dataGridViewRight";
            this.dataGridViewRight.ReDrawHead = false;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(255, 170, 5);
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewRight.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewRight.RowHeadersVisible = false;
            this.dataGridViewRight.RowTemplate.Height = 23;
            this.dataGridViewRight.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewRight.Size = new System.Drawing.Size(301, 538);
            this.dataGridViewRight.TabIndex = 0;
            // 
            // colMapIndex
            // 
            this.colMapIndex.HeaderText = "序号";
            this.colMapIndex.Name = "colMapIndex";
            this.colMapIndex.ReadOnly = true;
            this.colMapIndex.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colMapIndex.Width = 80;
            // 
            // colMapChl
            // 
            this.colMapChl.HeaderText = "通道";
            this.colMapChl.Name = "colMapChl";
            this.colMapChl.ReadOnly = true;
            this.colMapChl.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colMapChl.Width = 120;
            // 
            // colMapWater
            // 
            this.colMapWater.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colMapWater.HeaderText = "水冷机编号";
            this.colMapWater.Max = 255D;
            this.colMapWater.Name = "colMapWater";
            this.colMapWater.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colMapWater.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colMapWater.TextInputType = CommonCtrl.LimitTextBox.InputType.UInt;
            // 
            // contextMenuStripRight
            // 
            this.contextMenuStripRight.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemMapLeftWater,
            this.MenuItemDelSelectMap,
            this.MenuItemDeleteAllMap});
            this.contextMenuStripRight.Name = "contextMenuStrip1";
            this.contextMenuStripRight.Size = new System.Drawing.Size(185, 70);
            this.contextMenuStripRight.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // MenuItemMapLeftWater
            // 
            this.MenuItemMapLeftWater.Name = "MenuItemMapLeftWater";
            this.MenuItemMapLeftWater.Size = new System.Drawing.Size(184, 22);
            this.MenuItemMapLeftWater.Text = "映射左边选中水冷机";
            this.MenuItemMapLeftWater.Click += new System.EventHandler(this.MenuItemMapLeftWater_Click);
            // 
            // MenuItemDelSelectMap
            // 
            this.MenuItemDelSelectMap.Name = "MenuItemDelSelectMap";
            this.MenuItemDelSelectMap.Size = new System.Drawing.Size(184, 22);
            this.MenuItemDelSelectMap.Text = "删除选中映射";
            this.MenuItemDelSelectMap.Click += new System.EventHandler(this.MenuItemDelSelectMap_Click);
            // 
            // MenuItemDeleteAllMap
            // 
            this.MenuItemDeleteAllMap.Name = "MenuItemDeleteAllMap";
            this.MenuItemDeleteAllMap.Size = new System.Drawing.Size(184, 22);
            this.MenuItemDeleteAllMap.Text = "删除所有映射";
            this.MenuItemDeleteAllMap.Click += new System.EventHandler(this.MenuItemDeleteAllMap_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(148, 570);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(284, 570);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // dataGridViewLeft
            // 
            this.dataGridViewLeft.AllowUserToAddRows = false;
            this.dataGridViewLeft.AllowUserToDeleteRows = false;
            this.dataGridViewLeft.AllowUserToResizeRows = false;
            this.dataGridViewLeft.BackgroundColor = System.Drawing.Color.White;
            this.dataGridViewLeft.bIntervalColor = false;
            this.dataGridViewLeft.bNeedDisableGray = false;
            this.dataGridViewLeft.bWhetherWrap = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewLeft.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(232, 232, 232);
            dataGridViewCellStyle4.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewLeft.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridViewLeft.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewLeft.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colResourceIndex,
            this.colResourceWater});
            this.dataGridViewLeft.ContextMenuStrip = this.contextMenuStripLeft;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.FromArgb(255, 170, 5);
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewLeft.DefaultCellStyle = dataGridViewCellStyle5;
            this.dataGridViewLeft.EnableHeadersVisualStyles = false;
            this.dataGridViewLeft.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGridViewLeft.GridColor = System.Drawing.Color.FromArgb(208, 215, 229);
            this.dataGridViewLeft.Location = new System.Drawing.Point(12, 24);
            this.dataGridViewLeft.MultiSelect = false;
            this.dataGridViewLeft.Name = "dataGridViewLeft";
            this.dataGridViewLeft.ReDrawHead = false;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle6.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.Color.FromArgb(255, 170, 5);
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewLeft.RowHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.dataGridViewLeft.RowHeadersVisible = false;
            this.dataGridViewLeft.RowTemplate.Height = 23;
            this.dataGridViewLeft.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewLeft.Size = new System.Drawing.Size(187, 537);
            this.dataGridViewLeft.TabIndex = 3;
            // 
            // colResourceIndex
            // 
            this.colResourceIndex.HeaderText = "序号";
            this.colResourceIndex.Name = "colResourceIndex";
            this.colResourceIndex.ReadOnly = true;
            this.colResourceIndex.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colResourceIndex.Width = 80;
            // 
            // colResourceWater
            // 
            this.colResourceWater.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colResourceWater.HeaderText = "水冷机编号";
            this.colResourceWater.Name = "colResourceWater";
            this.colResourceWater.ReadOnly = true;
            this.colResourceWater.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // contextMenuStripLeft
            // 
            this.contextMenuStripLeft.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemDefaultMap,
            this.MenuItemMapRightChl});
            this.contextMenuStripLeft.Name = "contextMenuStripLeft";
            this.contextMenuStripLeft.Size = new System.Drawing.Size(185, 70);
            this.contextMenuStripLeft.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripLeft_Opening);
            // 
            // MenuItemMapRightChl
            // 
            this.MenuItemMapRightChl.Name = "MenuItemMapRightChl";
            this.MenuItemMapRightChl.Size = new System.Drawing.Size(184, 22);
            this.MenuItemMapRightChl.Text = "映射到右边选中通道";
            this.MenuItemMapRightChl.Click += new System.EventHandler(this.MenuItemMapRightChl_Click);
            // 
            // lblWaterList
            // 
            this.lblWaterList.AutoSize = true;
            this.lblWaterList.Location = new System.Drawing.Point(12, 9);
            this.lblWaterList.Name = "lblWaterList";
            this.lblWaterList.Size = new System.Drawing.Size(65, 12);
            this.lblWaterList.TabIndex = 4;
            this.lblWaterList.Text = "水冷机列表";
            // 
            // lblMap
            // 
            this.lblMap.AutoSize = true;
            this.lblMap.Location = new System.Drawing.Point(203, 9);
            this.lblMap.Name = "lblMap";
            this.lblMap.Size = new System.Drawing.Size(29, 12);
            this.lblMap.TabIndex = 5;
            this.lblMap.Text = "映射";
            // 
            // MenuItemDefaultMap
            // 
            this.MenuItemDefaultMap.Name = "MenuItemDefaultMap";
            this.MenuItemDefaultMap.Size = new System.Drawing.Size(184, 22);
            this.MenuItemDefaultMap.Text = "默认映射";
            this.MenuItemDefaultMap.Click += new System.EventHandler(this.MenuItemDefaultMap_Click);
            // 
            // WaterMap
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(517, 603);
            this.Controls.Add(this.lblMap);
            this.Controls.Add(this.lblWaterList);
            this.Controls.Add(this.dataGridViewLeft);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.dataGridViewRight);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WaterMap";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "水冷机映射";
            this.Load += new System.EventHandler(this.WaterMap_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewRight)).EndInit();
            this.contextMenuStripRight.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewLeft)).EndInit();
            this.contextMenuStripLeft.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
