/*
 * Hosts a MsgSigEdit form inside its panel to edit a DBC object, plus an auxiliary-channel check
 * box. The caller sets DbcEdit, IsCanFD, MsgIndex, SigIndex, EnableEdit and SysConfParam before
 * the form loads. Load copies the DBC's auxiliary flag into the check box, applies the enable
 * rules and then builds the embedded editor from those settings. OK reads the check box back, lets
 * the embedded editor validate and return its DBC, stores the flag on that DBC and closes with
 * DialogResult.OK. Closing the dialog forwards FormClosed to the embedded editor.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Newtonsoft.Json;
using Common;
using CommonCtrl;

namespace Steps
{
    public class DbcDataEditWnd : Form
    {
        /// <summary>
        /// Defaults to true. When false, OK closes without reading anything back, and the embedded
        /// editor receives the same setting.
        /// </summary>
        private bool _enableEdit = true;

        /// <summary>
        /// Stays null until Load runs, which is why OK and FormClosed check it first.
        /// </summary>
        private MsgSigEdit _wnd;
        private DBC _dbcEdit;

        private bool _isChanged;

        /// <summary>
        /// The caller usually replaces this default instance. RefreshEnable reads
        /// sysSet.AllowEidtXWdbc from it.
        /// </summary>
        private SysConfigParam _sysConfParam = new SysConfigParam();

        private int _msgIndex;
        private int _sigIndex;
        private bool _isCanFD;
        /// <summary>
        /// Working copy of DbcEdit.IsAuxChl, held from Load until OK writes it back.
        /// </summary>
        private bool _isAuxChl;

        private IContainer components;
        private Panel panelEdit;
        private ButtonEx btnOK;
        private CheckBox checkBoxAux;
        private ToolTip toolTip1;

        public bool EnableEdit
        {
            set{_enableEdit = value;}
            get { return _enableEdit; }
        }

        public bool IsChanged
        {
            set { _isChanged = value; }
            get { return _isChanged; }
        }

        public DBC DbcEdit
        {
            set { _dbcEdit = value; }
            get { return _dbcEdit; }
        }

        public SysConfigParam SysConfParam
        {
            set { _sysConfParam = value; }
            get { return _sysConfParam; }
        }

        public int MsgIndex
        {
            set { _msgIndex = value; }
            get { return _msgIndex; }
        }

        public int SigIndex
        {
            set { _sigIndex = value; }
            get { return _sigIndex; }
        }

        public bool IsCanFD
        {
            set { _isCanFD = value; }
            get { return _isCanFD; }
        }

        public DbcDataEditWnd()
        {
            this.Icon = ProgramImage.Icon;
            InitializeComponent();
            // Replaces the designer's default texts with resource strings.
            RefreshLanguage();
        }

        private void RefreshLanguage()
        {
            checkBoxAux.Text = Common.Resource.Resource.auxChl;
            this.toolTip1.SetToolTip(this.checkBoxAux, Common.Resource.Resource.auxChl);
            btnOK.Text = Common.Resource.Resource.ok;
            this.Text = Common.Resource.Resource.DBCParameters;
        }

        private void DbcDataEditWnd_Load(object sender, EventArgs e)
        {
            // DbcEdit must be set before the form loads, or this line throws because it is outside
            // any try block.
            _isAuxChl = DbcEdit.IsAuxChl;
            SetControlValue();
            // Must run after _isAuxChl is loaded, because it decides visibility from that flag.
            RefreshEnable();
            _wnd = new MsgSigEdit(DbcEdit, IsCanFD);
            // A form has to be non-top-level before it can be added to another control's Controls
            // collection. The settings are copied before Show so the editor starts with them.
            _wnd.TopLevel = false;
            _wnd.EnableEdit = _enableEdit;
            _wnd.SysConfParam = _sysConfParam;
            _wnd.MsgIndex = MsgIndex;
            _wnd.SigIndex = SigIndex;
            panelEdit.Controls.Add(_wnd);
            _wnd.Show();
            _wnd.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// If the configuration allows it, the check box follows _enableEdit. Otherwise it is
        /// disabled, and hidden only when the flag is false, so a set flag stays visible but cannot
        /// be changed.
        /// </summary>
        private void RefreshEnable()
        {
            try
            {
                if (_sysConfParam.sysSet.AllowEidtXWdbc)
                {
                    checkBoxAux.Enabled = _enableEdit;
                }
                else
                {
                    checkBoxAux.Enabled = false;
                    if (!_isAuxChl)
                    {
                        checkBoxAux.Visible = false;
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void SetControlValue()
        {
            try
            {
                checkBoxAux.Checked = _isAuxChl;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void GetControlValue()
        {
            try
            {
                _isAuxChl = checkBoxAux.Checked;    
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                if (_enableEdit)
                {
                    GetControlValue();
                    if(_wnd != null)
                    {
                        // A false result from the embedded editor leaves the dialog open and
                        // DbcEdit untouched.
                        if(!_wnd.btnOk_Click())
                        {
                            return;
                        }
                        DbcEdit = _wnd.DbcEdit;
                        // IsChanged is only ever raised here, never cleared. A change to the
                        // auxiliary flag alone also raises it.
                        if (_wnd.IsChanged)
                        {
                            IsChanged = true;
                        }
                    }
                    // Compares against the DBC returned by the editor. For example, loaded true
                    // and unchecked gives false != true, so IsChanged is set.
                    if (DbcEdit.IsAuxChl != _isAuxChl)
                    {
                        IsChanged = true;
                    }
                    DbcEdit.IsAuxChl = _isAuxChl;
                }
                Close();
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                // Any exception is logged and the dialog stays open.
                LogFile.LogHit(ex.ToString());
            }
        }

        private void DbcDataEditWnd_FormClosed(object sender, FormClosedEventArgs e)
        {
            if(_wnd != null)
            {
                _wnd.MsgSigEdit_FormClosed(sender, e);
            }
        }

        private void checkBoxAux_CheckedChanged(object sender, EventArgs e)
        {
            
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.panelEdit = new Panel();
            this.btnOK = new ButtonEx();
            this.checkBoxAux = new CheckBox();
            this.toolTip1 = new ToolTip(this.components);
            this.SuspendLayout();
            // 
            // panelEdit
            // 
            this.panelEdit.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.panelEdit.BackColor = SystemColors.Control;
            this.panelEdit.Location = new Point(1, 5);
            this.panelEdit.Name = "panelEdit";
            this.panelEdit.Padding = new Padding(5, 3, 5, 3);
            this.panelEdit.Size = new Size(1070, 512);
            this.panelEdit.TabIndex = 0;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnOK.BackColor = SystemColors.Control;
            this.btnOK.Cursor = Cursors.Hand;
            this.btnOK.Location = new Point(944, 526);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(68, 23);
            this.btnOK.TabIndex = 80;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // checkBoxAux
            // 
            this.checkBoxAux.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.checkBoxAux.Location = new Point(30, 522);
            this.checkBoxAux.Name = "checkBoxAux";
            this.checkBoxAux.RightToLeft = RightToLeft.No;
            this.checkBoxAux.Size = new Size(120, 30);
            this.checkBoxAux.TabIndex = 191;
            this.checkBoxAux.Text = "辅助通道";
            this.checkBoxAux.CheckedChanged += new EventHandler(this.checkBoxAux_CheckedChanged);
            // 
            // toolTip1
            // 
            this.toolTip1.AutoPopDelay = 30000;
            this.toolTip1.InitialDelay = 500;
            this.toolTip1.ReshowDelay = 100;
            this.toolTip1.ShowAlways = true;
            // 
            // DbcDataEditWnd
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.Window;
            this.ClientSize = new Size(1072, 556);
            this.Controls.Add(this.checkBoxAux);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.panelEdit);
            this.MinimumSize = new Size(994, 512);
            this.Name = "DbcDataEditWnd";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "DBC参数";
            this.FormClosed += new FormClosedEventHandler(this.DbcDataEditWnd_FormClosed);
            this.Load += new EventHandler(this.DbcDataEditWnd_Load);
            this.ResumeLayout(false);
        }
    }
}
