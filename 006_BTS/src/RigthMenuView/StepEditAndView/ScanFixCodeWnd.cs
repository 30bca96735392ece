/*
 * Collects fixture-code and battery-barcode pairs in a grid, with one row for each channel in
 * listChl, checks them against config, and writes each accepted barcode onto its channel. The
 * caller must assign listChl and config before showing the form, because the Load handler sizes
 * the grid from listChl. OK first validates every row, then GetConfig maps each fixture code
 * through config.ListChlCodeConfig to a channel and stores the filtered barcode. The form closes
 * with IsTrueBarcode true only when both steps pass. Enter is turned into Tab, and releasing Enter
 * in the grid runs the same row checks but only reports problems.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace BTS.RigthMenuView.StepEditAndView
{
    public class ScanFixCodeWnd : Form
    {
        /// <summary>
        /// Result flag read by the caller after the form closes. btnOK_Click sets it true first,
        /// and any failed check, an exception in GetConfig, or Cancel sets it back to false.
        /// </summary>
        bool _isTrueBarcode = false;
        public bool IsTrueBarcode
        {
            get { return _isTrueBarcode; }
            set { _isTrueBarcode = value; }
        }


        /// <summary> 通道配置</summary>
        public List<Common.Channel> listChl;
        /// <summary> 通道条码配置</summary>
        public AutoLine.AutoLineSysConfig config;
        //夹具列表
        private List<string> listFixCode;
        /// <summary>
        /// Both lists are rebuilt on each validation pass to find a fixture code or battery barcode
        /// that appears in more than one row.
        /// </summary>
        private List<string> listBatCode;
        /// <summary>
        /// 构造函数
        /// </summary>
        public ScanFixCodeWnd()
        {
            InitializeComponent();
            Icon = Common.ProgramImage.Icon;
            // Replaces the designer's fixed captions with localized resource strings, so it must
            // run after InitializeComponent has created the controls.
            RefreshLanguage();
        }

        /// <summary>
        /// 切换语言
        /// </summary>
        private void RefreshLanguage()
        {
            Text = Common.Resource.Resource.scanBarcode;
            colChlCode.HeaderText = Common.Resource.Resource.FixCode;
            colBarcode.HeaderText = Common.Resource.Resource.batteryBarcode;
            btnCancel.Text = Common.Resource.Resource.cancel;
            btnOK.Text = Common.Resource.Resource.ok;
        }

        /// <summary>
        /// Runs only after btnOK_Click has validated the rows. For each row with a fixture code it
        /// finds the matching config entry and writes the filtered battery barcode into the listChl
        /// element for that entry's device and channel. The list index is the channel's global
        /// number minus one, so listChl is expected to be ordered by that number.
        /// </summary>
        private void GetConfig()
        {
            try
            {
                foreach (DataGridViewRow row in dataGridViewChlCodeMapping.Rows)
                {
                    if (row.Cells["colChlCode"].Value != null)
                    {
                        foreach (AutoLine.ChlCodeConfig chlCodeConfig in config.ListChlCodeConfig)
                        {
                            if (chlCodeConfig.ChlCode == row.Cells["colChlCode"].Value.ToString())
                            {
                                // With more channels than one device holds, the global number is
                                // used. For example, FixCountEachDev 8, DevID 2, ChlID 3 gives
                                // (2-1)*8+3 = 11, written to listChl[10].
                                if (listChl.Count() > config.FixCountEachDev)
                                {
                                    int chlNumber = (chlCodeConfig.DevID - 1) * config.FixCountEachDev + chlCodeConfig.ChlID;
                                    listChl[chlNumber-1].Barcode = FilterChar(row.Cells["colBarcode"].Value.ToString());
                                    break;
                                }
                                // When all channels fit on one device, ChlID alone is the
                                // position, e.g. ChlID 3 goes to listChl[2].
                                listChl[chlCodeConfig.ChlID-1].Barcode = FilterChar(row.Cells["colBarcode"].Value.ToString());
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception while mapping, such as an index outside listChl, is shown and
                // logged. Clearing the flag stops btnOK_Click from closing the form.
                MessageBox.Show(ex.Message);
                Common.LogFile.LogErr("获取夹具和电池条码配置异常: " + ex.ToString());
                _isTrueBarcode = false;
            }
        }

        /// <summary>
        /// Enter is swallowed and replaced by Tab, so entering a value and pressing Enter moves
        /// focus to the next cell or control.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Return)
            {
                SendKeys.Send("{TAB}");
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Validates the grid, stops at the first rejected row, then maps barcodes through
        /// GetConfig. The form closes only if the flag survives both steps.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            _isTrueBarcode = true;
            // Only the first row must have a fixture code. Later rows without one skip the fixture
            // checks.
            if (dataGridViewChlCodeMapping.Rows[0].Cells["colChlCode"].Value == null)
            {
                _isTrueBarcode = false;
                MessageBox.Show(Common.Resource.Resource.FixCode + " " + Common.Resource.Resource.cannotBeEmpty, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else
            {
                listFixCode = new List<string>();
                listBatCode = new List<string>();
                foreach (DataGridViewRow row in dataGridViewChlCodeMapping.Rows)
                {
                    if (row.Cells["colChlCode"].Value != null)
                    {
                        // isCodeConfigured means the code exists in config. isChlSelected means its channel is one of
                        // the channels in listChl.
                        bool isCodeConfigured = false;
                        bool isChlSelected = false;
                        string chlCode = row.Cells["colChlCode"].Value.ToString();
                        // A fixture code already accepted in an earlier row is rejected.
                        if (listFixCode.Contains(chlCode))
                        {
                            _isTrueBarcode = false;
                            MessageBox.Show(string.Format(Common.Resource.Resource1.scanChlCodeAndBarcodeFormat1, chlCode), Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            break;
                        }
                        string[] codeParts = chlCode.Split('-');
                        // The number after the last '-' is the channel's global number, e.g.
                        // "X-Y-12" gives 12. If that part is not numeric, the row is rejected.
                        int chlNumber;
                        if (!int.TryParse(codeParts[codeParts.Count() - 1], out chlNumber))
                        {
                            _isTrueBarcode = false;
                            MessageBox.Show(string.Format(Common.Resource.Resource1.scanChlCodeAndBarcodeFormat2, chlCode), Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            break;
                        }
                        foreach (AutoLine.ChlCodeConfig chlCodeConfig in config.ListChlCodeConfig)
                        {
                            if (chlCodeConfig.ChlCode == chlCode)
                            {
                                isCodeConfigured = true;
                                foreach (Common.Channel channel in listChl)
                                {
                                    // A config match is not enough; the code's number must also
                                    // equal the global number of a channel in listChl. For
                                    // example, with FixCountEachDev 8, "A-B-11" matches the
                                    // channel with DevID 2 and ChlID 3.
                                    if ((channel.DevID - 1) * config.FixCountEachDev + channel.ChlID == chlNumber)
                                    {
                                        isChlSelected = true;
                                        listFixCode.Add(chlCode);
                                        break;
                                    }
                                }
                                if (!isChlSelected)
                                {
                                    _isTrueBarcode = false;
                                    MessageBox.Show(string.Format(Common.Resource.Resource1.scanChlCodeAndBarcodeFormat2, chlCode), Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    break;
                                }
                            }
                        }
                        // No config entry has this exact code.
                        if (!isCodeConfigured)
                        {
                            _isTrueBarcode = false;
                            MessageBox.Show(string.Format(Common.Resource.Resource1.scanChlCodeAndBarcodeFormat3, chlCode), Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            break;
                        }
                    }
                    // Battery barcodes are checked for duplicates on every row, including rows
                    // without a fixture code.
                    if (row.Cells["colBarCode"].Value != null)
                    {
                        string batCode = row.Cells["colBarCode"].Value.ToString();
                        if (listBatCode.Contains(batCode))
                        {
                            _isTrueBarcode = false;
                            MessageBox.Show(string.Format(Common.Resource.Resource1.scanChlCodeAndBarcodeFormat4, batCode), Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            break;
                        }
                        listBatCode.Add(batCode);
                    }
                }
            }
            // GetConfig can still clear the flag if mapping throws, so the flag is tested again
            // before closing.
            if (_isTrueBarcode)
            {
                GetConfig();
                if (_isTrueBarcode)
                {
                    Close();
                }
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Tells the caller that no barcodes were accepted. Any Barcode values already written
            // by an earlier GetConfig are not undone here.
            _isTrueBarcode = false;
            Close();
        }

        /// <summary>
        /// Adds one blank row for each channel. Users cannot add or delete rows, so this sets the
        /// number of pairs that can be entered.
        /// </summary>
        private void ScanChlCodeAndBarcode_Load(object sender, EventArgs e)
        {
            for (int i = 0; i < listChl.Count(); i++)
            {
                dataGridViewChlCodeMapping.Rows.Add();
                dataGridViewChlCodeMapping.Rows[i].Height = 45;
            }
        }

        /// <summary>
        /// When Enter is released in the grid, this repeats btnOK_Click's checks and shows the
        /// first problem found. It neither changes the result flag nor closes the form.
        /// </summary>
        private void dataGridViewChlCodeMapping_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyData == Keys.Return)
                {
                    if (dataGridViewChlCodeMapping.Rows[0].Cells["colChlCode"].Value == null)
                    {
                        MessageBox.Show(Common.Resource.Resource.FixCode + " " + Common.Resource.Resource.cannotBeEmpty, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                    else
                    {
                        listFixCode = new List<string>();
                        listBatCode = new List<string>();
                        foreach (DataGridViewRow row in dataGridViewChlCodeMapping.Rows)
                        {
                            if (row.Cells["colChlCode"].Value != null)
                            {
                                bool isCodeConfigured = false;
                                bool isChlSelected = false;
                                string chlCode = row.Cells["colChlCode"].Value.ToString();
                                if (listFixCode.Contains(chlCode))
                                {
                                    MessageBox.Show(string.Format(Common.Resource.Resource1.scanChlCodeAndBarcodeFormat1, chlCode), Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    break;
                                }
                                string[] codeParts = chlCode.Split('-');
                                // Unlike the TryParse in btnOK_Click, a non-numeric suffix makes
                                // int.Parse throw a FormatException. The catch below then shows
                                // the exception message instead of the format-2 error.
                                int chlNumber = int.Parse(codeParts[codeParts.Count() - 1]);
                                foreach (AutoLine.ChlCodeConfig chlCodeConfig in config.ListChlCodeConfig)
                                {
                                    if (chlCodeConfig.ChlCode == chlCode)
                                    {
                                        isCodeConfigured = true;
                                        foreach (Common.Channel channel in listChl)
                                        {
                                            if ((channel.DevID - 1) * config.FixCountEachDev + channel.ChlID == chlNumber)
                                            {
                                                isChlSelected = true;
                                                listFixCode.Add(chlCode);
                                                break;
                                            }
                                        }
                                        if (!isChlSelected)
                                        {
                                            MessageBox.Show(string.Format(Common.Resource.Resource1.scanChlCodeAndBarcodeFormat2, chlCode), Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                            break;
                                        }
                                    }
                                }
                                if (!isCodeConfigured)
                                {
                                    MessageBox.Show(string.Format(Common.Resource.Resource1.scanChlCodeAndBarcodeFormat3, chlCode), Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    break;
                                }
                            }
                            if (row.Cells["colBarCode"].Value != null)
                            {
                                string batCode = row.Cells["colBarCode"].Value.ToString();
                                if (listBatCode.Contains(batCode))
                                {
                                    MessageBox.Show(string.Format(Common.Resource.Resource1.scanChlCodeAndBarcodeFormat4, batCode), Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    break;
                                }
                                listBatCode.Add(batCode);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions from the checks, such as the parse failure, are shown and logged. The
                // result flag is left unchanged.
                MessageBox.Show(ex.Message);
                Common.LogFile.LogErr("获取夹具和电池条码配置异常: " + ex.ToString());
            }
        }

        /// <summary>
        /// Returns the first run of ASCII letters, digits, hyphens or characters in the 一 to 龥
        /// range, and an empty string if there is none. For example, " AB-12 #" gives "AB-12". Text
        /// after the first disallowed character is dropped.
        /// </summary>
        private static string FilterChar(string inputValue)
        {
            if (Regex.IsMatch(inputValue, "[A-Za-z0-9一-龥-]+"))
            {
                return Regex.Match(inputValue, "[A-Za-z0-9一-龥-]+").Value;
            }
            return "";
        }

        /// <summary>
        /// Disposes the designer container when the form is disposed, then lets Form release the
        /// rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the grid, its two text columns and the OK and Cancel buttons, and wires their
        /// events. The column names "colChlCode" and "colBarcode" are the keys the handlers use to
        /// read cells. RefreshLanguage later replaces the fixed captions set here.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            dataGridViewChlCodeMapping = new CommonCtrl.DataGridViewNF();
            colChlCode = new DataGridViewTextBoxColumn();
            colBarcode = new DataGridViewTextBoxColumn();
            btnCancel = new Button();
            btnOK = new Button();
            ((ISupportInitialize)dataGridViewChlCodeMapping).BeginInit();
            SuspendLayout();
            dataGridViewChlCodeMapping.AllowUserToAddRows = false;
            dataGridViewChlCodeMapping.AllowUserToDeleteRows = false;
            dataGridViewChlCodeMapping.AllowUserToResizeColumns = false;
            dataGridViewChlCodeMapping.AllowUserToResizeRows = false;
            dataGridViewChlCodeMapping.BackgroundColor = System.Drawing.Color.FromArgb(240, 240, 240);
            dataGridViewChlCodeMapping.bIntervalColor = false;
            dataGridViewChlCodeMapping.bNeedDisableGray = false;
            dataGridViewChlCodeMapping.bWhetherWrap = DataGridViewTriState.True;
            dataGridViewChlCodeMapping.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle.BackColor = System.Drawing.Color.FromArgb(232, 232, 232);
            dataGridViewCellStyle.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            dataGridViewCellStyle.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle.WrapMode = DataGridViewTriState.True;
            dataGridViewChlCodeMapping.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle;
            dataGridViewChlCodeMapping.ColumnHeadersHeight = 40;
            dataGridViewChlCodeMapping.Columns.AddRange(new DataGridViewColumn[] { colChlCode, colBarcode });
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(255, 170, 5);
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
            dataGridViewChlCodeMapping.DefaultCellStyle = dataGridViewCellStyle2;
            dataGridViewChlCodeMapping.EnableHeadersVisualStyles = false;
            dataGridViewChlCodeMapping.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewChlCodeMapping.GridColor = System.Drawing.Color.FromArgb(208, 215, 229);
            dataGridViewChlCodeMapping.Location = new System.Drawing.Point(12, 12);
            dataGridViewChlCodeMapping.MultiSelect = false;
            dataGridViewChlCodeMapping.Name = "dataGridViewChlCodeMapping";
            dataGridViewChlCodeMapping.ReDrawHead = false;
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(255, 170, 5);
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.True;
            dataGridViewChlCodeMapping.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            dataGridViewChlCodeMapping.RowHeadersVisible = false;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            dataGridViewChlCodeMapping.RowsDefaultCellStyle = dataGridViewCellStyle4;
            dataGridViewChlCodeMapping.RowTemplate.Height = 45;
            dataGridViewChlCodeMapping.RowTemplate.Resizable = DataGridViewTriState.False;
            dataGridViewChlCodeMapping.Size = new System.Drawing.Size(540, 606);
            dataGridViewChlCodeMapping.TabIndex = 1;
            dataGridViewChlCodeMapping.KeyUp += new KeyEventHandler(dataGridViewChlCodeMapping_KeyUp);
            colChlCode.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            colChlCode.HeaderText = "夹具条码";
            colChlCode.Name = "colChlCode";
            colChlCode.SortMode = DataGridViewColumnSortMode.NotSortable;
            colBarcode.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            colBarcode.HeaderText = "电池条码";
            colBarcode.Name = "colBarcode";
            btnCancel.AccessibleRole = AccessibleRole.PushButton;
            btnCancel.Anchor = AnchorStyles.Bottom;
            btnCancel.Location = new System.Drawing.Point(344, 626);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(75, 23);
            btnCancel.TabIndex = 21;
            btnCancel.Text = "取消";
            btnCancel.Click += new EventHandler(btnCancel_Click);
            btnOK.AccessibleRole = AccessibleRole.PushButton;
            btnOK.Anchor = AnchorStyles.Bottom;
            btnOK.Location = new System.Drawing.Point(124, 626);
            btnOK.Name = "btnOK";
            btnOK.Size = new System.Drawing.Size(75, 23);
            btnOK.TabIndex = 20;
            btnOK.Text = "确定";
            btnOK.Click += new EventHandler(btnOK_Click);
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(564, 661);
            Controls.Add(btnCancel);
            Controls.Add(btnOK);
            Controls.Add(dataGridViewChlCodeMapping);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "ScanFixCodeWnd";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "录入条码";
            Load += new EventHandler(ScanChlCodeAndBarcode_Load);
            ((ISupportInitialize)dataGridViewChlCodeMapping).EndInit();
            ResumeLayout(false);
        }

        private IContainer components;

        /// <summary>
        /// Grid of fixture code and battery barcode pairs. Its row count is set in the Load handler
        /// from listChl.
        /// </summary>
        private CommonCtrl.DataGridViewNF dataGridViewChlCodeMapping;

        private DataGridViewTextBoxColumn colChlCode;

        private DataGridViewTextBoxColumn colBarcode;

        private Button btnCancel;

        private Button btnOK;
    }
}
