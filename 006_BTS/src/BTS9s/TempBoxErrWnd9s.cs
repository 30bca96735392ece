/*
 * Shows a list of temperature-box configuration errors in a read-only grid, one row per error with
 * a 1-based number, a type text and a message. The list arrives through the constructor or
 * ShowErr, and Init sets the grid's row count from it. The grid runs in virtual mode, so it stores
 * no values and pulls each cell through CellValueNeeded as it paints. ShowErr can place the window
 * over a parent control and shows it without blocking. Resizing keeps the OK button horizontally
 * centred.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Common;
using Common.Resource;
using BTS9;

namespace BTS.BTS9s
{
    public class TempBoxErrWnd9s : Form
    {
        private IContainer components;
        private Panel paneBody;
        private Button btnOK;
        private Panel panel1;
        private CommonCtrl.DataGridViewNF dataGridView1;
        private DataGridViewTextBoxColumn colIndex;
        private DataGridViewTextBoxColumn colType;
        private DataGridViewTextBoxColumn colErr;

        /// <summary>
        /// The form keeps a reference to the caller's list rather than a copy, and every cell
        /// lookup reads from it.
        /// </summary>
        private List<TempBoxConfigError> _listErr = new List<TempBoxConfigError>();

        public TempBoxErrWnd9s()
        {
            InitializeComponent();
            RefreshLanguage();

            Icon = Common.ProgramImage.Icon;
        }

        public TempBoxErrWnd9s(List<TempBoxConfigError> listErr)
        {
            InitializeComponent();
            RefreshLanguage();

            Icon = Common.ProgramImage.Icon;

            // Init is not called here; the Load handler sets the row count from this list.
            _listErr = listErr;
        }

        private void TempBoxErrWnd9s_Load(object sender, EventArgs e)
        {
            Init();
        }

        public void TempBoxErrWnd9s_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        private void TempBoxErrWnd9s_SizeChanged(object sender, EventArgs e)
        {
            try
            {
                // Centres the button within the form's width, for example Width 700 and button 84
                // give x = 308.
                int x = (Width - btnOK.Width) / 2;
                btnOK.Location = new System.Drawing.Point(x, btnOK.Location.Y);
            }
            catch(Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        private void Init()
        {
            // The row count is the only thing set, because in virtual mode the grid asks for each
            // cell through CellValueNeeded. An empty list gives zero rows.
            dataGridView1.RowCount = _listErr.Count;
        }

        private void RefreshLanguage()
        {
            this.Text = Common.Resource.Resource.tempboxConfigCheckResult;// "温箱配置检查结果";
            colType.HeaderText = Common.Resource.Resource.valueType;// "参数类型";
            colErr.HeaderText = Common.Resource.Resource.errorMsg;// "错误信息";

            btnOK.Text = Common.Resource.Resource.ok;// "确定";
        }

        public void ShowErr(List<TempBoxConfigError> listErr, Control ctrParent, bool bCenter = true)
        {
            try
            {
                _listErr = listErr;
                Init();

                // Manual positioning lets the computed Location take effect. When bCenter is
                // false, the form keeps whatever Location it already has.
                this.StartPosition = FormStartPosition.Manual;
                if(bCenter)
                {
                    // For a parent at (100, 50) that is 800 by 600, and a form that is 400 by 300,
                    // the form is placed at (300, 200).
                    this.Location = new System.Drawing.Point(ctrParent.Location.X + (ctrParent.Width - this.Width) / 2,
                        ctrParent.Location.Y + (ctrParent.Height - this.Height) / 2);
                }

                this.Show();
                this.Activate();
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        private void dataGridView1_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0 || e.ColumnIndex < 0)
                {
                    return;
                }

                int listCount = _listErr.Count;
                // Skips rows beyond the list, for example when the row count no longer matches the
                // list.
                if(e.RowIndex >= listCount)
                {
                    return;
                }

                var err = this._listErr[e.RowIndex];
                if (e.ColumnIndex == colIndex.Index)
                {
                    // The first list entry, at row 0, shows "1".
                    e.Value = (e.RowIndex + 1).ToString();
                }
                else if (e.ColumnIndex == colType.Index)
                {
                    e.Value = TempBoxEnum.Text(err.ErrorType);
                }
                else if(e.ColumnIndex == colErr.Index)
                {
                    e.Value = err.ErrMsg;
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        private void dataGridView1_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            //防崩溃，不记日志
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            Close();
            DialogResult = DialogResult.OK;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and wires the grid's CellValueNeeded and DataError handlers, with
        /// VirtualMode set to true.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle headerStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle cellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle rowHeaderStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle indexStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle typeStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle errStyle = new DataGridViewCellStyle();
            this.paneBody = new Panel();
            this.panel1 = new Panel();
            this.dataGridView1 = new CommonCtrl.DataGridViewNF();
            this.colIndex = new DataGridViewTextBoxColumn();
            this.colType = new DataGridViewTextBoxColumn();
            this.colErr = new DataGridViewTextBoxColumn();
            this.btnOK = new Button();
            this.paneBody.SuspendLayout();
            this.panel1.SuspendLayout();
            ((ISupportInitialize)this.dataGridView1).BeginInit();
            this.SuspendLayout();
            // 
            // paneBody
            // 
            this.paneBody.BackColor = SystemColors.Control;
            this.paneBody.Controls.Add(this.panel1);
            this.paneBody.Controls.Add(this.btnOK);
            this.paneBody.Dock = DockStyle.Fill;
            this.paneBody.Location = new Point(10, 10);
            this.paneBody.Margin = new Padding(0);
            this.paneBody.Name = "paneBody";
            this.paneBody.Size = new Size(652, 402);
            this.paneBody.TabIndex = 72;
            // 
            // panel1
            // 
            this.panel1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.panel1.BackColor = SystemColors.Window;
            this.panel1.BorderStyle = BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.dataGridView1);
            this.panel1.Location = new Point(14, 13);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(623, 341);
            this.panel1.TabIndex = 80;
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dataGridView1.BackgroundColor = SystemColors.Window;
            this.dataGridView1.bIntervalColor = false;
            this.dataGridView1.bNeedDisableGray = false;
            this.dataGridView1.BorderStyle = BorderStyle.None;
            this.dataGridView1.bWhetherWrap = DataGridViewTriState.True;
            this.dataGridView1.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            headerStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            headerStyle.BackColor = Color.FromArgb(232, 232, 232);
            headerStyle.Font = new Font("微软雅黑", 9F);
            headerStyle.ForeColor = Color.FromArgb(36, 47, 68);
            headerStyle.SelectionBackColor = SystemColors.Highlight;
            headerStyle.SelectionForeColor = SystemColors.HighlightText;
            headerStyle.WrapMode = DataGridViewTriState.True;
            this.dataGridView1.ColumnHeadersDefaultCellStyle = headerStyle;
            this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new DataGridViewColumn[] {
            this.colIndex,
            this.colType,
            this.colErr});
            cellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            cellStyle.BackColor = SystemColors.Window;
            cellStyle.Font = new Font("微软雅黑", 9F);
            cellStyle.ForeColor = Color.FromArgb(36, 47, 68);
            cellStyle.SelectionBackColor = Color.FromArgb(255, 170, 5);
            cellStyle.SelectionForeColor = Color.FromArgb(36, 47, 68);
            cellStyle.WrapMode = DataGridViewTriState.False;
            this.dataGridView1.DefaultCellStyle = cellStyle;
            this.dataGridView1.EditMode = DataGridViewEditMode.EditOnEnter;
            this.dataGridView1.EnableCellValueChanged = true;
            this.dataGridView1.EnableHeadersVisualStyles = false;
            this.dataGridView1.Font = new Font("微软雅黑", 9F);
            this.dataGridView1.GridColor = Color.FromArgb(208, 215, 229);
            this.dataGridView1.Location = new Point(1, 1);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReDrawHead = false;
            this.dataGridView1.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            rowHeaderStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            rowHeaderStyle.BackColor = SystemColors.Control;
            rowHeaderStyle.Font = new Font("微软雅黑", 9F);
            rowHeaderStyle.ForeColor = Color.FromArgb(36, 47, 68);
            rowHeaderStyle.SelectionBackColor = Color.FromArgb(255, 170, 5);
            rowHeaderStyle.SelectionForeColor = Color.FromArgb(36, 47, 68);
            rowHeaderStyle.WrapMode = DataGridViewTriState.True;
            this.dataGridView1.RowHeadersDefaultCellStyle = rowHeaderStyle;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.RowHeadersWidth = 20;
            this.dataGridView1.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridView1.RowTemplate.Height = 25;
            this.dataGridView1.RowTemplate.Resizable = DataGridViewTriState.False;
            this.dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new Size(619, 337);
            this.dataGridView1.TabIndex = 3;
            this.dataGridView1.VirtualMode = true;
            this.dataGridView1.CellValueNeeded += new DataGridViewCellValueEventHandler(this.dataGridView1_CellValueNeeded);
            this.dataGridView1.DataError += new DataGridViewDataErrorEventHandler(this.dataGridView1_DataError);
            // 
            // colIndex
            // 
            indexStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.colIndex.DefaultCellStyle = indexStyle;
            this.colIndex.HeaderText = "#";
            this.colIndex.Name = "colIndex";
            this.colIndex.ReadOnly = true;
            this.colIndex.Width = 50;
            // 
            // colType
            // 
            typeStyle.ForeColor = Color.Red;
            typeStyle.SelectionForeColor = Color.Red;
            this.colType.DefaultCellStyle = typeStyle;
            this.colType.HeaderText = "参数类型";
            this.colType.Name = "colType";
            this.colType.ReadOnly = true;
            this.colType.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.colType.Width = 120;
            // 
            // colErr
            // 
            this.colErr.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            errStyle.ForeColor = Color.Red;
            errStyle.SelectionForeColor = Color.Red;
            this.colErr.DefaultCellStyle = errStyle;
            this.colErr.HeaderText = "错误信息";
            this.colErr.Name = "colErr";
            this.colErr.ReadOnly = true;
            this.colErr.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // btnOK
            // 
            this.btnOK.AccessibleRole = AccessibleRole.PushButton;
            this.btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btnOK.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnOK.Location = new Point(274, 367);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(84, 28);
            this.btnOK.TabIndex = 55;
            this.btnOK.Text = "确定";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // TempBoxErrWnd9s
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = SystemColors.Control;
            this.ClientSize = new Size(672, 422);
            this.Controls.Add(this.paneBody);
            this.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.ForeColor = SystemColors.ControlText;
            this.MinimumSize = new Size(360, 360);
            this.Name = "TempBoxErrWnd9s";
            this.Padding = new Padding(10);
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "温箱配置检查结果";
            this.FormClosing += new FormClosingEventHandler(this.TempBoxErrWnd9s_FormClosing);
            this.Load += new EventHandler(this.TempBoxErrWnd9s_Load);
            this.SizeChanged += new EventHandler(this.TempBoxErrWnd9s_SizeChanged);
            this.paneBody.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((ISupportInitialize)this.dataGridView1).EndInit();
            this.ResumeLayout(false);
        }
    }
}
