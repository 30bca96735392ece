/*
 * Lets the user edit one AdapterCheck: whether a check is applied, its type, which bytes it
 * covers, and where and how the result is written. The constructor fills every drop-down through
 * Init, and `_isPlcWrite` decides whether each list gets all its options or a single fixed one.
 * Load copies `_checkInfo` into the controls with SetValue, so CheckInfo and EnableEdit must be
 * set before the form is shown. Change handlers keep the enabled state of dependent inputs in
 * step, and the CRC parameter group is shown only for CRC types, with the form shrinking by that
 * group's height otherwise. OK runs GetValue, which validates the inputs, builds a new
 * AdapterCheck, and sets IsChanged by comparing it with the old one.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Common;
using Resource = Common.Resource;

namespace Steps
{
    public partial class AdapterCheckWnd : Form
    {
        #region 变量
        /// <summary>
        /// Written only by GetValue. It becomes true when there was no previous CheckInfo or when
        /// the new settings are not Equals to it.
        /// </summary>
        private bool _isChanged = false;    //是否已发生改变
        public bool IsChanged { get { return _isChanged; } set { _isChanged = value; } }
        /// <summary>
        /// Read by SetValue, SetGroupBoxCheckEnabled, SetEndEnabled and RefreshCrcInfo. When false,
        /// every input stays disabled, so the dialog only displays the settings.
        /// </summary>
        public bool EnableEdit { get { return _enableEdit; } set { _enableEdit = value; } }
        private bool _enableEdit = true;

        /// <summary>
        /// True from the start of the constructor until the end of Load. Only
        /// checkBoxCheckFlag_CheckValueChanged consults it, because SetValue already applies the
        /// enabled state itself.
        /// </summary>
        private bool _isLoading;    //是窗体加载过程中产生值切换事件
        /// <summary>
        /// Chosen by the constructor argument. When true, Init loads the full position, write-type
        /// and byte-order lists. When false, each list holds one entry and the end-byte radio stays
        /// disabled.
        /// </summary>
        private bool _isPlcWrite;   //是否是位置校验结果
        public AdapterCheck CheckInfo { get { return _checkInfo; } set { _checkInfo = value; } }
        /// <summary>
        /// Callers may replace this with null. SetValue then shows checking as off, and GetValue
        /// treats any saved result as a change.
        /// </summary>
        private AdapterCheck _checkInfo = new AdapterCheck();
        /// <summary>
        /// Full height with the CRC group visible. RefreshHeight subtracts that group's height from
        /// it for non-CRC types.
        /// </summary>
        private int _initHeight;    //窗体初始高度
        #endregion

        #region 初始化
        /// <summary>
        /// _isLoading is set first because Init's SelectedIndex assignments raise change events.
        /// InitializeComponent must run before RefreshLanguage and Init, since both of them touch
        /// the controls.
        /// </summary>
        public AdapterCheckWnd(bool bWriteType = false)
        {
            _isLoading = true;
            _isPlcWrite = bWriteType;
            InitializeComponent();
            RefreshLanguage();
            this.Init();
            this.Icon = ProgramImage.Icon;
        }

        /// <summary>
        /// The caller has had the chance to assign CheckInfo and EnableEdit after construction, so
        /// the stored settings are applied here rather than in the constructor.
        /// </summary>
        private void AdapterCheckWnd_Load(object sender, EventArgs e)
        {
            this.SetValue();
            this.checkBoxCheckFlag.Enabled = _enableEdit;
            this._isLoading = false;
        }

        /// <summary>
        /// 窗体关闭时发生
        /// </summary>
        public void AdapterCheckWnd_FormClosing(object sender, FormClosingEventArgs e)
        {
        }
        #endregion

        #region 界面操作
        /// <summary>
        /// 刷新多国语言
        /// </summary>
        private void RefreshLanguage()
        {
            // Replaces the designer's fixed captions with localized resource strings.
            this.Text = Resource.Resource.CrcSet;
            this.checkBoxCheckFlag.Text = Resource.Resource.Crc;
            this.lblCheckType.Text = Resource.Resource.CrcType;
            this.lblStartByte.Text = Resource.Resource.StartByte;
            // The same hint is attached to the start label, the end radio and the data group box.
            this.toolTip1.SetToolTip(lblStartByte, Resource.Resource.ReqDataContainHeadDataTail);
            this.checkBoxEndByte.Text = Resource.Resource.EndByte;
            this.toolTip1.SetToolTip(checkBoxEndByte, Resource.Resource.ReqDataContainHeadDataTail);
            this.checkBoxLen.Text = Resource.Resource.ByteLength;
            this.lblCheckResultInsertPos.Text = Resource.Resource.CrcResultInsertPos;
            this.lblWriteType.Text = Resource.Resource.WriteMethod;

            this.groupBoxCheckData.Text = Resource.Resource.verifyData;
            this.toolTip1.SetToolTip(groupBoxCheckData, Resource.Resource.ReqDataContainHeadDataTail);
            this.lblEndianType.Text = Resource.Resource.Order;

            this.groupBoxCheckResult.Text = Resource.Resource.CheckResultData;
            // Overwrites the caption set a few lines above. This is the caption shown, and
            // GetValue also puts it in its empty-field message.
            this.lblCheckResultInsertPos.Text = Resource.Resource.WritePos;

            this.lblPolyText.Text = Resource.Resource.PolyText;  // "多项式公式";
            this.lblWidth.Text = Resource.Resource.CrcWidth;      // "宽度";
            // "(HEX)" is appended because these boxes take hexadecimal digits and are shown in hex
            // by RefreshCrcInfo.
            this.lblPoly.Text = Resource.Resource.Poly + "(HEX)"; // "多项式(HEX)";
            this.lblInit.Text = Resource.Resource.CrcInit + "(HEX)";      // "初始值(HEX)";
            this.lblXorOut.Text = Resource.Resource.XorOut + "(HEX)";   // "结果异或值(HEX)";
            this.checkBoxRefin.Text = Resource.Resource.Refin;         // "输入反转";
            this.checkBoxRefout.Text = Resource.Resource.Refout;       // "输出反转";

            this.btnOK.Text = Resource.Resource.ok;
            this.btnCancel.Text = Resource.Resource.cancel;
        }

        /// <summary>
        /// 初始化
        /// </summary>
        private void Init()
        {
            // Captured before SelectedIndex = 0 below fires
            // comboBoxCheckType_SelectedIndexChanged, which calls RefreshHeight and needs this
            // value.
            _initHeight = this.Height;

            comboBoxCheckType.Items.Clear();
            // Items are stored as display text only, and every later lookup maps text back to an
            // enum. AdapterEnum.Text and the Get* parsers must therefore round-trip.
            foreach (AdapterEnum.CheckTypes v in AdapterEnum.DefaultCheckTypes)
            {
                comboBoxCheckType.Items.Add(AdapterEnum.Text(v));
            }
            // Fires the type handler, which fills or clears the CRC group and resizes the form.
            comboBoxCheckType.SelectedIndex = 0;

            comboBoxStartByte.Items.Clear();
            comboBoxEndByte.Items.Clear();
            comboBoxWriteType.Items.Clear();
            comboBoxCheckResultInsertPos.Items.Clear();
            comboBoxEndianType.Items.Clear();
            if (_isPlcWrite)
            {
                foreach (AdapterEnum.CheckPosTypes v in AdapterEnum.DefaultCheckPosTypes)
                {
                    comboBoxStartByte.Items.Add(AdapterEnum.Text(v));
                }
                foreach (AdapterEnum.CheckPosTypes v in AdapterEnum.DefaultCheckPosTypes)
                {
                    comboBoxEndByte.Items.Add(AdapterEnum.Text(v));
                }
                foreach (AdapterEnum.WriteTypes v in AdapterEnum.DefaultWriteTypes)
                {
                    comboBoxWriteType.Items.Add(AdapterEnum.Text(v));
                }
                foreach (AdapterEnum.CheckPosTypes v in AdapterEnum.DefaultCheckResultPosTypes)
                {
                    comboBoxCheckResultInsertPos.Items.Add(AdapterEnum.Text(v));
                }
                foreach (AdapterEnum.EndianTypes v in AdapterEnum.DefaultEndianTypes)
                {
                    comboBoxEndianType.Items.Add(AdapterEnum.Text(v));
                }
            }
            else
            {
                // Outside PLC-write mode, each list gets one fixed entry, so the user cannot pick
                // another range, write type or byte order.
                comboBoxStartByte.Items.Add(AdapterEnum.Text(AdapterEnum.CheckPosTypes.AllCmdData));
                comboBoxEndByte.Items.Add(AdapterEnum.Text(AdapterEnum.CheckPosTypes.AllCmdData));
                this.checkBoxEndByte.Enabled = false;
                comboBoxWriteType.Items.Add(AdapterEnum.Text(AdapterEnum.WriteTypes.None));
                comboBoxCheckResultInsertPos.Items.Add(AdapterEnum.Text(AdapterEnum.CheckPosTypes.AllCmdData));
                comboBoxEndianType.Items.Add(AdapterEnum.Text(AdapterEnum.EndianTypes.BigEndian));
            }

            // Each assignment fires that combo's SelectedIndexChanged handler, which enables the
            // matching numeric box or clears it.
            comboBoxStartByte.SelectedIndex = 0;
            comboBoxEndByte.SelectedIndex = 0;
            comboBoxWriteType.SelectedIndex = 0;
            comboBoxCheckResultInsertPos.SelectedIndex = 0;
            // On a DropDownList combo, setting Text selects the item with that text, here the only
            // or the listed big-endian entry.
            comboBoxEndianType.Text = AdapterEnum.Text(AdapterEnum.EndianTypes.BigEndian);
        }

        /// <summary>
        /// Crc选择发生改变
        /// </summary>
        private void checkBoxCheckFlag_CheckValueChanged(object sender, EventArgs e)
        {
            try
            {
                // During loading SetValue calls SetGroupBoxCheckEnabled itself, so this call is
                // skipped to avoid running it twice.
                if (_isLoading)
                {
                    return;
                }
                this.SetGroupBoxCheckEnabled();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Crc类型发生改变
        /// </summary>
        private void comboBoxCheckType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The displayed text is mapped back to a check type, and RefreshCrcInfo then fills
                // the CRC fields for it.
                AdapterEnum.CheckTypes type = AdapterEnum.GetCrcTypes(comboBoxCheckType.Text);
                this.RefreshCrcInfo(type);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        
        /// <summary>
        /// 校验长度改变
        /// </summary>
        private void checkBoxLen_CheckedChanged(object sender, EventArgs e)
        {
            // Length and end byte are radio-style boxes, so both handlers read checkBoxEndByte.
            // Checked end byte enables the end inputs and disables length, and the reverse when it
            // is unchecked.
            SetEndEnabled(checkBoxEndByte.Checked);
        }
        
        /// <summary>
        /// 结束字节复选框改变
        /// </summary>
        private void checkBoxEndByte_CheckedChanged(object sender, EventArgs e)
        {
            SetEndEnabled(checkBoxEndByte.Checked);
        }
        
        /// <summary>
        /// 起始字节选择发生改变
        /// </summary>
        private void comboBoxStartByte_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Wired only to comboBoxStartByte, so the cast holds. A position type that needs
                // no number disables the offset box and empties it, so GetValue saves an empty
                // Start.
                AdapterEnum.CheckPosTypes type = AdapterEnum.GetCheckPosTypes(((ComboBox)sender).Text);
                this.txtStartByte.Enabled = AdapterEnum.IsNeedInputCheckPosTypes(type);
                if (!this.txtStartByte.Enabled)
                {
                    this.txtStartByte.Text = string.Empty;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        
        /// <summary>
        /// 结束字节选择发生改变
        /// </summary>
        private void comboBoxEndByte_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Same rule as the start combo, applied to the end-byte offset box.
                AdapterEnum.CheckPosTypes type = AdapterEnum.GetCheckPosTypes(((ComboBox)sender).Text);
                this.txtEndByte.Enabled = AdapterEnum.IsNeedInputCheckPosTypes(type);
                if (!this.txtEndByte.Enabled)
                {
                    this.txtEndByte.Text = string.Empty;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        
        /// <summary>
        /// 校验结果插入位置改变
        /// </summary>
        private void comboBoxCheckResultInsertPos_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Same rule, applied to the result insert offset.
                AdapterEnum.CheckPosTypes type = AdapterEnum.GetCheckPosTypes(((ComboBox)sender).Text);
                this.txtCheckResultInsertPos.Enabled = AdapterEnum.IsNeedInputCheckPosTypes(type);
                if (!this.txtCheckResultInsertPos.Enabled)
                {
                    this.txtCheckResultInsertPos.Text = string.Empty;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// On a validation failure the message is shown and the dialog stays open with the user's
        /// input intact. Only a successful GetValue replaces CheckInfo.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            string strErr;
            if (!this.GetValue(out strErr))
            {
                MessageBox.Show(strErr);
                return;
            }
            this.Close();
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// CheckInfo and IsChanged are left as they were.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
            this.DialogResult = DialogResult.Cancel;
        }
        #endregion

        #region 私有函数
        /// <summary>
        /// 刷新高度
        /// </summary>
        private void RefreshHeight(bool bCrc)
        {
            // bCrc comes from RefreshCrcInfo. The CRC group sits at the bottom of the form, so
            // dropping its height from the form hides that band.
            if (bCrc)
            {
                this.Height = _initHeight;
            }
            else
            {
                // Example: the group is 190 high in the designer, so an initial height of 575
                // becomes 385.
                this.Height = _initHeight - this.groupBoxCrcInfo.Height;
            }
        }

        /// <summary>
        /// When checking is on, each control follows EnableEdit, and offset boxes depend on their
        /// combo's position type. When it is off, everything is disabled. Either way the CRC
        /// parameter fields end up disabled. SetValue calls RefreshCrcInfo before this, so those
        /// fields stay disabled until a later check-type change re-enables them per GetAllowEdit.
        /// </summary>
        private void SetGroupBoxCheckEnabled()
        {
            if (this.checkBoxCheckFlag.Checked)
            {
                this.comboBoxCheckType.Enabled = this._enableEdit;
                this.comboBoxWriteType.Enabled = this._enableEdit;
                this.comboBoxCheckResultInsertPos.Enabled = this._enableEdit;
                this.comboBoxEndianType.Enabled = this._enableEdit;
                this.comboBoxStartByte.Enabled = this._enableEdit;
                this.checkBoxLen.Enabled = this._enableEdit;
                this.checkBoxEndByte.Enabled = this._enableEdit;
                if (this._enableEdit)
                {
                    this.txtCheckResultInsertPos.Enabled = AdapterEnum.IsNeedInputCheckPosTypes(AdapterEnum.GetCheckPosTypes(this.comboBoxCheckResultInsertPos.Text));
                    this.txtStartByte.Enabled = AdapterEnum.IsNeedInputCheckPosTypes(AdapterEnum.GetCheckPosTypes(this.comboBoxStartByte.Text));
                }
                else
                {
                    this.txtCheckResultInsertPos.Enabled = false;
                    this.txtStartByte.Enabled = false;
                }
                // Runs after checkBoxEndByte has been enabled, so the end and length inputs follow
                // the current radio choice.
                SetEndEnabled(this.checkBoxEndByte.Checked);
                if (!_isPlcWrite)
                {
                    // Applied after SetEndEnabled so that outside PLC-write mode the end radio
                    // stays locked even while checking is on.
                    this.checkBoxEndByte.Enabled = false;
                }
            }
            else
            {
                this.comboBoxCheckType.Enabled = false;
                this.comboBoxWriteType.Enabled = false;
                this.comboBoxCheckResultInsertPos.Enabled = false;
                this.comboBoxEndianType.Enabled = false;
                this.comboBoxStartByte.Enabled = false;
                this.checkBoxLen.Enabled = false;
                this.checkBoxEndByte.Enabled = false;
                this.txtCheckResultInsertPos.Enabled = false;
                this.txtStartByte.Enabled = false;
                this.comboBoxEndByte.Enabled = false;
                this.txtEndByte.Enabled = false;
                this.txtLen.Enabled = false;
            }
            this.SetCrcInfoEnabled(false);
        }

        private void SetCrcInfoEnabled(bool bEnabled)
        {
            this.txtPolyText.Enabled = bEnabled;
            this.txtWidth.Enabled = bEnabled;
            this.txtPoly.Enabled = bEnabled;
            this.txtInit.Enabled = bEnabled;
            this.txtXorOut.Enabled = bEnabled;
            this.checkBoxRefin.Enabled = bEnabled;
            this.checkBoxRefout.Enabled = bEnabled;
        }
        /// <summary>
        /// bEnabled true enables the end combo and offset box and disables length, and false does
        /// the reverse. Neither path looks at the end combo's position type.
        /// </summary>
        private void SetEndEnabled(bool bEnabled)
        {
            if (_enableEdit)
            {
                this.comboBoxEndByte.Enabled = bEnabled;
                this.txtEndByte.Enabled = bEnabled;
                this.txtLen.Enabled = !bEnabled;
            }
            else
            {
                this.comboBoxEndByte.Enabled = false;
                this.txtEndByte.Enabled = false;
                this.txtLen.Enabled = false;
            }
        }

        /// <summary>
        /// 刷新Crc信息
        /// </summary>
        private void RefreshCrcInfo(AdapterEnum.CheckTypes t)
        {
            // CRC types show the group filled from AdapterEnum's parameters. Other types hide it
            // and blank every field, so nothing stale remains.
            bool bCrc = AdapterEnum.IsCrc(t);
            if (bCrc)
            {
                this.groupBoxCrcInfo.Visible = true;
                ulong poly = AdapterEnum.GetPoly(t);
                int width = AdapterEnum.GetWidth(t);
                this.txtPolyText.Text = AdapterEnum.GetPolyText(width, poly);
                // The polynomial formula is also set as a tooltip because the read-only box may be
                // too narrow to show it.
                this.toolTip1.SetToolTip(this.lblPolyText, this.txtPolyText.Text);
                this.toolTip1.SetToolTip(this.txtPoly, this.txtPolyText.Text);
                this.txtWidth.Text = width.ToString();
                // Hex digits are the CRC width rounded up to whole bytes, times two. Width 16
                // gives (15/8+1)*2 = 4, so "X4" and 0x8005 shows "8005". Width 8 gives 2 digits
                // and width 32 gives 8.
                string strFormat = string.Format("X{0}", ((width - 1) / 8 + 1) * 2);
                this.txtPoly.Text = poly.ToString(strFormat);
                this.txtInit.Text = (AdapterEnum.GetInit(t)).ToString(strFormat);
                this.txtXorOut.Text = (AdapterEnum.GetXorOut(t)).ToString(strFormat);
                this.checkBoxRefin.Checked = AdapterEnum.GetRefin(t);
                this.checkBoxRefout.Checked = AdapterEnum.GetRefout(t);
                bool bAllowEdit = AdapterEnum.GetAllowEdit(t);
                // A read-only dialog overrides the type's own permission to edit its parameters.
                if (!_enableEdit)
                {
                    bAllowEdit = false;
                }
                this.SetCrcInfoEnabled(bAllowEdit);
            }
            else
            {
                this.groupBoxCrcInfo.Visible = false;
                this.toolTip1.SetToolTip(this.lblPolyText, string.Empty);
                this.toolTip1.SetToolTip(this.txtPoly, string.Empty);
                this.txtPolyText.Text = string.Empty;
                this.txtWidth.Text = string.Empty;
                this.txtPoly.Text = string.Empty;
                this.txtInit.Text = string.Empty;
                this.txtXorOut.Text = string.Empty;
                this.checkBoxRefin.Checked = false;
                this.checkBoxRefout.Checked = false;
            }
            // Resizing comes last so the height matches the group's new visibility.
            this.RefreshHeight(bCrc);
        }
        /// <summary>
        /// 将Crc信息显示在界面上
        /// </summary>
        public void SetValue()
        {
            try
            {
                // With no settings, checking is shown as off and all dependent inputs are
                // disabled.
                if (_checkInfo == null)
                {
                    this.checkBoxCheckFlag.Checked = false;
                    this.SetGroupBoxCheckEnabled();
                    return;
                }
                this.checkBoxCheckFlag.Checked = _checkInfo.IsCheck;
                // Each offset text is set before its combo. If setting the combo changes the
                // selection, the handler then clears the offset when that position type takes no
                // number.
                this.comboBoxCheckType.Text = AdapterEnum.Text(_checkInfo.CheckType);
                this.txtStartByte.Text = _checkInfo.Start;
                this.comboBoxStartByte.Text = AdapterEnum.Text(_checkInfo.StartPosType);
                this.checkBoxEndByte.Checked = _checkInfo.EndEnabled;
                this.txtEndByte.Text = _checkInfo.End;
                this.comboBoxEndByte.Text = AdapterEnum.Text(_checkInfo.EndPosType);
                this.txtLen.Text = _checkInfo.Len;
                this.comboBoxWriteType.Text = AdapterEnum.Text(_checkInfo.WriteType);
                this.comboBoxCheckResultInsertPos.Text = AdapterEnum.Text(_checkInfo.ResultInsertPosType);
                this.txtCheckResultInsertPos.Text = _checkInfo.ResultInsertPos;
                this.comboBoxEndianType.Text = AdapterEnum.Text(_checkInfo.EndianType);
                // Called directly because setting the check-type text fires no event when it
                // already matches the current selection.
                this.RefreshCrcInfo(_checkInfo.CheckType);
                this.SetGroupBoxCheckEnabled();

                // Only in edit mode are disabled offset boxes emptied. In read-only mode
                // everything is disabled, so the stored values are kept for display.
                if (_enableEdit)
                {
                    if (!this.txtCheckResultInsertPos.Enabled)
                    {
                        this.txtCheckResultInsertPos.Text = string.Empty;
                    }
                    if (!this.txtStartByte.Enabled)
                    {
                        this.txtStartByte.Text = string.Empty;
                    }
                    if (!this.txtEndByte.Enabled)
                    {
                        this.txtEndByte.Text = string.Empty;
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// 将界面上的校验设置信息保存到内存
        /// </summary>
        public bool GetValue(out string strErr)
        {
            // Settings are read from the controls into a new object, checked, and only then
            // stored. On any failure CheckInfo and IsChanged are left unchanged.
            strErr = string.Empty;
            try
            {
                AdapterCheck info = new AdapterCheck();
                info.IsCheck = this.checkBoxCheckFlag.Checked;
                info.CheckType = AdapterEnum.GetCrcTypes(this.comboBoxCheckType.Text);
                info.StartPosType = AdapterEnum.GetCheckPosTypes(this.comboBoxStartByte.Text);
                info.EndEnabled = this.checkBoxEndByte.Checked;
                info.EndPosType = AdapterEnum.GetCheckPosTypes(this.comboBoxEndByte.Text);
                info.WriteType = AdapterEnum.GetWriteTypes(this.comboBoxWriteType.Text);
                info.ResultInsertPosType = AdapterEnum.GetCheckPosTypes(this.comboBoxCheckResultInsertPos.Text);
                info.EndianType = AdapterEnum.GetEndianTypes(this.comboBoxEndianType.Text);
                // Positions and lengths are validated only when checking is enabled. Otherwise
                // whatever text is in the boxes is saved as is.
                if (info.IsCheck)
                {
                    if (AdapterEnum.IsNeedInputCheckPosTypes(info.StartPosType)
                        && string.IsNullOrWhiteSpace(this.txtStartByte.Text))
                    {
                        strErr = string.Format(Resource.Resource1.empty, this.lblStartByte.Text);
                        return false;
                    }
                    if (info.EndEnabled)
                    {
                        if (AdapterEnum.IsNeedInputCheckPosTypes(info.EndPosType)
                            && string.IsNullOrWhiteSpace(this.txtEndByte.Text))
                        {
                            strErr = string.Format(Resource.Resource1.empty, this.checkBoxEndByte.Text);
                            return false;
                        }
                        // Position types are compared by enum order, so a start type that comes
                        // after the end type is rejected.
                        if (info.StartPosType > info.EndPosType)
                        {
                            strErr = string.Format(Resource.ResourceN.GreaterThan, Resource.Resource.StartByte, AdapterEnum.Text(info.StartPosType), Resource.Resource.EndByte, AdapterEnum.Text(info.EndPosType));
                            return false;
                        }
                        // With equal position types that take numbers, the offsets decide. Text
                        // that fails to parse counts as 0, so start "10" with end "4" is rejected,
                        // but start "" with end "4" passes.
                        if (info.StartPosType == info.EndPosType
                            && AdapterEnum.IsNeedInputCheckPosTypes(info.StartPosType))
                        {
                            int iStart;
                            int.TryParse(this.txtStartByte.Text, out iStart);
                            int iEnd;
                            int.TryParse(this.txtEndByte.Text, out iEnd);
                            if (iStart > iEnd)
                            {
                                strErr = string.Format(Resource.ResourceN.GreaterThanPos, Resource.Resource.StartByte, 
                                    AdapterEnum.Text(info.StartPosType), this.txtStartByte.Text, Resource.Resource.EndByte, 
                                    AdapterEnum.Text(info.EndPosType), this.txtEndByte.Text);
                                return false;
                            }
                        }
                    }
                    else if (string.IsNullOrWhiteSpace(this.txtLen.Text))
                    {
                        strErr = string.Format(Resource.Resource1.empty, this.checkBoxLen.Text);
                        return false;
                    }
                    if (AdapterEnum.IsNeedInputCheckPosTypes(info.ResultInsertPosType)
                        && string.IsNullOrWhiteSpace(this.txtCheckResultInsertPos.Text))
                    {
                        strErr = string.Format(Resource.Resource1.empty, this.lblCheckResultInsertPos.Text);
                        return false;
                    }
                }
                // Offsets and length are copied as raw text, even when checking is off.
                info.Start = this.txtStartByte.Text;
                info.End = this.txtEndByte.Text;
                info.Len = this.txtLen.Text;
                info.ResultInsertPos = this.txtCheckResultInsertPos.Text;
                // Relies on AdapterCheck.Equals, so a value-equal result leaves IsChanged false.
                _isChanged = this._checkInfo == null || !(this._checkInfo.Equals(info));
                this._checkInfo = info;
                return true;
            }
            catch (Exception ex)
            {
                // The full exception text becomes the message that btnOK_Click shows.
                strErr = ex.ToString();
                LogFile.LogErr(ex.ToString());
                return false;
            }
        }
        #endregion
    }
}
