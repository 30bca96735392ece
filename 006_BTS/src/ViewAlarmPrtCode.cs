/*
 * A settings panel that lists, in a grid, each DevLog entry at warning level or above. In it the
 * user chooses which codes pass the alarm filter, sets a voice grade per code, picks how alarms
 * are signalled, toggles the beep and edits audio paths. Every choice is written straight into the
 * SysConfigParam held in _sysConfig, so whoever supplies it through SysConfig sees the changes
 * live. ListPrtCode holds the codes whose box is cleared, and a 0 in it marks a cleared select-all
 * row. InitGrid builds rows from the config, VisibleChanged re-syncs checkboxes from ListPrtCode,
 * and the cell and radio handlers write changes back and raise OnPrtCodeChanged. Four start modes
 * lock the alarm type to light and sound, keep beeping on, and keep a few codes out of
 * ListPrtCode.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CommonCtrl;
using Common;
using Common.Resource;
using BTS.common;

namespace BTS
{
    /// <summary>
    /// Row 0 of the grid is always the select-all row with code "000", and every loop over codes
    /// starts at index 1 to skip it.
    /// </summary>
    public class ViewAlarmPrtCode : RegionControlAboveLeft
    {
        #region 属性

        /// <summary>
        /// 刷新提示音按钮事件
        /// </summary>
        public Action UpdateBeebBtnEvent;
        /// <summary>
        /// 是否只读
        /// </summary>
        private bool _onlyRead = false;

        /// <summary>
        /// The setter only stores the flag; nothing changes on screen until RefreshOnlyRead is
        /// called.
        /// </summary>
        public bool onlyRead
        {
            get { return _onlyRead; }
            set { _onlyRead = value; }
        }

        #endregion

        #region 变量

        /// <summary>
        /// 全选的保护码
        /// </summary>
        private const string strAllSelectPrtCode = "000";
        /// <summary>
        /// 名列树
        /// </summary>
        private DataGridViewNF gridViewFilterPrtCode;
        /// <summary>
        /// 系统配置
        /// </summary>
        private SysConfigParam _sysConfig = new SysConfigParam();
        /// <summary>
        /// 是否单击全选
        /// </summary>
        private bool _bClickAll = false;

        #endregion

        #region 方法

        /// <summary>
        /// 构造函数
        /// </summary>
        public ViewAlarmPrtCode()
        {
            // Controls must exist before RefreshLanguage fills them, and the grid is first built
            // from the default SysConfigParam, since SysConfig can only be assigned after
            // construction.
            InitializeComponent();
            RefreshLanguage();
            RefreshBeebBtn();
        }

        /// <summary>
        /// Disabling pnlConsoln also disables the beep picture and all four radio buttons, so none
        /// of their click handlers can run while read-only.
        /// </summary>
        public void RefreshOnlyRead()
        {
            pnlConsoln.Enabled = !_onlyRead;
            // Only the checkbox and grade columns are ever user-editable; the code, description
            // and fire-level columns stay read-only in both modes.
            colIsSelect.ReadOnly = _onlyRead;
            colPrtCode.ReadOnly = true;
            colDetail.ReadOnly = true;
            colFireRating.ReadOnly = true;
            colgrade.ReadOnly = _onlyRead;
            lblNoAccess.Visible = _onlyRead;
            // The fire-level column is shown only when the configured start mode counts as an LY3
            // project.
            colFireRating.Visible = SystemSet.IsLY3PtProj(_sysConfig.sysSet.StartModee);
        }

        /// <summary>
        /// 刷新界面内容
        /// </summary>
        public void RefreshLanguage()
        {
            // Rebuilding the grid clears all rows, so checkbox states are empty until the control
            // next becomes visible and VisibleChanged restores them.
            this.InitGrid();

            colFireRating.HeaderText = Resource.fireLever;
        }

        /// <summary>
        /// 初始化列表
        /// </summary>
        private void InitGrid()
        {
            btnAudioPaths.Text = Resource.AudioPath;
            colIsSelect.HeaderText = Resource.select;
            colPrtCode.HeaderText = Resource.protectCode + "0x";
            colDetail.HeaderText = Resource.describe;
            colgrade.HeaderText = Resource.AudioLevelSetting;
            radioButtonNone.Text = Resource.Nix;
            radioButtonLightAndSound.Text = Resource.alarmLightAndSound;
            radioButtonLightOnly.Text = Resource.alarmLightOnly;
            radioButtonSoundOnly.Text = Resource.alarmSoundOnly;
            lblNoAccess.Text = Resource.NoAccess;


            // Rows.Clear drops every row, including the select-all row that is re-added just
            // below, so calling this again never duplicates rows.
            gridViewFilterPrtCode.BeginInit();
            gridViewFilterPrtCode.Rows.Clear();
            // 添加全选
            int rowIndex = 0;
            // The select-all label is picked here from three fixed texts rather than from
            // Resource.
            var strAll = "Select All";
            if (_sysConfig.Language == SysConfigParam.Language_Tpye.TYPE_CHINESE) strAll = "全选";
            if (_sysConfig.Language == SysConfigParam.Language_Tpye.TYPE_CHINESETW) strAll = "全選";
            rowIndex = gridViewFilterPrtCode.Rows.Add();
            gridViewFilterPrtCode.Rows[rowIndex].Cells[colPrtCode.Index].Value = strAllSelectPrtCode;
            gridViewFilterPrtCode.Rows[rowIndex].Cells[colDetail.Index].Value = strAll;
            // The select-all row gets fire level 0 and no grade value; the grade handler ignores
            // row 0.
            gridViewFilterPrtCode.Rows[rowIndex].Cells[colFireRating.Index].Value = 0;

            //添加log日志
            foreach (var logItem in DevLog.GetInstance().DicLogs)
            {
                // Entries below the warning level never get a row, so they cannot be filtered or
                // graded here.
                if ((int)logItem.Value.LogLeaverr >= (int)SysConfigParam.LogLeaverr.levelWarining)//只获取报警的日志
                {
                    rowIndex = gridViewFilterPrtCode.Rows.Add();
                    // Codes are shown as at least three upper-case hex digits, e.g. 0x229 becomes
                    // "229", and every handler parses them back with base 16, giving 553 again.
                    strAll = logItem.Value.LogCode.ToString("X3");
                    gridViewFilterPrtCode.Rows[rowIndex].Cells[colPrtCode.Index].Value = strAll;
                    // Description text follows the configured language, with English for any
                    // language other than the two Chinese variants.
                    if (_sysConfig.Language == SysConfigParam.Language_Tpye.TYPE_CHINESE)
                        strAll = string.Format("{0}", logItem.Value.PrtCh);
                    else if (_sysConfig.Language == SysConfigParam.Language_Tpye.TYPE_CHINESETW)
                        strAll = string.Format("{0}", logItem.Value.PrtChTW);
                    else
                        strAll = string.Format("{0}", logItem.Value.PrtEn);
                    gridViewFilterPrtCode.Rows[rowIndex].Cells[colDetail.Index].Value = strAll;
                    // A code with no stored grade shows "0"; the dictionary is read here by
                    // LogCode and written back by the grade handler.
                    gridViewFilterPrtCode.Rows[rowIndex].Cells[colgrade.Index].Value = _sysConfig.dicLogGrade_voice.ContainsKey(logItem.Value.LogCode) ? _sysConfig.dicLogGrade_voice[logItem.Value.LogCode].ToString() : "0";
                    gridViewFilterPrtCode.Rows[rowIndex].Cells[colFireRating.Index].Value = logItem.Value.FireRating;
                }
            }
            gridViewFilterPrtCode.EndInit();

            //加载报警类型
            if (!AllowChangeAlarmType())
            {
                // In locked start modes the stored alarm type is overwritten with 1 before the
                // radios are set, so the config itself changes, not just the display.
                _sysConfig.AlarmType = 1;
            }
            // Setting Checked fires that button's CheckedChanged handler, which writes AlarmType
            // back and raises OnPrtCodeChanged. An unknown value such as 7 checks None, whose
            // handler then stores 0.
            switch (_sysConfig.AlarmType)
            {
                case 0: radioButtonNone.Checked = true; break;
                case 1: radioButtonLightAndSound.Checked = true; break;
                case 2: radioButtonLightOnly.Checked = true; break;
                case 3: radioButtonSoundOnly.Checked = true; break;
                default: radioButtonNone.Checked = true; break;
            }
        }

        #region 窗体设计器生成的代码

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// 声音
        /// </summary>
        private RadioButton radioButtonNone;
        private RadioButton radioButtonLightAndSound;
        private RadioButton radioButtonLightOnly;
        private RadioButton radioButtonSoundOnly;
        private ButtonEx btnAudioPaths;
        private ImageList imageListBeep;
        private PictureBox pbBeep;
        private Panel pnlConsoln;
        private Label lblNoAccess;
        /// <summary>
        /// Checked means the code passes the filter; unchecked means the code sits in ListPrtCode.
        /// </summary>
        private DataGridViewCheckBoxColumn colIsSelect;
        private DataGridViewTextBoxColumn colPrtCode;
        private DataGridViewTextBoxColumn colDetail;
        private DataGridViewTextBoxColumn colFireRating;
        private DataGridViewTextBoxColumn colgrade;

        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ViewAlarmPrtCode));
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            this.gridViewFilterPrtCode = new DataGridViewNF();
            this.radioButtonNone = new RadioButton();
            this.radioButtonLightAndSound = new RadioButton();
            this.radioButtonLightOnly = new RadioButton();
            this.radioButtonSoundOnly = new RadioButton();
            this.btnAudioPaths = new ButtonEx();
            this.imageListBeep = new ImageList(this.components);
            this.pbBeep = new PictureBox();
            this.pnlConsoln = new Panel();
            this.lblNoAccess = new Label();
            this.colIsSelect = new DataGridViewCheckBoxColumn();
            this.colPrtCode = new DataGridViewTextBoxColumn();
            this.colDetail = new DataGridViewTextBoxColumn();
            this.colFireRating = new DataGridViewTextBoxColumn();
            this.colgrade = new DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewFilterPrtCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbBeep)).BeginInit();
            this.pnlConsoln.SuspendLayout();
            this.SuspendLayout();
            // 
            // gridViewFilterPrtCode
            // 
            this.gridViewFilterPrtCode.AllowUserToAddRows = false;
            this.gridViewFilterPrtCode.AllowUserToDeleteRows = false;
            this.gridViewFilterPrtCode.AllowUserToResizeRows = false;
            this.gridViewFilterPrtCode.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridViewFilterPrtCode.Columns.AddRange(new DataGridViewColumn[] {
            this.colIsSelect,
            this.colPrtCode,
            this.colDetail,
            this.colFireRating,
            this.colgrade});
            this.gridViewFilterPrtCode.GridColor = Color.FromArgb(208, 215, 229);
            this.gridViewFilterPrtCode.Location = new Point(1, 1);
            this.gridViewFilterPrtCode.Name = "gridViewFilterPrtCode";
            this.gridViewFilterPrtCode.ReDrawHead = false;
            this.gridViewFilterPrtCode.RowHeadersVisible = false;
            this.gridViewFilterPrtCode.RowTemplate.Height = 23;
            this.gridViewFilterPrtCode.ScrollBars = ScrollBars.Vertical;
            this.gridViewFilterPrtCode.Size = new Size(494, 418);
            this.gridViewFilterPrtCode.TabIndex = 0;
            this.gridViewFilterPrtCode.CellValueChanged += new DataGridViewCellEventHandler(this.gridViewFilterPrtCode_CellValueChanged);
            this.gridViewFilterPrtCode.CurrentCellDirtyStateChanged += new EventHandler(this.gridViewFilterPrtCode_CurrentCellDirtyStateChanged);
            // 
            // radioButtonNone
            // 
            this.radioButtonNone.AutoSize = true;
            this.radioButtonNone.Location = new Point(5, 81);
            this.radioButtonNone.Name = "radioButtonNone";
            this.radioButtonNone.Size = new Size(35, 16);
            this.radioButtonNone.TabIndex = 1;
            this.radioButtonNone.TabStop = true;
            this.radioButtonNone.Text = "无";
            this.radioButtonNone.UseVisualStyleBackColor = true;
            this.radioButtonNone.CheckedChanged += new EventHandler(this.radioButtonNone_CheckedChanged);
            // 
            // radioButtonLightAndSound
            // 
            this.radioButtonLightAndSound.AutoSize = true;
            this.radioButtonLightAndSound.Location = new Point(5, 113);
            this.radioButtonLightAndSound.Name = "radioButtonLightAndSound";
            this.radioButtonLightAndSound.Size = new Size(83, 16);
            this.radioButtonLightAndSound.TabIndex = 1;
            this.radioButtonLightAndSound.TabStop = true;
            this.radioButtonLightAndSound.Text = "声音和灯光";
            this.radioButtonLightAndSound.UseVisualStyleBackColor = true;
            this.radioButtonLightAndSound.CheckedChanged += new EventHandler(this.radioButtonLightAndSound_CheckedChanged);
            // 
            // radioButtonLightOnly
            // 
            this.radioButtonLightOnly.AutoSize = true;
            this.radioButtonLightOnly.Location = new Point(5, 144);
            this.radioButtonLightOnly.Name = "radioButtonLightOnly";
            this.radioButtonLightOnly.Size = new Size(59, 16);
            this.radioButtonLightOnly.TabIndex = 1;
            this.radioButtonLightOnly.TabStop = true;
            this.radioButtonLightOnly.Text = "仅灯光";
            this.radioButtonLightOnly.UseVisualStyleBackColor = true;
            this.radioButtonLightOnly.CheckedChanged += new EventHandler(this.radioButtonLightOnly_CheckedChanged);
            // 
            // radioButtonSoundOnly
            // 
            this.radioButtonSoundOnly.AutoSize = true;
            this.radioButtonSoundOnly.Location = new Point(5, 178);
            this.radioButtonSoundOnly.Name = "radioButtonSoundOnly";
            this.radioButtonSoundOnly.Size = new Size(59, 16);
            this.radioButtonSoundOnly.TabIndex = 1;
            this.radioButtonSoundOnly.TabStop = true;
            this.radioButtonSoundOnly.Text = "仅声音";
            this.radioButtonSoundOnly.UseVisualStyleBackColor = true;
            this.radioButtonSoundOnly.CheckedChanged += new EventHandler(this.radioButtonSoundOnly_CheckedChanged);
            // 
            // btnAudioPaths
            // 
            this.btnAudioPaths.Cursor = Cursors.Hand;
            this.btnAudioPaths.Location = new Point(502, 373);
            this.btnAudioPaths.Name = "btnAudioPaths";
            this.btnAudioPaths.Size = new Size(75, 24);
            this.btnAudioPaths.TabIndex = 2;
            this.btnAudioPaths.Text = "音频路径";
            this.btnAudioPaths.UseVisualStyleBackColor = true;
            this.btnAudioPaths.Click += new EventHandler(this.btnAudioPaths_Click);
            // 
            // imageListBeep
            // 
            // 图片以 png 字节存放(ViewAlarmPrtCode.resx), 两项共用一张
            Image beepImage = new Bitmap(new System.IO.MemoryStream((byte[])resources.GetObject("imageListBeep.ImageStream")));
            this.imageListBeep.Images.AddRange(new Image[] { beepImage, beepImage });
            this.imageListBeep.TransparentColor = Color.Transparent;
            this.imageListBeep.Images.SetKeyName(0, "Beep");
            this.imageListBeep.Images.SetKeyName(1, "UnBeep");
            // 
            // pbBeep
            // 
            this.pbBeep.Location = new Point(5, 46);
            this.pbBeep.Name = "pbBeep";
            this.pbBeep.Size = new Size(24, 16);
            this.pbBeep.TabIndex = 3;
            this.pbBeep.TabStop = false;
            this.pbBeep.Click += new EventHandler(this.pbBeep_Click);
            // 
            // pnlConsoln
            // 
            this.pnlConsoln.Controls.Add(this.pbBeep);
            this.pnlConsoln.Controls.Add(this.radioButtonNone);
            this.pnlConsoln.Controls.Add(this.radioButtonLightAndSound);
            this.pnlConsoln.Controls.Add(this.radioButtonSoundOnly);
            this.pnlConsoln.Controls.Add(this.radioButtonLightOnly);
            this.pnlConsoln.Location = new Point(501, 50);
            this.pnlConsoln.Name = "pnlConsoln";
            this.pnlConsoln.Size = new Size(93, 257);
            this.pnlConsoln.TabIndex = 4;
            // 
            // lblNoAccess
            // 
            this.lblNoAccess.AutoSize = true;
            this.lblNoAccess.BackColor = Color.Transparent;
            this.lblNoAccess.BorderStyle = BorderStyle.Fixed3D;
            this.lblNoAccess.Font = new Font("宋体", 15.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lblNoAccess.ForeColor = SystemColors.AppWorkspace;
            this.lblNoAccess.Location = new Point(501, 24);
            this.lblNoAccess.Name = "lblNoAccess";
            this.lblNoAccess.Size = new Size(75, 23);
            this.lblNoAccess.TabIndex = 5;
            this.lblNoAccess.Text = "无权限";
            // 
            // colIsSelect
            // 
            this.colIsSelect.HeaderText = "选择";
            this.colIsSelect.Name = "colIsSelect";
            this.colIsSelect.Width = 50;
            // 
            // colPrtCode
            // 
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.colPrtCode.DefaultCellStyle = dataGridViewCellStyle1;
            this.colPrtCode.HeaderText = "保护码0x";
            this.colPrtCode.Name = "colPrtCode";
            this.colPrtCode.ReadOnly = true;
            this.colPrtCode.Resizable = DataGridViewTriState.True;
            this.colPrtCode.Width = 80;
            // 
            // colDetail
            // 
            this.colDetail.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.colDetail.HeaderText = "描述";
            this.colDetail.Name = "colDetail";
            this.colDetail.ReadOnly = true;
            this.colDetail.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // colFireRating
            // 
            this.colFireRating.HeaderText = "火警等级";
            this.colFireRating.Name = "colFireRating";
            this.colFireRating.ReadOnly = true;
            this.colFireRating.Width = 80;
            // 
            // colgrade
            // 
            this.colgrade.HeaderText = "音频等级设置";
            this.colgrade.Name = "colgrade";
            this.colgrade.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.colgrade.Width = 90;
            // 
            // ViewAlarmPrtCode
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.gridViewFilterPrtCode);
            this.Controls.Add(this.lblNoAccess);
            this.Controls.Add(this.pnlConsoln);
            this.Controls.Add(this.btnAudioPaths);
            this.Name = "ViewAlarmPrtCode";
            this.Padding = new Padding(0);
            this.Size = new Size(597, 442);
            this.VisibleChanged += new EventHandler(this.ViewAlarmPrtCode_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.gridViewFilterPrtCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbBeep)).EndInit();
            this.pnlConsoln.ResumeLayout(false);
            this.pnlConsoln.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// 系统配置
        /// </summary>
        public SysConfigParam SysConfig{set { _sysConfig = value; }get { return _sysConfig ; }}

        /// <summary>
        /// Raised after a filter or alarm-type change; grade edits and audio-path edits do not
        /// raise it.
        /// </summary>
        public event System.EventHandler OnPrtCodeChanged;
        private void ViewAlarmPrtCode_VisibleChanged(object sender, EventArgs e)
        {
            // Checkboxes are refreshed only when the control becomes visible, so ListPrtCode
            // changes made elsewhere show up on the next display.
            if(!this.Visible) return;
            try
            {
                int rowCount = this.gridViewFilterPrtCode.Rows.Count;
                for (int i = 1; i < rowCount; ++i) // 添加所有日志类型
                {
                    // A cell value that is not a hex string throws here; the catch logs it and the
                    // remaining rows keep their previous boxes.
                    int log = Convert.ToInt32((string)(this.gridViewFilterPrtCode.Rows[i].Cells[colPrtCode.Index].Value), 16);
                    // The values written agree with ListPrtCode, so the per-row branch of
                    // CellValueChanged finds nothing to add or remove and raises no event.
                    if (_sysConfig.ListPrtCode.Contains(log))
                        this.gridViewFilterPrtCode.Rows[i].Cells[colIsSelect.Index].Value = false;
                    else
                        this.gridViewFilterPrtCode.Rows[i].Cells[colIsSelect.Index].Value = true;
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        // 按保护码选择，前提是先设置所有保护码为选中状态
        private void gridViewFilterPrtCode_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            { 
                // Header clicks report index -1 and are ignored.
                if (e.RowIndex < 0 || e.ColumnIndex < 0)
                    return;
                bool bOnCheck = false;
                // An empty checkbox cell converts to false.
                bool bIsChecked = Convert.ToBoolean(this.gridViewFilterPrtCode.Rows[e.RowIndex].Cells[this.colIsSelect.Index].Value);
                // EditedFormattedValue is used so the select-all row is recognised by its
                // displayed code "000".
                string strPrtCodee = this.gridViewFilterPrtCode.Rows[e.RowIndex].Cells[this.colPrtCode.Index].EditedFormattedValue.ToString();
                if (e.ColumnIndex == 0 && strAllSelectPrtCode == strPrtCodee) //全选
                {
                    _bClickAll = true;
                    int rowCount = this.gridViewFilterPrtCode.Rows.Count;
                    // The list is cleared first and rebuilt below. Rows left checked add nothing,
                    // and each unchecked row adds its own code back.
                    _sysConfig.ListPrtCode.Clear();
                    this.gridViewFilterPrtCode.BeginInit();
                    // Rows whose code AllowCancelFilterPrtCode rejects keep their current
                    // checkbox, so select-all cannot clear them in locked modes.
                    for (int i = 1; i < rowCount; ++i) // 添加所有日志类型
                    {
                        int log = Convert.ToInt32((string)(this.gridViewFilterPrtCode.Rows[i].Cells[this.colPrtCode.Index].Value), 16);
                        if (AllowCancelFilterPrtCode(log))
                            this.gridViewFilterPrtCode.Rows[i].Cells[this.colIsSelect.Index].Value = bIsChecked;
                        // The Contains check keeps a code from being listed twice if the per-row
                        // branch already added it while the box was being set.
                        if (!Convert.ToBoolean(this.gridViewFilterPrtCode.Rows[i].Cells[this.colIsSelect.Index].Value) && !_sysConfig.ListPrtCode.Contains(log))
                            _sysConfig.ListPrtCode.Add(log);
                    }
                    this.gridViewFilterPrtCode.EndInit();
                    // The select-all path raises the event once itself, because the nested
                    // per-row calls are suppressed while _bClickAll is set.
                    bOnCheck = true;
                    // Unchecking select-all also lists 0, the parsed value of "000", so the
                    // cleared state of that row is recorded too.
                    if (!bIsChecked) // 全选不选中则添加全选字段
                        _sysConfig.ListPrtCode.Add(0);
                    if (this.OnPrtCodeChanged != null && bOnCheck)
                    {
                        EventArgs ee = new EventArgs();
                        this.OnPrtCodeChanged(this, ee);
                    }
                    // Reset after the event so later single-row clicks raise their own events
                    // again.
                    _bClickAll = false;
                }
                else if (e.ColumnIndex == 0 && e.RowIndex != -1)  //保护码选择
                {
                    int PrtCode = Convert.ToInt32((string)(this.gridViewFilterPrtCode.Rows[e.RowIndex].Cells[colPrtCode.Index].Value), 16);
                    // Checking a row removes its code from ListPrtCode; unchecking adds it, unless
                    // the code is locked in the current start mode, in which case the list is left
                    // unchanged.
                    if (bIsChecked)
                    {
                        if (_sysConfig.ListPrtCode.Contains(PrtCode))
                        {
                            bOnCheck = true;
                            _sysConfig.ListPrtCode.Remove(PrtCode);
                        }
                    }
                    else
                    {
                        if (!_sysConfig.ListPrtCode.Contains(PrtCode) && AllowCancelFilterPrtCode(PrtCode))
                        {
                            bOnCheck = true;
                            _sysConfig.ListPrtCode.Add(PrtCode);
                        }
                    }
                    // The event fires only when the list actually changed, e.g. checking a row
                    // whose code was already absent raises nothing.
                    if (this.OnPrtCodeChanged != null && bOnCheck && (!_bClickAll))
                    {
                        EventArgs ee = new EventArgs();
                        this.OnPrtCodeChanged(this, ee);
                    }
                }
                else if (e.ColumnIndex == this.colgrade.Index && e.RowIndex > 0)//设置音频等级
                {
                    string grade = this.gridViewFilterPrtCode.Rows[e.RowIndex].Cells[this.colgrade.Index].EditedFormattedValue.ToString();
                    if (string.IsNullOrWhiteSpace(grade))
                    {
                        // Blank input is written back as "0" and nothing is stored on this pass.
                        this.gridViewFilterPrtCode.Rows[e.RowIndex].Cells[this.colgrade.Index].Value = "0";
                        return;
                    }
                    int gradeNum = 0;
                    // Non-numeric input shows a message and leaves the stored grade as it was,
                    // while the cell keeps the typed text.
                    if (false == int.TryParse(grade,out gradeNum))
                    {
                         MessageBox.Show(Resource.gradMustNum);
                        return;
                    }
                    // The dictionary is keyed by the unsigned code parsed from the row, e.g. "231"
                    // gives 561.
                    uint log = Convert.ToUInt32((string)gridViewFilterPrtCode.Rows[e.RowIndex].Cells[this.colPrtCode.Index].Value, 16);//行对应的logcode
                    _sysConfig.dicLogGrade_voice[log] = gradeNum;
                }
            }
            catch (Exception ex)
            {
                // Any parse or cast failure in the handler is logged rather than shown, and the
                // change is lost.
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        #endregion
        /// <summary>
        /// 特定启动模式下不允许修改报警类型
        /// </summary>
        /// <returns></returns>
        private bool AllowChangeAlarmType()
        {
            //特定启动模式下不允许点击
            if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.LY1_AFE
                || _sysConfig.sysSet.StartModee == SystemSet.StartMode.LY1_MID
                || _sysConfig.sysSet.StartModee == SystemSet.StartMode.LY3_FM
                || _sysConfig.sysSet.StartModee == SystemSet.StartMode.LY3_Battery)
            {
                // These four start modes are the same ones checked by AllowCancelFilterPrtCode and
                // pbBeep_Click.
                return false;
            }
            return true;
        }

        /// <summary>
        /// 不是系统警情的保护码不允许取消筛选
        /// </summary>
        /// <param name="alarmCode"></param>
        /// <returns></returns>
        private bool AllowCancelFilterPrtCode(int alarmCode = 0)
        {
            if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.LY1_AFE
                || _sysConfig.sysSet.StartModee == SystemSet.StartMode.LY1_MID
                || _sysConfig.sysSet.StartModee == SystemSet.StartMode.LY3_FM
                || _sysConfig.sysSet.StartModee == SystemSet.StartMode.LY3_Battery)
            {
                // Only in the four locked start modes are these codes refused; in every other mode
                // any code may be filtered out.
                switch (alarmCode)
                {
                    // 0 is the select-all marker, so in locked modes unchecking select-all is
                    // refused for the marker as well.
                    case 0:
                    case 0x229:
                    case 0X0231://温度温度传感器未连接报警。
                    case 0x232:
                    case 0x233:
                    case 0x234:
                        return false;
                }
            }

            return true;
        }

        #endregion

        private void gridViewFilterPrtCode_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // Committing at once makes a checkbox click raise CellValueChanged immediately instead
            // of waiting until the cell loses focus.
            if(this.gridViewFilterPrtCode.IsCurrentCellDirty) this.gridViewFilterPrtCode.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        /// <summary>
        /// 无
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radioButtonNone_CheckedChanged(object sender, EventArgs e)
        {
            // In locked modes the click is undone by checking light and sound, whose own handler
            // stores 1 and raises the event.
            if (!AllowChangeAlarmType())
            {
                radioButtonLightAndSound.Checked = true;
                return;
            }
            _sysConfig.AlarmType = 0;
            if (OnPrtCodeChanged != null)
            {
                EventArgs ee = new EventArgs();
                OnPrtCodeChanged(this, ee);
            }
        }
        /// <summary>
        /// 灯光+声音
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radioButtonLightAndSound_CheckedChanged(object sender, EventArgs e)
        {
            // This handler has no mode check because light and sound is the one type the locked
            // modes allow.
            _sysConfig.AlarmType = 1;
            if (OnPrtCodeChanged != null)
            {
                EventArgs ee = new EventArgs();
                OnPrtCodeChanged(this, ee);
            }
        }
        /// <summary>
        /// 仅灯光
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radioButtonLightOnly_CheckedChanged(object sender, EventArgs e)
        {
            // Same lock as the None handler: light only is refused in locked modes.
            if (!AllowChangeAlarmType())
            {
                radioButtonLightAndSound.Checked = true;
                return;
            }
            _sysConfig.AlarmType = 2;
            if (OnPrtCodeChanged != null)
            {
                EventArgs ee = new EventArgs();
                OnPrtCodeChanged(this, ee);
            }
        }
        /// <summary>
        /// 仅声音
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radioButtonSoundOnly_CheckedChanged(object sender, EventArgs e)
        {
            // Same lock as the None handler: sound only is refused in locked modes.
            if (!AllowChangeAlarmType())
            {
                radioButtonLightAndSound.Checked = true;
                return;
            }
            _sysConfig.AlarmType = 3;
            if (OnPrtCodeChanged != null)
            {
                EventArgs ee = new EventArgs();
                OnPrtCodeChanged(this, ee);
            }
        }

        private void btnAudioPaths_Click(object sender, EventArgs e)
        {
            // The dialog receives the current path dictionary and beep state; paths are copied
            // back only when it returns OK, so Cancel leaves the config untouched.
            AudioPathsWnd window = new AudioPathsWnd();
            window.onlyRead = _onlyRead;
            window.dicgradePath = _sysConfig.dicgradePath;
            window.IsBeep = _sysConfig.IsBeep;
            if (window.ShowDialog() == DialogResult.OK)
            {
                _sysConfig.dicgradePath = window.dicgradePath;
            }
        }

        private void pbBeep_Click(object sender, EventArgs e)
        {
            // In locked modes a click cannot turn beeping off; it always leaves IsBeep true.
            if (!AllowChangeAlarmType())
            {
                _sysConfig.IsBeep = true;
            }
            else
            {
                _sysConfig.IsBeep = !_sysConfig.IsBeep;
            }
            // Turning the beep off also stops an alarm sound that is already playing.
            if (!_sysConfig.IsBeep && CommonAlarmVoice.Instance != null && CommonAlarmVoice.Instance.IsRing)
            {
                CommonAlarmVoice.Instance.SetAlarm(false, "fangkongjingbao.wav"); //停止播放报警音频
            }

            this.RefreshBeebBtn();
            // Lets an owner refresh any other beep indicator after the state changes.
            this.UpdateBeebBtnEvent?.Invoke();
        }

        /// <summary>
        /// 刷新报警音按钮
        /// </summary>
        public void RefreshBeebBtn()
        {
            // The image is looked up by the key names set in InitializeComponent.
            if (_sysConfig.IsBeep)
                pbBeep.Image = imageListBeep.Images["Beep"];
            else
                pbBeep.Image = imageListBeep.Images["UnBeep"];
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components owns imageListBeep, so disposing it releases the image list too.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
