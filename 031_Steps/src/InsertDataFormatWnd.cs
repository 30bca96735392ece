/*
 * Edits how a numeric value is written: the write method, byte order, data type, special
 * conversion type, and integer and decimal lengths. The caller sets DataContentType, InsertFormat
 * and EnableEdit before showing the form. Load copies InsertFormat into the controls through
 * SetValue. OK calls GetValue, which builds and validates a new InsertDataFormat, replaces
 * InsertFormat and sets IsChanged. Each option sits on its own row in a flow panel, and hiding a
 * row triggers the panel's Layout handler, which shrinks the panel and the form by the heights of
 * the hidden rows. FIXNUMBER content shows the length rows, while any other content type shows the
 * special conversion row instead.
 */
using System;
using System.Windows.Forms;
using CommonCtrl;
using Common;
using Common.Resource;

namespace Steps
{
    public partial class InsertDataFormatWnd : Form
    {
        #region 字段
        /// <summary>
        /// Set only by GetValue: true when there was no previous format or the new one does not
        /// Equal it.
        /// </summary>
        private bool _isChanged;
        /// <summary>
        /// Decides which rows SetValue, RefreshIntegerAndDecimalControl and GetValue use; only
        /// FIXNUMBER turns on the length rows and their checks.
        /// </summary>
        private AdapterEnum.DataContentTypes _dataContentType;
        /// <summary>
        /// Read by SetValue when the form loads, and replaced by a fresh object on every successful
        /// GetValue. Callers keep their old reference unchanged.
        /// </summary>
        private InsertDataFormat _insertFormat = new InsertDataFormat(AdapterEnum.DataContentTypes.NUMBER);
        /// <summary>
        /// Read only in Load and SetValue, so it must be set before the form is shown.
        /// </summary>
        private bool _enableEdit = true;

        public bool IsChanged
        {
            get { return _isChanged; }
            set { _isChanged = value; }
        }
        public bool EnableEdit
        {
            get { return _enableEdit; }
            set { _enableEdit = value; }
        }
        public InsertDataFormat InsertFormat
        {
            get { return _insertFormat; }
            set { _insertFormat = value; }
        }
        public AdapterEnum.DataContentTypes DataContentType
        {
            get { return _dataContentType; }
            set { _dataContentType = value; }
        }
        #endregion 字段

        #region 窗口
        public InsertDataFormatWnd()
        {
            InitializeComponent();
            // Runs after InitializeComponent so the resource strings replace the designer's texts.
            // Init follows so the combo items come from the same localized AdapterEnum.Text
            // values.
            RefreshLanguage();
            Init();

            Icon = ProgramImage.Icon;
        }
        private void InsertDataFormatWnd_Load(object sender, EventArgs e)
        {
            // SetValue runs first so that, when editing is off, the disabling below comes after
            // every Enabled assignment SetValue makes.
            SetValue();
            if (!_enableEdit)
            {
                ExternalAdapterWnd.SetControlEnable(this.flowLayoutPanel1, _enableEdit);
                // The checkbox and OK button are set separately from the flow panel call; btnOK is
                // not inside that panel.
                checkBoxContain.Enabled = _enableEdit;
                btnOK.Enabled = _enableEdit;
            }
        }
        /// <summary>
        /// Height of the flow panel with every row visible, taken in Init before any row is hidden;
        /// FlowLayoutPanelLayout subtracts the hidden rows from it.
        /// </summary>
        private int _initHeight;
        public void InsertDataFormatWnd_FormClosing(object sender, FormClosingEventArgs e)
        {
        }
        #endregion

