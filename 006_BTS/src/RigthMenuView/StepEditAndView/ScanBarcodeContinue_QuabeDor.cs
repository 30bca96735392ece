/*
 * Lists one grid row per channel in listChl and checks the battery barcode scanned into each row
 * against the barcode stored in the database. The caller must set listChl before the form loads.
 * Row i always stands for listChl[i], and the OK handler relies on this to look up each stored
 * barcode. The dialog returns DialogResult.OK only when every row matches; the first failure shows
 * an error and keeps the dialog open.
 */
using Common;
using Common.Resource;
using CommonCtrl;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace BTS.RigthMenuView.StepEditAndView
{
    public class ScanBarcodeContinue_QuabeDor : Form
    {
        private SysConfigParam _sysConfig = new SysConfigParam();

        public SysConfigParam SysConfig
        {
            get { return _sysConfig; }
            set { _sysConfig = value; }
        }


        /// <summary>
        /// Its order fixes the row order of the grid.
        /// </summary>
        public List<Channel> listChl;

        private System.ComponentModel.IContainer components;
        private DataGridViewNF dataGridViewScanBarcodeContinue;
        private Button btnCancel;
        private Button btnOK;
        private DataGridViewTextBoxColumn ColDevID;
        private DataGridViewTextBoxColumn ColUnitID;
        private DataGridViewTextBoxColumn colChlID;
        private DataGridViewTextBoxColumn colBarcode;

        public ScanBarcodeContinue_QuabeDor()
        {
            // RefreshLanguage must run after this, because the controls whose texts it sets are
            // created here.
            InitializeComponent();
            Icon = ProgramImage.Icon;
            RefreshLanguage();
        }

        //刷新语言
        private void RefreshLanguage()
        {
            // Replaces the designer's literal texts with localized resource strings.
            Text = Resource.ScanBarcodeContinue;
            colBarcode.HeaderText = Resource.batteryBarcode;
            ColDevID.HeaderText = Resource.devID;
            ColUnitID.HeaderText = Resource.unitID;
            colChlID.HeaderText = Resource.chlID;
            
            btnCancel.Text = Resource.cancel;
            btnOK.Text = Resource.ok;
        }


        private void ScanChlCodeAndBarcode_Load(object sender, EventArgs e)
        {
            // Rows are added in list order, so row index i matches listChl[i]; a null list throws
            // here.
            for (int i = 0; i < listChl.Count(); i++)
            {
                dataGridViewScanBarcodeContinue.Rows.Add();
                dataGridViewScanBarcodeContinue.Rows[i].Height = 45;
                dataGridViewScanBarcodeContinue.Rows[i].Cells[ColDevID.Index].Value = listChl[i].DevID;
                dataGridViewScanBarcodeContinue.Rows[i].Cells[ColUnitID.Index].Value = listChl[i].UnitID;
                dataGridViewScanBarcodeContinue.Rows[i].Cells[colChlID.Index].Value = listChl[i].ChlID;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                foreach (DataGridViewRow dgvRow in dataGridViewScanBarcodeContinue.Rows)
                {
                    // Only an untouched null cell counts as empty; rows are reported with 1-based
                    // numbers, e.g. row index 0 shows as 1.
                    if (dgvRow.Cells[colBarcode.Index].Value == null)
                    {
                        MessageBox.Show(string.Format(ResourceN.scanChlCodeAndBarcodeFormat1, dgvRow.Index + 1, Resource.batteryBarcode, Resource.cannotBeEmpty),
                            Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    string barcode = dgvRow.Cells[colBarcode.Index].Value.ToString();
                    string mySqlBarcode = Common.MySql.GetBarcode(listChl[dgvRow.Index]);
                    // Plain string equality, so any case or spacing difference counts as a
                    // mismatch.
                    if (mySqlBarcode != barcode)
                    {
                        MessageBox.Show(string.Format(ResourceN.barcodeDiff, dgvRow.Index + 1, listChl[dgvRow.Index].devUnitChl_ID_ToString(), Resource.batteryBarcode, mySqlBarcode),
                            Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }

                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                // Database or other errors leave the dialog open and log the full exception.
                MessageBox.Show(ex.Message);
                LogFile.LogErr("验证接续扫码异常: " + ex.ToString());
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closing a modal dialog this way reports DialogResult.Cancel.
            Close();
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
        /// Users cannot add, delete or sort rows, which keeps each row aligned with its listChl
        /// entry; only the barcode column is editable.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle headerStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle defaultStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle rowHeaderStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle rowsStyle = new DataGridViewCellStyle();
            dataGridViewScanBarcodeContinue = new DataGridViewNF();
            ColDevID = new DataGridViewTextBoxColumn();
            ColUnitID = new DataGridViewTextBoxColumn();
            colChlID = new DataGridViewTextBoxColumn();
            colBarcode = new DataGridViewTextBoxColumn();
            btnCancel = new Button();
            btnOK = new Button();
            ((System.ComponentModel.ISupportInitialize)dataGridViewScanBarcodeContinue).BeginInit();
            SuspendLayout();
            // 
            // dataGridViewScanBarcodeContinue
            // 
            dataGridViewScanBarcodeContinue.AllowUserToAddRows = false;
            dataGridViewScanBarcodeContinue.AllowUserToDeleteRows = false;
            dataGridViewScanBarcodeContinue.AllowUserToResizeColumns = false;
            dataGridViewScanBarcodeContinue.AllowUserToResizeRows = false;
            dataGridViewScanBarcodeContinue.BackgroundColor = Color.FromArgb(240, 240, 240);
            dataGridViewScanBarcodeContinue.bIntervalColor = false;
            dataGridViewScanBarcodeContinue.bNeedDisableGray = false;
            dataGridViewScanBarcodeContinue.bWhetherWrap = DataGridViewTriState.True;
            dataGridViewScanBarcodeContinue.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            headerStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            headerStyle.BackColor = Color.FromArgb(232, 232, 232);
            headerStyle.Font = new Font("微软雅黑", 15F, FontStyle.Regular, GraphicsUnit.Point, 134);
            headerStyle.ForeColor = Color.FromArgb(36, 47, 68);
            headerStyle.SelectionBackColor = SystemColors.Highlight;
            headerStyle.SelectionForeColor = SystemColors.HighlightText;
            headerStyle.WrapMode = DataGridViewTriState.True;
            dataGridViewScanBarcodeContinue.ColumnHeadersDefaultCellStyle = headerStyle;
            dataGridViewScanBarcodeContinue.ColumnHeadersHeight = 40;
            dataGridViewScanBarcodeContinue.Columns.AddRange(new DataGridViewColumn[] { ColDevID, ColUnitID, colChlID, colBarcode });
            defaultStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            defaultStyle.BackColor = SystemColors.Window;
            defaultStyle.Font = new Font("微软雅黑", 9F);
            defaultStyle.ForeColor = Color.FromArgb(36, 47, 68);
            defaultStyle.SelectionBackColor = Color.FromArgb(255, 170, 5);
            defaultStyle.SelectionForeColor = Color.FromArgb(36, 47, 68);
            defaultStyle.WrapMode = DataGridViewTriState.False;
            dataGridViewScanBarcodeContinue.DefaultCellStyle = defaultStyle;
            dataGridViewScanBarcodeContinue.EnableCellValueChanged = true;
            dataGridViewScanBarcodeContinue.EnableHeadersVisualStyles = false;
            dataGridViewScanBarcodeContinue.Font = new Font("微软雅黑", 9F);
            dataGridViewScanBarcodeContinue.GridColor = Color.FromArgb(208, 215, 229);
            dataGridViewScanBarcodeContinue.Location = new Point(12, 12);
            dataGridViewScanBarcodeContinue.MultiSelect = false;
            dataGridViewScanBarcodeContinue.Name = "dataGridViewScanBarcodeContinue";
            dataGridViewScanBarcodeContinue.ReDrawHead = false;
            rowHeaderStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            rowHeaderStyle.BackColor = SystemColors.Control;
            rowHeaderStyle.Font = new Font("微软雅黑", 9F);
            rowHeaderStyle.ForeColor = Color.FromArgb(36, 47, 68);
            rowHeaderStyle.SelectionBackColor = Color.FromArgb(255, 170, 5);
            rowHeaderStyle.SelectionForeColor = Color.FromArgb(36, 47, 68);
            rowHeaderStyle.WrapMode = DataGridViewTriState.True;
            dataGridViewScanBarcodeContinue.RowHeadersDefaultCellStyle = rowHeaderStyle;
            dataGridViewScanBarcodeContinue.RowHeadersVisible = false;
            rowsStyle.Font = new Font("微软雅黑", 15F, FontStyle.Regular, GraphicsUnit.Point, 134);
            dataGridViewScanBarcodeContinue.RowsDefaultCellStyle = rowsStyle;
            dataGridViewScanBarcodeContinue.RowTemplate.Height = 45;
            dataGridViewScanBarcodeContinue.RowTemplate.Resizable = DataGridViewTriState.False;
            dataGridViewScanBarcodeContinue.Size = new Size(540, 638);
            dataGridViewScanBarcodeContinue.TabIndex = 0;
            // 
            // ColDevID
            // 
            ColDevID.HeaderText = "设备号";
            ColDevID.Name = "ColDevID";
            ColDevID.ReadOnly = true;
            ColDevID.SortMode = DataGridViewColumnSortMode.NotSortable;
            ColDevID.Width = 80;
            // 
            // ColUnitID
            // 
            ColUnitID.HeaderText = "单元号";
            ColUnitID.Name = "ColUnitID";
            ColUnitID.ReadOnly = true;
            ColUnitID.SortMode = DataGridViewColumnSortMode.NotSortable;
            ColUnitID.Width = 80;
            // 
            // colChlID
            // 
            colChlID.HeaderText = "通道号";
            colChlID.Name = "colChlID";
            colChlID.ReadOnly = true;
            colChlID.SortMode = DataGridViewColumnSortMode.NotSortable;
            colChlID.Width = 80;
            // 
            // colBarcode
            // 
            colBarcode.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            colBarcode.HeaderText = "电池条码";
            colBarcode.Name = "colBarcode";
            colBarcode.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // btnCancel
            // 
            btnCancel.AccessibleRole = AccessibleRole.PushButton;
            btnCancel.Anchor = AnchorStyles.Bottom;
            btnCancel.Location = new Point(364, 656);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(75, 27);
            btnCancel.TabIndex = 19;
            btnCancel.Text = "取消";
            btnCancel.Click += new EventHandler(btnCancel_Click);
            // 
            // btnOK
            // 
            btnOK.AccessibleRole = AccessibleRole.PushButton;
            btnOK.Anchor = AnchorStyles.Bottom;
            btnOK.Location = new Point(144, 656);
            btnOK.Name = "btnOK";
            btnOK.Size = new Size(75, 27);
            btnOK.TabIndex = 18;
            btnOK.Text = "确定";
            btnOK.Click += new EventHandler(btnOK_Click);
            // 
            // ScanBarcodeContinue_QuabeDor
            // 
            AutoScaleMode = AutoScaleMode.None;
            ClientSize = new Size(564, 691);
            Controls.Add(dataGridViewScanBarcodeContinue);
            Controls.Add(btnCancel);
            Controls.Add(btnOK);
            Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "ScanBarcodeContinue_QuabeDor";
            StartPosition = FormStartPosition.CenterParent;
            Text = "扫码接续";
            Load += new EventHandler(ScanChlCodeAndBarcode_Load);
            ((System.ComponentModel.ISupportInitialize)dataGridViewScanBarcodeContinue).EndInit();
            ResumeLayout(false);
        }
    }
}
