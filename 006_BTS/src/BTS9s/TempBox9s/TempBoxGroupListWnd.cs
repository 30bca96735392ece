/*
 * A modal dialog that edits an ordered list of message modes shown as rows in a grid. The
 * constructor keeps the caller's list and collects the selectable modes from the distinct MsgMode
 * values in msgList. On Load, the combo column is filled with those modes' display texts and one
 * row is written per existing entry. The context menu adds, deletes, inserts and moves rows, and
 * renumbers the index column after each change. OK rebuilds the list from the grid, exposes it
 * through GroupList and sets DialogResult.OK; Cancel closes without rebuilding, so GroupList still
 * returns the list that was passed in.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BTS9;
using static BTS9.TempBoxEnum;
using Common;
using Common.Resource;
using CommonCtrl;
using Steps;

namespace BTS.BTS9s.TempBox9s
{
    public class TempBoxGroupListWnd : Form
    {
        private System.ComponentModel.IContainer components;
        private DataGridViewNF dataGridMsgGroupList;
        private Button btnOk;
        private Button btnCancel;
        private DataGridViewTextBoxColumn colMsgGroupIndex;
        private DataGridViewComboBoxColumn colMsgGroupName;
        private DataGridViewTextBoxColumn colMsgGroupFill;
        private ContextMenuStrip contextMenuStripGroup;
        private ToolStripMenuItem MenuItemGroupAdd;
        private ToolStripMenuItem MenuItemGroupDelete;
        private ToolStripMenuItem MenuItemGroupInsertUp;
        private ToolStripMenuItem MenuItemGroupInsertDown;
        private ToolStripMenuItem MenuItemGroupMoveUp;
        private ToolStripMenuItem MenuItemGroupMoveDown;

        /// <summary>
        /// Holds the caller's list until OK is pressed. GetMsgGroupList then points it at a new
        /// list, so the list passed to the constructor is never modified by this form.
        /// </summary>
        private List<TempBoxMsgMode> _groupList = new List<TempBoxMsgMode>();
        public List<TempBoxMsgMode> GroupList
        {
            get { return _groupList; }
        }

        private List<TempBoxMsgMode> _groupEnum = new List<TempBoxMsgMode>();  // 可选消息源

        public TempBoxGroupListWnd(List<TempBoxMsgMode> groupList, List<TempBoxMsg> msgList)
        {
            InitializeComponent();

            _groupList = groupList;
            // The Contains check keeps each mode once, in first-seen order. For example, messages
            // with modes A, B, A give the combo choices A, B.
            foreach (TempBoxMsg tempBoxMsg in msgList)
            {
                if (!_groupEnum.Contains(tempBoxMsg.MsgMode))
                {
                    _groupEnum.Add(tempBoxMsg.MsgMode);
                }
            }
        }

        private void TempBoxGroupListWnd_Load(object sender, EventArgs e)
        {
            Icon = ProgramImage.Icon;
            RefreshLanguage();
            SetGroupList();
        }

        private void RefreshLanguage()
        {
            Text = Resource.msgGroup;
            btnOk.Text = Resource.ok;
            btnCancel.Text = Resource.cancel;

            colMsgGroupName.HeaderText = Resource.Name;

            MenuItemGroupAdd.Text = Resource.add;
            MenuItemGroupDelete.Text = Resource.delete;
            MenuItemGroupInsertUp.Text = Resource.InsertUp;
            MenuItemGroupInsertDown.Text = Resource.InsertDown;
            MenuItemGroupMoveUp.Text = Resource.MoveUp;
            MenuItemGroupMoveDown.Text = Resource.MoveDown;
        }

        private void SetGroupList()
        {
            try
            {
                colMsgGroupName.Items.Clear();
                foreach (TempBoxMsgMode msgMode in _groupEnum)
                {
                    // Combo items and cell values are both display texts, not enum values, so a
                    // row's cell text has to equal one of these strings to show as a choice.
                    colMsgGroupName.Items.Add(TempBoxEnum.Text(msgMode));
                }

                dataGridMsgGroupList.Rows.Clear();
                // Clearing first brings RowCount to 0. Setting RowCount then creates blank rows up
                // front, which the loop below fills by position.
                dataGridMsgGroupList.RowCount = _groupList.Count;
                int i = 0;
                foreach (TempBoxMsgMode msgMode in _groupList)
                {
                    DataGridViewRow row = dataGridMsgGroupList.Rows[i];
                    row.Cells[colMsgGroupIndex.Index].Value = (i + 1).ToString();
                    row.Cells[colMsgGroupName.Index].Value = TempBoxEnum.Text(msgMode);
                    i++;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Reads the rows top to bottom and maps each text back through TextToTempBoxMsgMode. Rows
        /// left blank after Add or Insert are skipped, so rows A, blank, B yield [A, B]. If a
        /// conversion throws, the error is logged and the list keeps the modes read before it.
        /// </summary>
        private void GetMsgGroupList()
        {
            _groupList = new List<TempBoxMsgMode>();
            try
            {
                for (int i = 0; i < dataGridMsgGroupList.RowCount; i++)
                {
                    string name = dataGridMsgGroupList.Rows[i].Cells[colMsgGroupName.Index].Value?.ToString();
                    if (!string.IsNullOrWhiteSpace(name))
                    {
                        TempBoxMsgMode tempBoxMsg = TempBoxEnum.TextToTempBoxMsgMode(name);
                        _groupList.Add(tempBoxMsg);
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        
        /// <summary>
        /// Called after every row change, because Add, Insert, Remove and Move shift the rows. The
        /// index column shows 1-based positions.
        /// </summary>
        public void RefreshGroupDataGridIndex()
        {
            for (int i = 0; i < dataGridMsgGroupList.RowCount; i++)
            {
                dataGridMsgGroupList.Rows[i].Cells[colMsgGroupIndex.Index].Value = (i + 1).ToString();
            }
        }

        private void dataGridMsgGroupList_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                DataGridView dgv = sender as DataGridView;
                if (dgv == null)
                {
                    return;
                }

                if (dgv.RowCount > 0)
                {
                    // GetRowDisplayRectangle returns an empty rectangle when the last row is
                    // scrolled out of view; the Bottom > 0 test skips that case. A click below the
                    // last visible row moves the current cell to column 0, the read-only index
                    // column, in the same row.
                    Rectangle rect = dgv.GetRowDisplayRectangle(dgv.RowCount - 1, false);
                    if ((rect.Bottom > 0) && (e.Y > rect.Bottom) && (dgv.CurrentCell != null))
                    {
                        dgv.CurrentCell = dgv.Rows[dgv.CurrentCell.RowIndex].Cells[0];
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// With no current cell, every item except Add is disabled. Otherwise the move items are
        /// enabled by GetMoveEnabled, with true for up and false for down; colList is passed by ref
        /// to both calls.
        /// </summary>
        private void contextMenuStripGroup_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (dataGridMsgGroupList.CurrentCell == null)
            {
                MenuItemGroupDelete.Enabled = false;
                MenuItemGroupInsertUp.Enabled = false;
                MenuItemGroupInsertDown.Enabled = false;
                MenuItemGroupMoveUp.Enabled = false;
                MenuItemGroupMoveDown.Enabled = false;
                return;
            }
            MenuItemGroupDelete.Enabled = true;
            MenuItemGroupInsertUp.Enabled = true;
            MenuItemGroupInsertDown.Enabled = true;

            List<int> colList = new List<int>();
            MenuItemGroupMoveUp.Enabled = TempBoxConfigTabWnd9s.GetMoveEnabled(dataGridMsgGroupList, ref colList, true);
            MenuItemGroupMoveDown.Enabled = TempBoxConfigTabWnd9s.GetMoveEnabled(dataGridMsgGroupList, ref colList, false);
        }

        private void MenuItemGroupAdd_Click(object sender, EventArgs e)
        {
            dataGridMsgGroupList.Rows.Add();
            RefreshGroupDataGridIndex();
        }

        private void MenuItemGroupDelete_Click(object sender, EventArgs e)
        {
            // Deletes the rows returned by GetSelectRow, not just the current row, then renumbers
            // the rest.
            Dictionary<int, DataGridViewRow> selectedRows = NetCommWnd.GetSelectRow(dataGridMsgGroupList, false);
            foreach (DataGridViewRow row in selectedRows.Values)
            {
                dataGridMsgGroupList.Rows.Remove(row);
            }

            RefreshGroupDataGridIndex();
        }

        private void MenuItemGroupInsertUp_Click(object sender, EventArgs e)
        {
            if (dataGridMsgGroupList.CurrentCell == null)
            {
                return;
            }
            int i = dataGridMsgGroupList.CurrentCell.RowIndex;
            // Inserting at the current index pushes the current row down, and the new blank row
            // becomes selected.
            dataGridMsgGroupList.Rows.Insert(i, 1);
            dataGridMsgGroupList.Rows[i].Selected = true;
            RefreshGroupDataGridIndex();
        }

        private void MenuItemGroupInsertDown_Click(object sender, EventArgs e)
        {
            if (dataGridMsgGroupList.CurrentCell == null)
            {
                return;
            }
            // RowIndex + 1 equals the row count when the current row is last, and Insert at that
            // position appends.
            int i = dataGridMsgGroupList.CurrentCell.RowIndex + 1;
            dataGridMsgGroupList.Rows.Insert(i, 1);
            RefreshGroupDataGridIndex();
        }

        private void MenuItemGroupMoveUp_Click(object sender, EventArgs e)
        {
            TempBoxConfigTabWnd9s.MoveDataGridRow(dataGridMsgGroupList, true);
            RefreshGroupDataGridIndex();
        }

        private void MenuItemGroupMoveDown_Click(object sender, EventArgs e)
        {
            TempBoxConfigTabWnd9s.MoveDataGridRow(dataGridMsgGroupList, false);
            RefreshGroupDataGridIndex();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // The grid is read before DialogResult is set, so a caller that checks for OK after
            // ShowDialog finds the rebuilt GroupList.
            GetMsgGroupList();
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // A modal form closed this way returns Cancel. _groupList is left as it was passed in.
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The grid has AllowUserToAddRows off, so rows come only from SetGroupList and the menu.
        /// EditOnEnter opens a combo cell as soon as it is entered.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            this.btnOk = new Button();
            this.btnCancel = new Button();
            this.contextMenuStripGroup = new ContextMenuStrip(this.components);
            this.MenuItemGroupAdd = new ToolStripMenuItem();
            this.MenuItemGroupDelete = new ToolStripMenuItem();
            this.MenuItemGroupInsertUp = new ToolStripMenuItem();
            this.MenuItemGroupInsertDown = new ToolStripMenuItem();
            this.MenuItemGroupMoveUp = new ToolStripMenuItem();
            this.MenuItemGroupMoveDown = new ToolStripMenuItem();
            this.dataGridMsgGroupList = new DataGridViewNF();
            this.colMsgGroupIndex = new DataGridViewTextBoxColumn();
            this.colMsgGroupName = new DataGridViewComboBoxColumn();
            this.colMsgGroupFill = new DataGridViewTextBoxColumn();
            this.contextMenuStripGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridMsgGroupList)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOk
            // 
            this.btnOk.Location = new Point(72, 317);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(75, 27);
            this.btnOk.TabIndex = 5;
            this.btnOk.Text = "确定";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new Point(207, 317);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 27);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // contextMenuStripGroup
            // 
            this.contextMenuStripGroup.Items.AddRange(new ToolStripItem[] {
                this.MenuItemGroupAdd,
                this.MenuItemGroupDelete,
                this.MenuItemGroupInsertUp,
                this.MenuItemGroupInsertDown,
                this.MenuItemGroupMoveUp,
                this.MenuItemGroupMoveDown});
            this.contextMenuStripGroup.Name = "contextMenuStripGroup";
            this.contextMenuStripGroup.Size = new Size(125, 136);
            this.contextMenuStripGroup.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripGroup_Opening);
            // 
            // MenuItemGroupAdd
            // 
            this.MenuItemGroupAdd.Name = "MenuItemGroupAdd";
            this.MenuItemGroupAdd.Size = new Size(124, 22);
            this.MenuItemGroupAdd.Text = "添加";
            this.MenuItemGroupAdd.Click += new EventHandler(this.MenuItemGroupAdd_Click);
            // 
            // MenuItemGroupDelete
            // 
            this.MenuItemGroupDelete.Name = "MenuItemGroupDelete";
            this.MenuItemGroupDelete.Size = new Size(124, 22);
            this.MenuItemGroupDelete.Text = "删除";
            this.MenuItemGroupDelete.Click += new EventHandler(this.MenuItemGroupDelete_Click);
            // 
            // MenuItemGroupInsertUp
            // 
            this.MenuItemGroupInsertUp.Name = "MenuItemGroupInsertUp";
            this.MenuItemGroupInsertUp.Size = new Size(124, 22);
            this.MenuItemGroupInsertUp.Text = "向上插入";
            this.MenuItemGroupInsertUp.Click += new EventHandler(this.MenuItemGroupInsertUp_Click);
            // 
            // MenuItemGroupInsertDown
            // 
            this.MenuItemGroupInsertDown.Name = "MenuItemGroupInsertDown";
            this.MenuItemGroupInsertDown.Size = new Size(124, 22);
            this.MenuItemGroupInsertDown.Text = "向下插入";
            this.MenuItemGroupInsertDown.Click += new EventHandler(this.MenuItemGroupInsertDown_Click);
            // 
            // MenuItemGroupMoveUp
            // 
            this.MenuItemGroupMoveUp.Name = "MenuItemGroupMoveUp";
            this.MenuItemGroupMoveUp.Size = new Size(124, 22);
            this.MenuItemGroupMoveUp.Text = "上移";
            this.MenuItemGroupMoveUp.Click += new EventHandler(this.MenuItemGroupMoveUp_Click);
            // 
            // MenuItemGroupMoveDown
            // 
            this.MenuItemGroupMoveDown.Name = "MenuItemGroupMoveDown";
            this.MenuItemGroupMoveDown.Size = new Size(124, 22);
            this.MenuItemGroupMoveDown.Text = "下移";
            this.MenuItemGroupMoveDown.Click += new EventHandler(this.MenuItemGroupMoveDown_Click);
            // 
            // dataGridMsgGroupList
            // 
            this.dataGridMsgGroupList.AllowUserToAddRows = false;
            this.dataGridMsgGroupList.AllowUserToResizeRows = false;
            this.dataGridMsgGroupList.BackgroundColor = Color.FromArgb(240, 240, 240);
            this.dataGridMsgGroupList.bIntervalColor = false;
            this.dataGridMsgGroupList.bNeedDisableGray = false;
            this.dataGridMsgGroupList.bWhetherWrap = DataGridViewTriState.True;
            this.dataGridMsgGroupList.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = Color.FromArgb(232, 232, 232);
            dataGridViewCellStyle1.Font = new Font("微软雅黑", 9F);
            dataGridViewCellStyle1.ForeColor = Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            this.dataGridMsgGroupList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridMsgGroupList.ColumnHeadersHeight = 22;
            this.dataGridMsgGroupList.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridMsgGroupList.Columns.AddRange(new DataGridViewColumn[] {
                this.colMsgGroupIndex,
                this.colMsgGroupName,
                this.colMsgGroupFill});
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = SystemColors.Window;
            dataGridViewCellStyle2.Font = new Font("微软雅黑", 9F);
            dataGridViewCellStyle2.ForeColor = Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle2.SelectionBackColor = Color.FromArgb(255, 170, 5);
            dataGridViewCellStyle2.SelectionForeColor = Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
            this.dataGridMsgGroupList.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridMsgGroupList.EditMode = DataGridViewEditMode.EditOnEnter;
            this.dataGridMsgGroupList.EnableCellValueChanged = true;
            this.dataGridMsgGroupList.EnableHeadersVisualStyles = false;
            this.dataGridMsgGroupList.Font = new Font("微软雅黑", 9F);
            this.dataGridMsgGroupList.GridColor = Color.FromArgb(208, 215, 229);
            this.dataGridMsgGroupList.Location = new Point(1, 1);
            this.dataGridMsgGroupList.Name = "dataGridMsgGroupList";
            this.dataGridMsgGroupList.ReDrawHead = false;
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = SystemColors.Control;
            dataGridViewCellStyle3.Font = new Font("微软雅黑", 9F);
            dataGridViewCellStyle3.ForeColor = Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle3.SelectionBackColor = Color.FromArgb(255, 170, 5);
            dataGridViewCellStyle3.SelectionForeColor = Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.True;
            this.dataGridMsgGroupList.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridMsgGroupList.RowHeadersVisible = false;
            this.dataGridMsgGroupList.RowTemplate.Height = 24;
            this.dataGridMsgGroupList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridMsgGroupList.Size = new Size(355, 312);
            this.dataGridMsgGroupList.TabIndex = 4;
            this.dataGridMsgGroupList.MouseClick += new MouseEventHandler(this.dataGridMsgGroupList_MouseClick);
            // 
            // colMsgGroupIndex
            // 
            this.colMsgGroupIndex.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle4.BackColor = SystemColors.Control;
            this.colMsgGroupIndex.DefaultCellStyle = dataGridViewCellStyle4;
            this.colMsgGroupIndex.HeaderText = "#";
            this.colMsgGroupIndex.Name = "colMsgGroupIndex";
            this.colMsgGroupIndex.ReadOnly = true;
            this.colMsgGroupIndex.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.colMsgGroupIndex.Width = 35;
            // 
            // colMsgGroupName
            // 
            this.colMsgGroupName.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.colMsgGroupName.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
            this.colMsgGroupName.FillWeight = 120F;
            this.colMsgGroupName.HeaderText = "消息组";
            this.colMsgGroupName.Name = "colMsgGroupName";
            // 
            // colMsgGroupFill
            // 
            this.colMsgGroupFill.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.colMsgGroupFill.HeaderText = "";
            this.colMsgGroupFill.Name = "colMsgGroupFill";
            this.colMsgGroupFill.ReadOnly = true;
            this.colMsgGroupFill.Width = 25;
            // 
            // TempBoxGroupListWnd
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(359, 348);
            this.ContextMenuStrip = this.contextMenuStripGroup;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.dataGridMsgGroupList);
            this.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TempBoxGroupListWnd";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "TempBoxGroupListWnd";
            this.Load += new EventHandler(this.TempBoxGroupListWnd_Load);
            this.contextMenuStripGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridMsgGroupList)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