        #region 方法
        /// <summary>
        /// Overwrites the designer texts with resource strings. The checkbox tooltip repeats its
        /// own label text.
        /// </summary>
        private void RefreshLanguage()
        {
            this.Text = Resource.InsertDataFormat;
            lblEndianType.Text = Resource.Order;
            lblDataType.Text = Resource.dataType;
            lblSpecifyTransferType.Text = Resource.SpecifyParseType;
            checkBoxCurrSave.Text = Resource.DataConvertASCII;
            lblWriteType.Text = Resource.WriteMethod;
            lblIntegerLen.Text = Resource.IntegerLen;
            this.toolTip1.SetToolTip(lblIntegerLen, Resource.IntegerLenTip);
            checkBoxContain.Text = Resource.ContainNegativeSign;
            this.toolTip1.SetToolTip(checkBoxContain, checkBoxContain.Text);
            lblDecimalLen.Text = Resource.decimalPoint;
            btnOK.Text = Resource.ok;
            btnCancel.Text = Resource.cancel;
        }
        /// <summary>
        /// Width of the negative-sign checkbox as laid out by the designer, captured once in Init
        /// and reused whenever that row is laid out again.
        /// </summary>
        private int nCheckBoxContainWidth;
        private void Init()
        {
            // Captured while all seven rows are still visible, before panelCurrSave is hidden at
            // the end of this method.
            _initHeight = flowLayoutPanel1.Height;

            nCheckBoxContainWidth = this.checkBoxContain.Width;

            // Places the checkbox at the right edge of the row and lets the text box fill the gap.
            // With designer sizes 401 − 76 = 325, which is above 195 + 25. The checkbox goes to X
            // 325 and the text box width becomes 325 − 195 − 5 = 125. If the row were too narrow,
            // the text box would shrink to 25 and the checkbox would be pushed past the panel's
            // right edge.
            int nIntegerLenWidth = panelIntegerLen.Width - nCheckBoxContainWidth;
            if (nIntegerLenWidth <= txtIntegerLen.Location.X + 25)
            {
                txtIntegerLen.Width = 25;
                checkBoxContain.Location = new System.Drawing.Point(this.panelIntegerLen.Right, this.checkBoxContain.Location.Y);
            }
            else
            {
                checkBoxContain.Location = new System.Drawing.Point(panelIntegerLen.Width - nCheckBoxContainWidth, this.checkBoxContain.Location.Y);
                txtIntegerLen.Width = Math.Max(checkBoxContain.Location.X - txtIntegerLen.Location.X - 5, 25);
            }


            this.comboBoxEndianType.Items.Clear();
            foreach (AdapterEnum.EndianTypes type in AdapterEnum.DefaultEndianTypes)
            {
                this.comboBoxEndianType.Items.Add(AdapterEnum.Text(type));
            }
            // Selecting index 0 gives each combo a valid text before SetValue runs, so GetValue
            // can parse it even when InsertFormat is null.
            this.comboBoxEndianType.SelectedIndex = 0;
            this.comboBoxDataType.Items.Clear();
            foreach (AdapterEnum.DataTypes type in AdapterEnum.DefaultDataTypes)
            {
                this.comboBoxDataType.Items.Add(AdapterEnum.Text(type));
            }
            this.comboBoxDataType.SelectedIndex = 0;
            this.comboBoxSpecifyTransferType.Items.Clear();
            foreach (AdapterEnum.SpecialEndianTypes type in AdapterEnum.DefaultSpecialEndianTypes64)
            {
                this.comboBoxSpecifyTransferType.Items.Add(AdapterEnum.Text(type));
            }
            this.comboBoxSpecifyTransferType.SelectedIndex = 0;
            this.comboBoxWriteType.Items.Clear();
            foreach (AdapterEnum.WriteTypes type in AdapterEnum.DefaultWriteTypes)
            {
                this.comboBoxWriteType.Items.Add(AdapterEnum.Text(type));
            }
            this.comboBoxWriteType.SelectedIndex = 0;
            // This row is never made visible again in this form, so its height is always
            // subtracted from the layout.
            panelCurrSave.Visible = false;
        }

