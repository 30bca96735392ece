/*
 * Shows a read-only list of the steps of a step program in a dialog and lets the user type or
 * click the number of a step to jump to. The device type picks the view: 9S devices get a
 * StepListWnd built at run time inside panelStep, and other devices use the StepListPanel placed
 * on the form. Callers set DeviceType, SysConfig, CurrRange, VoltRange and the step ID lists, then
 * call SetStep or SetStep9, and only then show the form, because the Load handler reads all of
 * those fields. OnSubStep opens a nested StepJump for a sub-step list and gathers the chosen IDs
 * into a path that is shown as "a-b-c". Tip is a small message form that disposes itself once its
 * timer elapses.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Common;
using Common.Resource;
using DevComponents.DotNetBar;
using STimer = System.Timers.Timer;
using Steps;

namespace BTS
{
    public class StepJump : Form, IStepDownloadStepGuidFile, ISubStep
    {
        /// <summary>
        /// Created only for 9S devices, either in SetStep9 or in the Load handler, and hosted as a
        /// non-top-level form that fills panelStep.
        /// </summary>
        private StepListWnd _stepPanel9;
        /// <summary>
        /// Upper bound for an accepted jump target. SetStep sets it to the list count and SetStep9
        /// to the count minus one; until either runs it stays 0, so OK rejects every value because
        /// the numeric minimum is 1.
        /// </summary>
        private int stepCount;
        private int _voltRange;
        /// <summary>
        /// Used as the highlighted step only when ListCurrStepID is empty.
        /// </summary>
        private int _currStepID;
        private DevType.type _devType;
        private IContainer components;
        private NumericUpDown numericUpDownStepID;
        private Label lblJumpStepID;
        private Button btnOK;
        private Button btnCancel;
        private Label lblSubStepID;
        private Panel panelStep;
        private StepListPanel stepListPanel;

        public SysConfigParam SysConfig
        {
            set
            {
                _sysConfig = value;
            }
        }

        public float CurrRange
        {
            get
            {
                return _currRange;
            }
            set
            {
                _currRange = value;
            }
        }

        public int VoltRange
        {
            get { return _voltRange; }
            set { _voltRange = value; }
        }

        public int CurrStepID
        {
            get { return _currStepID; }
            set { _currStepID = value; }
        }

        /// <summary>
        /// Element 0 is the current step at this level. Any later elements are the current sub-step
        /// path, which is passed one level down with element 0 dropped.
        /// </summary>
        public List<int> ListCurrStepID
        {
            get { return _listCurrStepID; }
            set { _listCurrStepID = value; }
        }

        /// <summary>
        /// Reads and writes the numeric box directly. Setting a value outside its Minimum..Maximum
        /// throws ArgumentOutOfRangeException, so DeviceType must be set first when large IDs are
        /// used.
        /// </summary>
        public int StepID
        {
            get
            {
                return (int)numericUpDownStepID.Value;
            }
            set
            {
                numericUpDownStepID.Value = value;
            }
        }

        public List<int> ListSubStepID
        {
            get { return _listSubStepID; }
            set { _listSubStepID = value; }
        }

        /// <summary>
        /// For Plus devices the upper limit rises from 65535 to int.MaxValue. Nothing here lowers
        /// it again.
        /// </summary>
        public DevType.type DeviceType
        {
            get { return _devType; }
            set
            {
                _devType = value;
                if (DevType.IsPlus(_devType))
                {
                    numericUpDownStepID.Maximum = int.MaxValue;
                }
            }
        }


        #region for class

        private List<StepItem> _stepList = new List<StepItem>();
        private SysConfigParam _sysConfig = new SysConfigParam();
        private float _currRange = 1000.0f;
        private List<int> _listCurrStepID = new List<int>();
        private List<int> _listSubStepID = new List<int>();

        #endregion for class

        public StepJump()
        {
            InitializeComponent();
            Icon = Common.ProgramImage.Icon;

            // Puts the list panel into its jump-window mode before any steps are bound to it.
            stepListPanel.IsJumpWnd = true;

            //RefreshLanguage ，international
            RefreshLanguage();
        }

        private void RefreshLanguage()
        {
            Text = Resource.jumpStep;
            lblSubStepID.Text = Resource.subStepID;
            lblJumpStepID.Text = Resource.jumpStepID;
            btnOK.Text = Resource.ok;
            btnCancel.Text = Resource.cancel;
        }

        /// <summary>
        /// Both branches build the sub-step label the same way. With ListSubStepID [3,1] the label
        /// reads "&lt;subStepID&gt;:3-1". Otherwise, with ListCurrStepID [5,2,4] it reads
        /// "&lt;subStepID&gt;:2-4", because element 0 is this level's own step.
        /// </summary>
        private void StepJump_Load(object sender, EventArgs e)
        {
            if (DevType.Is9S(_devType))
            {
                _stepPanel9 = new StepListWnd(_sysConfig);
                _stepPanel9.EnableEdit = false;
                _stepPanel9.CurrRange = _currRange;
                _stepPanel9.VoltRange = _voltRange;
                _stepPanel9.TopLevel = false;
                _stepPanel9.Dock = DockStyle.Fill;
                _stepPanel9.Show();
                panelStep.Controls.Add(_stepPanel9);
                stepListPanel.Visible = false;

                if (ListSubStepID.Count > 0)
                {
                    string strSubStep = Resource.subStepID + ":";

                    for (int n = 0; n < ListSubStepID.Count; n++)
                    {
                        if (n != 0)
                        {
                            strSubStep += "-";
                        }
                        strSubStep += ListSubStepID[n].ToString();
                    }
                    lblSubStepID.Visible = true;
                    lblSubStepID.Text = strSubStep;
                }
                else if (ListCurrStepID.Count > 0 && ListCurrStepID.Count > 1)
                {
                    string strSubStep = Resource.subStepID + ":";

                    for (int n = 1; n < ListCurrStepID.Count; n++)
                    {
                        if (n != 1)
                        {
                            strSubStep += "-";
                        }
                        strSubStep += ListCurrStepID[n].ToString();
                    }
                    lblSubStepID.Visible = true;
                    lblSubStepID.Text = strSubStep;
                }

                _stepPanel9.ClearSelect();
                // Both views report row clicks to the same handler, which copies the step number
                // into the numeric box.
                _stepPanel9.CurrentRowChanged += new EventCurrentRowChangedHandle(stepListPanel_CurrentRowChanged);

                return;
            }

            // Path for devices other than 9S: configure the StepListPanel, bind _stepList from
            // SetStep, then build the header.
            stepListPanel.SetUnEnable();

            stepListPanel.SysConfig(_sysConfig);
            stepListPanel.ParentWnd(this);
            stepListPanel.CurrRange = _currRange;
            stepListPanel.DeviceType = _devType;

            stepListPanel.StepList = _stepList;
            // The first element of the current path marks the running step at this level.
            if (ListCurrStepID.Count > 0)
            {
                stepListPanel.CurrStepID = ListCurrStepID[0];
            }

            if (ListSubStepID.Count > 0)
            {
                string strSubStep = Resource.subStepID + ":";

                for (int n = 0; n < ListSubStepID.Count; n++)
                {
                    if (n != 0)
                    {
                        strSubStep += "-";
                    }
                    strSubStep += ListSubStepID[n].ToString();
                }
                lblSubStepID.Visible = true;
                lblSubStepID.Text = strSubStep;
            }
            else if (ListCurrStepID.Count > 0)
            {
                if (ListCurrStepID.Count > 1)
                {
                    string strSubStep = Resource.subStepID + ":";

                    for (int n = 1; n < ListCurrStepID.Count; n++)
                    {
                        if (n != 1)
                        {
                            strSubStep += "-";
                        }
                        strSubStep += ListCurrStepID[n].ToString();
                    }
                    lblSubStepID.Visible = true;
                    lblSubStepID.Text = strSubStep;
                }
            }
            else
            {
                stepListPanel.CurrStepID = CurrStepID;
            }

            // The header is built after the device type and step list are assigned, because those
            // are already on the panel when this runs.
            stepListPanel.InitListHead();
            stepListPanel.ClearSelect();
            stepListPanel.CurrentRowChanged += new EventCurrentRowChangedHandle(stepListPanel_CurrentRowChanged);
        }

        /// <summary>
        /// Saves the window state and size under the "StepJumpWnd" keys through BTSAuto.
        /// </summary>
        private void StepJump_FormClosing(object sender, FormClosingEventArgs e)
        {
            //obtain current window state
            int state = (int)WindowState;

            BTSAuto.Write("StepJumpWndState", state.ToString());

            //write window size, if the window state = normal, else set 900 * 450
            if ((int)WindowState == (int)FormWindowState.Normal)
            {
                BTSAuto.WriteSize("StepJumpWndSize", Size);
            }
            else
            {
                BTSAuto.WriteSize("StepJumpWndSize", new Size(900, 450));
            }
        }

        /// <summary>
        /// Rows outside 1..stepCount, such as 0 or one past the end, leave the numeric box
        /// unchanged.
        /// </summary>
        private void stepListPanel_CurrentRowChanged(object sender, CurrentRowChangedEventArgs e)
        {
            if (e.StepID > 0 && e.StepID <= stepCount)
            {
                numericUpDownStepID.Value = e.StepID;
            }
        }

        /// <summary>
        /// An empty step list returns at once and keeps the earlier _stepList and stepCount.
        /// Otherwise every display setting and the step data go to the panel. InitListHead is
        /// called afterwards by Load or by OnRefreshDisplayStep.
        /// </summary>
        public void SetStep(Step step)
        {
            if (step.ListStep.Count == 0)
            {
                return;
            }

            _stepList = step.ListStep;
            stepCount = step.ListStep.Count;

            stepListPanel.RateType = step.RateTypee;
            stepListPanel.CurrRange = _currRange;
            stepListPanel.DeviceType = _devType;
            stepListPanel.SysConfig(_sysConfig);
            stepListPanel.ParentWnd(this);

            stepListPanel.MultCap = step.MultCap;
            stepListPanel.SpecificCap = step.SpecificCap;
            stepListPanel.BatteryMass = step.BatteryMass;
            stepListPanel.StepList = step.ListStep;
            stepListPanel.SetListDbc(step.ListDbc);
            stepListPanel.SetCustomVarGroup(step.CusVarGroup);
            stepListPanel.SetSmbus(step.Smbus);
        }

        /// <summary>
        /// binding step content to listPanel9
        /// </summary>
        public void SetStep9(Step9 step)
        {
            // A null or empty Step9 is ignored. A device type other than 9S is logged and leaves
            // the dialog unchanged.
            if (step == null || step.ListStep.Count == 0)
            {
                return;
            }

            if (!DevType.Is9S(_devType))
            {
                LogFile.LogErr("设备类型与工步不匹配");
                return;
            }


            // A list of 10 entries gives stepCount 9, so IDs 1 to 9 pass the OK check.
            stepCount = step.ListStep.Count - 1;
            _stepPanel9 = new StepListWnd(_sysConfig);
            _stepPanel9.EnableEdit = false;
            _stepPanel9.CurrRange = _currRange;
            _stepPanel9.VoltRange = _voltRange;
            _stepPanel9.TopLevel = false;
            _stepPanel9.Dock = DockStyle.Fill;
            _stepPanel9.Show();
            panelStep.Controls.Add(_stepPanel9);
            stepListPanel.Visible = false;

            _stepPanel9.SetStep(step.ListStep);
            _stepPanel9.ClearSelect();
            _stepPanel9.CurrentRowChanged += new EventCurrentRowChangedHandle(stepListPanel_CurrentRowChanged);
        }

        /// <summary>
        /// Only when the ID is within stepCount does the dialog close with DialogResult.OK, which
        /// OnSubStep reads from ShowDialog. Otherwise a message is shown and the dialog stays open.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (StepID > stepCount)
            {
                MessageBox.Show(string.Format(Resource.inputStepIDErr));
            }
            else
            {
                Close();
                this.DialogResult = DialogResult.OK;
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Can be called from any thread. It passes the call to the UI thread with Invoke, ignores
        /// arguments that are not a Step, does nothing once the form is disposed or before its
        /// handle exists, and logs any exception.
        /// </summary>
        public void RefreshDisplayStep(object step)
        {
            if (step is Step)
            {
                try
                {
                    if (!IsDisposed && IsHandleCreated)
                    {
                        DelegateRefreshDisplayStep de = OnRefreshDisplayStep;
                        Invoke(de, step);
                    }
                }
                catch (Exception ex)
                {
                    LogFile.LogErr(ex.ToString());
                }
            }
        }

        private delegate void DelegateRefreshDisplayStep(Step step);
        /// <summary>
        /// Rebinds the steps, then rebuilds the header, in the same order that Load uses.
        /// </summary>
        private void OnRefreshDisplayStep(Step step)
        {
            SetStep(step);
            stepListPanel.InitListHead();
        }

        /// <summary>
        /// Opens a second StepJump over this one, 30 pixels lower and 30 pixels shorter when this
        /// one is in the normal state, and passes the device settings to it. With ListCurrStepID
        /// [5,2] and nCurrStepID 5, the child gets [2]. For a different step it gets nothing, and
        /// its CurrStepID stays 0.
        /// </summary>
        public DialogResult OnSubStep(ref Step subStep, int nCurrStepID)
        {
            StepJump stepJumpWnd = new StepJump();
            stepJumpWnd.StartPosition = FormStartPosition.Manual;
            stepJumpWnd.WindowState = WindowState;

            if (WindowState == FormWindowState.Normal)
            {
                stepJumpWnd.Top = Top + 30 ;
                stepJumpWnd.Left = Left ;
                stepJumpWnd.Size = new Size(this.Width , this.Height - 30);
            }

            // DeviceType is set before StepID below, so the child's numeric maximum is already
            // raised for Plus devices.
            stepJumpWnd.DeviceType = DeviceType;
            stepJumpWnd.SysConfig = _sysConfig;
            stepJumpWnd.CurrRange = CurrRange;
            if (ListCurrStepID.Count > 0)
            {
                if (nCurrStepID == ListCurrStepID[0])
                {
                    for (int i = 1; i < ListCurrStepID.Count; i++)
                    {
                        stepJumpWnd.ListCurrStepID.Add(ListCurrStepID[i]);
                    }
                }
            }
            else
            {
                stepJumpWnd.CurrStepID = CurrStepID;
            }
            stepJumpWnd.SetStep(subStep);

            // Preselects the first sub-step chosen earlier. The rest of the stored path is passed
            // down only when nCurrStepID equals this dialog's StepID, so the path is reused only
            // for the same parent step.
            if (_listSubStepID.Count > 0)
            {
                stepJumpWnd.StepID = _listSubStepID[0];
            }
            if (_listSubStepID.Count > 1 && nCurrStepID == StepID)
            {
                for (int i = 1; i < _listSubStepID.Count; i++)
                {
                    stepJumpWnd.ListSubStepID.Add(_listSubStepID[i]);
                }
            }

            DialogResult ret = stepJumpWnd.ShowDialog();

            // On OK the path is rebuilt from the child's choice followed by the child's own path.
            // If the child picks 3 and returns [1], _listSubStepID becomes [3,1] and the label
            // shows "<subStepID>:3-1". On cancel the old path is kept.
            if (ret == DialogResult.OK)
            {
                _listSubStepID.Clear();
                _listSubStepID.Add(stepJumpWnd.StepID);
                _listSubStepID.AddRange(stepJumpWnd.ListSubStepID);

                if (_listSubStepID.Count > 0)
                {
                    lblSubStepID.Visible = true;
                    string strSubStepID = Resource.subStepID + ":";

                    for (int i = 0; i < _listSubStepID.Count; i++)
                    {
                        if (i != 0)
                        {
                            strSubStepID += "-";
                        }
                        strSubStepID += _listSubStepID[i].ToString();
                    }
                    lblSubStepID.Text = strSubStepID;
                }
                else
                {
                    lblSubStepID.Visible = false;
                }
            }

            return ret;
        }

        /// <summary>
        /// Releases the designer component container before the base Form cleanup.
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
        /// Designer layout: the numeric box runs from 1 to 65535 and starts at 1, the bottom-row
        /// controls are anchored to the bottom, and the panel and list stretch with the form.
        /// </summary>
        private void InitializeComponent()
        {
            this.numericUpDownStepID = new System.Windows.Forms.NumericUpDown();
            this.lblJumpStepID = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lblSubStepID = new System.Windows.Forms.Label();
            this.panelStep = new System.Windows.Forms.Panel();
            this.stepListPanel = new Steps.StepListPanel();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownStepID)).BeginInit();
            this.panelStep.SuspendLayout();
            this.SuspendLayout();
            // 
            // numericUpDownStepID
            // 
            this.numericUpDownStepID.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.numericUpDownStepID.Location = new System.Drawing.Point(123, 351);
            this.numericUpDownStepID.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDownStepID.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownStepID.Name = "numericUpDownStepID";
            this.numericUpDownStepID.Size = new System.Drawing.Size(55, 21);
            this.numericUpDownStepID.TabIndex = 6;
            this.numericUpDownStepID.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // lblJumpStepID
            // 
            this.lblJumpStepID.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblJumpStepID.AutoSize = true;
            this.lblJumpStepID.Location = new System.Drawing.Point(27, 356);
            this.lblJumpStepID.Name = "lblJumpStepID";
            this.lblJumpStepID.Size = new System.Drawing.Size(77, 12);
            this.lblJumpStepID.TabIndex = 7;
            this.lblJumpStepID.Text = "跳转工步号：";
            // 
            // btnOK
            // 
            this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnOK.Location = new System.Drawing.Point(336, 377);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 8;
            this.btnOK.Text = "确定";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnCancel.Location = new System.Drawing.Point(475, 377);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lblSubStepID
            // 
            this.lblSubStepID.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblSubStepID.AutoSize = true;
            this.lblSubStepID.Location = new System.Drawing.Point(200, 356);
            this.lblSubStepID.Name = "lblSubStepID";
            this.lblSubStepID.Size = new System.Drawing.Size(53, 12);
            this.lblSubStepID.TabIndex = 10;
            this.lblSubStepID.Text = "子工步号";
            this.lblSubStepID.Visible = false;
            // 
            // panelStep
            // 
            this.panelStep.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelStep.Controls.Add(this.stepListPanel);
            this.panelStep.Location = new System.Drawing.Point(12, 12);
            this.panelStep.Name = "panelStep";
            this.panelStep.Size = new System.Drawing.Size(860, 333);
            this.panelStep.TabIndex = 20;
            // 
            // stepListPanel
            // 
            this.stepListPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.stepListPanel.AuxTempRange = 0;
            this.stepListPanel.AuxVoltRange = 0;
            this.stepListPanel.BackColor = System.Drawing.Color.White;
            this.stepListPanel.BatteryMass = "";
            this.stepListPanel.CurrChl = null;
            this.stepListPanel.CurrRange = 1000F;
            this.stepListPanel.CurrStepID = 0;
            this.stepListPanel.DeviceType = Common.DevType.type.BTS_5V12A_USB;
            this.stepListPanel.EnableEdit = true;
            this.stepListPanel.HaveAux = true;
            this.stepListPanel.IsBuildTest = false;
            this.stepListPanel.IsJumpWnd = false;
            this.stepListPanel.IsStepChanged = false;
            this.stepListPanel.IsSubStepWnd = false;
            this.stepListPanel.Location = new System.Drawing.Point(3, 3);
            this.stepListPanel.MultCap = "";
            this.stepListPanel.Name = "stepListPanel";
            this.stepListPanel.RateType = Common.Step.RateType.mA;
            this.stepListPanel.Size = new System.Drawing.Size(854, 330);
            this.stepListPanel.SpecificCap = "";
            this.stepListPanel.StartDev = null;
            this.stepListPanel.SubStepLevel = 0;
            this.stepListPanel.TabIndex = 21;
            this.stepListPanel.VoltRange = 1000;
            // 
            // StepJump
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(884, 412);
            this.Controls.Add(this.panelStep);
            this.Controls.Add(this.lblSubStepID);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lblJumpStepID);
            this.Controls.Add(this.numericUpDownStepID);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(800, 438);
            this.Name = "StepJump";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "工步跳转";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.StepJump_FormClosing);
            this.Load += new System.EventHandler(this.StepJump_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownStepID)).EndInit();
            this.panelStep.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }

    /// <summary>
    /// Fixed-size, centred message window whose text and colour are set through properties. It
    /// disposes itself Timer milliseconds after it loads.
    /// </summary>
    public class Tip : Form
    {
        #region for properties
        public string TipMsg
        {
            set
            {
                labelX1.Text = value;
            }
        }

        /// <summary>
        /// Delay in milliseconds before the tip disposes itself. It is read only in Tip_Load, so it
        /// must be set before the form is shown.
        /// </summary>
        public int Timer
        {
            get { return _timer; }
            set { _timer = value; }
        }
        public Color MsgColor
        {
            get
            {
                return labelX1.ForeColor;
            }
            set { labelX1.ForeColor = value; }
        }

        #endregion
        private int _timer = 3000;

        public Tip()
        {
            InitializeComponent();
            RefreshLanguage();
            Icon = Common.ProgramImage.Icon;
        }

        private void RefreshLanguage()
        {
            Text = Resource.tip;
        }

        /// <summary>
        /// System.Timers.Timer raises Elapsed on a thread-pool thread, not the UI thread. Setting
        /// TopMost true then false brings the form to the front once and then lets other windows
        /// cover it.
        /// </summary>
        private void Tip_Load(object sender, EventArgs e)
        {
            timerUi = new STimer(_timer);
            timerUi.Elapsed += new System.Timers.ElapsedEventHandler(OnTimer);
            timerUi.Enabled = true;
            timerUi.Start();
            TopMost = true;
            TopMost = false;
        }

        /// <summary>
        /// On the pool thread this calls itself again on the UI thread through Invoke, and the
        /// UI-thread call disposes the form. Later elapsed events return at the IsDisposed check.
        /// If Invoke fails, the exception is logged at debug level.
        /// </summary>
        private void OnTimer(object sender, System.Timers.ElapsedEventArgs e)
        {
            try
            {
                if (this.IsDisposed)
                {
                    return;
                }
                if (this.InvokeRequired)
                {
                    Invoke(new System.Timers.ElapsedEventHandler(OnTimer), sender, e);
                }
                else
                {
                    Dispose();
                }
            }
            catch (Exception ex)
            {
                LogFile.LogDebug(ex.ToString());
            }
        }

        private System.Timers.Timer timerUi;
        private IContainer components;
        private LabelX labelX1;
        /// <summary>
        /// Releases the designer component container before the base Form cleanup.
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
        /// Designer layout: one centred, word-wrapped label in a fixed single-border window with no
        /// minimize or maximize box.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.SuspendLayout();
            // 
            // labelX1
            // 
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.Location = new System.Drawing.Point(60, 21);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(315, 92);
            this.labelX1.TabIndex = 0;
            this.labelX1.Text = "lable";
            this.labelX1.TextAlignment = System.Drawing.StringAlignment.Center;
            this.labelX1.WordWrap = true;
            // 
            // Tip
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(429, 142);
            this.Controls.Add(this.labelX1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Tip";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "提示";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.Tip_Load);
            this.ResumeLayout(false);

        }
    }
}