        private void flowLayoutPanel1_Layout(object sender, LayoutEventArgs e)
        {
            FlowLayoutPanelLayout(this.flowLayoutPanel1, _initHeight);
        }
        /// <summary>
        /// Sums the heights of hidden children and sets the panel to the initial height minus that
        /// sum. The form height changes by the same delta, and the buttons, anchored to the bottom
        /// of the fill-docked body, follow it. Example: initial height 230 with the 32-pixel
        /// endianness and save rows hidden gives 166. If the panel was at 230, the form shrinks by
        /// 64.
        /// </summary>
        private void FlowLayoutPanelLayout(FlowLayoutPanel flowLayoutPanel, int nInitHeight)
        {
            try
            {
                int nHideHeight = 0; //隐藏控件的高度
                foreach (Control ctrl in flowLayoutPanel1.Controls)
                {
                    if (!ctrl.Visible)
                    {
                        nHideHeight += ctrl.Height;
                    }
                }
                int nOffsetHeight = nInitHeight - nHideHeight - flowLayoutPanel.Height;
                flowLayoutPanel.Height = nInitHeight - nHideHeight;
                this.Height = this.Height + nOffsetHeight;//窗口高度+偏移量
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Signed types show the negative-sign checkbox and repeat Init's placement. Unsigned types
        /// clear and hide it, and widen the integer text box to the decimal box's width (200 in the
        /// designer) so the two line up.
        /// </summary>
        private void RefreshPanelIntegerLenLayout(AdapterEnum.DataTypes type)
        {
            try
            {
                if (AdapterEnum.IsSigned(type))
                {
                    checkBoxContain.Visible = true;
                    int nIntegerLenWidth = panelIntegerLen.Width - nCheckBoxContainWidth;
                    if (nIntegerLenWidth <= txtIntegerLen.Location.X + 25)
                    {
                        txtIntegerLen.Width = 25;
                        checkBoxContain.Location = new System.Drawing.Point(this.panelIntegerLen.Right, this.checkBoxContain.Location.Y);
                    }
                    else
                    {
                        checkBoxContain.Location = new System.Drawing.Point(panelIntegerLen.Width - nCheckBoxContainWidth, this.checkBoxContain.Location.Y);
                        txtIntegerLen.Width = Math.Max(checkBoxContain.Location.X - txtIntegerLen.Location.X - 5, 25);
                    }
                }
                else
                {
                    checkBoxContain.Checked = false;
                    checkBoxContain.Visible = false;
                    txtIntegerLen.Width = txtDecimalLen.Width;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        private void comboBoxWriteType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                AdapterEnum.GetWriteTypes(comboBoxWriteType.Text);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// Also fires when SetValue assigns the combo's text, so the length rows follow the chosen
        /// data type.
        /// </summary>
        private void comboBoxDataType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                AdapterEnum.DataTypes dataType = AdapterEnum.GetDataTypes(comboBoxDataType.Text);
                RefreshIntegerAndDecimalControl(dataType);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        private void comboBoxSpecifyTransferType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                AdapterEnum.SpecialEndianTypes type = AdapterEnum.GetSpecialEndianTypes(comboBoxSpecifyTransferType.Text);
                // Any special conversion other than DEFAULT hides the byte-order row. Hiding it
                // triggers a flow layout and the form shrinks.
                if (type != AdapterEnum.SpecialEndianTypes.DEFAULT)
                {
                    panelEndianType.Visible = false;
                    comboBoxEndianType.Enabled = false;
                }
                else
                {
                    panelEndianType.Visible = true;
                    comboBoxEndianType.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// Does nothing unless the content type is FIXNUMBER. Float types show both length rows.
        /// Integer types show only the first row, relabel it as a string length, clear its tooltip
        /// and empty the decimal text so no stale value is saved. Types that are neither keep the
        /// current visibility but still re-lay out the integer row.
        /// </summary>
        private void RefreshIntegerAndDecimalControl(AdapterEnum.DataTypes dataType)
        {
            if (_dataContentType != AdapterEnum.DataContentTypes.FIXNUMBER)
            {
                return;
            }
            if (AdapterEnum.IsFloat(dataType))
            {
                panelIntegerLen.Visible = true;
                panelDecimalLen.Visible = true;
                lblIntegerLen.Text = Resource.IntegerLen;
                this.toolTip1.SetToolTip(lblIntegerLen, Resource.IntegerLenTip);
            }
            else if (AdapterEnum.IsInteger(dataType))
            {
                panelIntegerLen.Visible = true;
                panelDecimalLen.Visible = false;
                lblIntegerLen.Text = Resource.StringLen;
                txtDecimalLen.Text = string.Empty;
                this.toolTip1.SetToolTip(lblIntegerLen, string.Empty);
            }
            RefreshPanelIntegerLenLayout(dataType);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            string strErr;
            // On failure the message is shown and the dialog stays open with InsertFormat
            // untouched.
            if (!GetValue(out strErr))
            {
                MessageBox.Show(strErr);
                return;
            }
            this.Close();
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
            this.DialogResult = DialogResult.Cancel;
        }
        /// <summary>
        /// For FIXNUMBER this hides the special conversion row and forces it back to DEFAULT. The
        /// DEFAULT check in SetValue then leaves the byte-order row visible.
        /// </summary>
        private void SetPanelSpecifyTransferTypeControl()
        {
            if (_dataContentType == AdapterEnum.DataContentTypes.FIXNUMBER)
            {
                panelSpecifyTransferType.Visible = false;
                comboBoxSpecifyTransferType.Text = AdapterEnum.Text(AdapterEnum.SpecialEndianTypes.DEFAULT);
            }
            else
            {
                panelSpecifyTransferType.Visible = true;
            }
        }
        /// <summary>
        /// 设置显示值
        /// </summary>
        public void SetValue()
        {
            try
            {
                // Sets first-pass visibility by content type. Later steps in this method can
                // override the byte-order row.
                if (_dataContentType == AdapterEnum.DataContentTypes.FIXNUMBER)
                {
                    panelIntegerLen.Visible = true;
                    panelDecimalLen.Visible = true;
                    comboBoxWriteType.Enabled = _enableEdit;
                    panelEndianType.Visible = false;
                    comboBoxEndianType.Enabled = false;
                }
                else
                {
                    panelIntegerLen.Visible = false;
                    panelDecimalLen.Visible = false;
                    comboBoxWriteType.Enabled = false;
                    panelEndianType.Visible = true;
                    comboBoxEndianType.Enabled = _enableEdit;
                }

                // With no format, the controls keep the defaults Init selected, and the special
                // conversion and length refresh steps below are skipped.
                if (_insertFormat == null)
                {
                    return;
                }
                // Assigning Text selects the matching item by its localized label, which can raise
                // the change handlers. The explicit calls further down settle the final row state
                // either way.
                comboBoxEndianType.Text = AdapterEnum.Text(_insertFormat.EndianType);

                comboBoxDataType.Text = AdapterEnum.Text(_insertFormat.DataType);
                comboBoxSpecifyTransferType.Text = AdapterEnum.Text(_insertFormat.SpecifyParseType);
                comboBoxWriteType.Text = AdapterEnum.Text(_insertFormat.WriteType);
                checkBoxContain.Checked = _insertFormat.IsContainNegativeSign;
                txtDecimalLen.Text = _insertFormat.DecimalLen;
                txtIntegerLen.Text = _insertFormat.IntegerLen;

                SetPanelSpecifyTransferTypeControl();
                RefreshIntegerAndDecimalControl(_insertFormat.DataType);
                // Reads back the combo rather than _insertFormat, because
                // SetPanelSpecifyTransferTypeControl may just have reset it to DEFAULT.
                AdapterEnum.SpecialEndianTypes type = AdapterEnum.GetSpecialEndianTypes(comboBoxSpecifyTransferType.Text);
                if (type != AdapterEnum.SpecialEndianTypes.DEFAULT)
                {
                    panelEndianType.Visible = false;
                    comboBoxEndianType.Enabled = false;
                }
                else
                {
                    panelEndianType.Visible = true;
                    comboBoxEndianType.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 获取控件数据
        /// </summary>
        public bool GetValue(out string strErr)
        {
            strErr = string.Empty;
            try
            {
                // Builds a new object rather than editing _insertFormat, so a failed check leaves
                // the stored format unchanged.
                InsertDataFormat insertFormat = new InsertDataFormat(AdapterEnum.DataContentTypes.NUMBER);
                insertFormat.WriteType = AdapterEnum.GetWriteTypes(comboBoxWriteType.Text);
                insertFormat.EndianType = AdapterEnum.GetEndianTypes(comboBoxEndianType.Text);
                insertFormat.DataType = AdapterEnum.GetDataTypes(comboBoxDataType.Text);
                insertFormat.SpecifyParseType = AdapterEnum.GetSpecialEndianTypes(comboBoxSpecifyTransferType.Text);
                insertFormat.IsContainNegativeSign = checkBoxContain.Checked;
                string strCheckErr;
                // The shared type check runs before the length checks, and its message is returned
                // as is.
                if (!insertFormat.CheckDataType(out strCheckErr))
                {
                    strErr = strCheckErr;
                    return false;
                }
                // Length fields are copied only for FIXNUMBER. For other content types they keep
                // whatever the constructor gives them.
                if (_dataContentType == AdapterEnum.DataContentTypes.FIXNUMBER)
                {
                    if (AdapterEnum.IsFloat(insertFormat.DataType))
                    {
                        // Empty lengths are rejected only for the NORMAL write method. Other write
                        // methods accept and store empty text.
                        if (string.IsNullOrWhiteSpace(txtIntegerLen.Text) && insertFormat.WriteType == AdapterEnum.WriteTypes.NORMAL)
                        {
                            strErr = string.Format(Resource1.empty, lblIntegerLen.Text);
                            return false;
                        }
                        if (string.IsNullOrWhiteSpace(txtDecimalLen.Text) && insertFormat.WriteType == AdapterEnum.WriteTypes.NORMAL)
                        {
                            strErr = string.Format(Resource1.empty, lblDecimalLen.Text);
                            return false;
                        }
                        insertFormat.IntegerLen = txtIntegerLen.Text;
                        insertFormat.DecimalLen = txtDecimalLen.Text;
                    }
                    else
                    {
                        // Data types that are neither float nor integer skip the empty check but
                        // still copy the integer length text.
                        if (AdapterEnum.IsInteger(insertFormat.DataType) && string.IsNullOrWhiteSpace(txtIntegerLen.Text) && insertFormat.WriteType == AdapterEnum.WriteTypes.NORMAL)
                        {
                            strErr = string.Format(Resource1.empty, lblIntegerLen.Text);
                            return false;
                        }
                        insertFormat.IntegerLen = txtIntegerLen.Text;
                    }
                }
                // Relies on InsertDataFormat.Equals. Cancelling never calls this, so IsChanged
                // keeps its earlier value.
                _isChanged = _insertFormat == null || !_insertFormat.Equals(insertFormat);
                _insertFormat = insertFormat;
                return true;
            }
            catch (Exception ex)
            {
                // The full exception text goes back to the caller, and OK shows it in a message
                // box.
                strErr = ex.ToString();
                LogFile.LogErr(ex.ToString());
                return false;
            }
        }
        #endregion
    }
}
