/*
 * Builds a borderless form with a top panel of start fields and a docked step list, and moves a
 * Step9 between that UI, JSON files and the host window. SetStep pushes a Step9 into the boxes and
 * the list, then raises OnRefreshTitle. GetStep writes the boxes back into that same held Step9
 * object and returns it. LoadStep and SaveStep use *.json9 file dialogs and keep the current path,
 * which both TitleStr and GetStep's StepName read. The start button only forwards its click as
 * OnStartClick, so the host decides what starting does.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Common;
using Newtonsoft.Json;
using Resource = Common.Resource.Resource;

namespace Steps
{
    /// <summary>
    /// 9 系列的工步编辑视图(嵌在 StepEdit 里): 启动信息(电池型号、批次、测试名称、创建者、工步名、起始步)和
    /// 工步列表(StepListWnd); 工步文件以 JSON 保存(*.json9); 启动按钮发 OnStartClick
    /// </summary>
    public class StepEdit9s : Form
    {
        private const string FileFilter = "Step9 (*.json9)|*.json9";
        /// <summary>
        /// TypeNameHandling.Auto writes $type metadata wherever a runtime type differs from the
        /// declared type, so derived objects inside a Step9 come back as the same types; load and
        /// save must share these settings for that to work.
        /// </summary>
        private static readonly JsonSerializerSettings JsonSet = new JsonSerializerSettings { TypeNameHandling = TypeNameHandling.Auto };

        private readonly SysConfigParam _sysConfig;
        private readonly StepEdit.type _wndType;
        private readonly Channel _chl;
        private readonly StepListWnd _stepList;
        private readonly TextBox _txtStyle = new TextBox();
        private readonly TextBox _txtSN = new TextBox();
        private readonly TextBox _txtTestName = new TextBox();
        private readonly TextBox _txtCreator = new TextBox();
        private readonly NumericUpDown _numStart = new NumericUpDown();
        /// <summary>
        /// Five labels: indexes 0–3 pair with the four text boxes, and index 4 pairs with
        /// _numStart.
        /// </summary>
        private readonly Label[] _labels = new Label[5];
        private readonly Button _btnStart = new Button();
        private Step9 _step = new Step9();
        private string _filePath = string.Empty;

        public event EventHandler OnRefreshTitle;
        public event EventHandler OnStartClick;

        public StepEdit9s(SysConfigParam sysConfig, StepEdit.type wndType, Channel chl)
        {
            _sysConfig = sysConfig;
            _wndType = wndType;
            _chl = chl;
            FormBorderStyle = FormBorderStyle.None;
            Panel top = new Panel { Dock = DockStyle.Top, Height = 70 };
            TextBox[] boxes = { _txtStyle, _txtSN, _txtTestName, _txtCreator };
            for (int i = 0; i < _labels.Length; i++)
            {
                // Three fields per row, 230 px apart and 30 px per row; for example i=4 gives
                // column 1, row 1, so the label is at (238,40) and its control at (320,38).
                _labels[i] = new Label { Location = new Point(8 + (i % 3) * 230, 10 + (i / 3) * 30), Size = new Size(80, 22) };
                top.Controls.Add(_labels[i]);
                Control c = i < boxes.Length ? (Control)boxes[i] : _numStart;
                c.SetBounds(90 + (i % 3) * 230, 8 + (i / 3) * 30, 130, 24);
                top.Controls.Add(c);
            }
            // SetStep clamps StartStepID into this range (0 to 65535, since Minimum stays at its
            // default of 0).
            _numStart.Maximum = 65535;
            _btnStart.SetBounds(600, 38, 90, 26);
            _btnStart.Click += (s, e) => { if (OnStartClick != null) OnStartClick(this, EventArgs.Empty); };
            // In BuildTest mode the view only edits steps, so the start button is hidden.
            _btnStart.Visible = wndType != StepEdit.type.BuildTest;
            top.Controls.Add(_btnStart);
            // TopLevel must be false before a Form can be added as a child control.
            _stepList = new StepListWnd(sysConfig) { TopLevel = false, Dock = DockStyle.Fill, Visible = true };
            Controls.Add(_stepList);
            // The top panel is added last, so it docks first and takes its 70 px; the Fill list
            // then gets only the space below it.
            Controls.Add(top);
            RefreshLanguage();
        }

        public List<Channel> ListChl { get; set; } = new List<Channel>();
        public List<Channel> ListSelChl { get; set; } = new List<Channel>();
        public List<Channel> ListCopyChl { get; private set; } = new List<Channel>();
        public bool IsSetBackup { get; set; }
        public BackupParam BackupParam { get; set; }
        public string UserName { get; set; }
        public string ClientVersion { get; set; }

        public float CurrRange
        {
            get { return _stepList.CurrRange; }
            set { _stepList.CurrRange = value; }
        }

        public int VoltRange
        {
            get { return _stepList.VoltRange; }
            set { _stepList.VoltRange = value; }
        }

        /// <summary>
        /// 标题: 工步文件名(没有时为"新建"), 通道窗口加上通道
        /// </summary>
        public string TitleStr
        {
            get
            {
                string name = string.IsNullOrEmpty(_filePath) ? Resource.New : Path.GetFileName(_filePath);
                // For example, a file "cycle.json9" on device 1, unit 2, channel 3 gives
                // "cycle.json9 1-2-3"; without a channel the title is just the name.
                return _chl == null ? name : string.Format("{0} {1}-{2}-{3}", name, _chl.DevID, _chl.UnitIDDisplay, _chl.ChlIDDisplay);
            }
        }

        public void RefreshLanguage()
        {
            _labels[0].Text = Resource.batteryType;
            _labels[1].Text = Resource.batterySn;
            _labels[2].Text = Resource.testName;
            _labels[3].Text = Resource.creator;
            _labels[4].Text = Resource.startStep;
            _btnStart.Text = Resource.start;
        }

        public void SetStep(Step9 step)
        {
            // A null step is ignored, and the current step and fields stay as they are.
            if (step == null)
            {
                return;
            }
            // Only the reference is kept, so later GetStep calls change this same object that the
            // caller passed in.
            _step = step;
            _txtStyle.Text = step.BatteryStyle;
            _txtSN.Text = step.SN;
            _txtTestName.Text = step.TestName;
            _txtCreator.Text = step.Creator;
            // NumericUpDown.Value throws when given a value outside Minimum..Maximum, so the value
            // is clamped first; for example 70000 becomes 65535 and -1 becomes 0.
            _numStart.Value = Math.Max(_numStart.Minimum, Math.Min(_numStart.Maximum, step.StartStepID));
            _stepList.SetStep(step.ListStep);
            RaiseTitle();
        }

        /// <summary>
        /// 界面上的启动信息写回工步后返回它
        /// </summary>
        public Step9 GetStep()
        {
            _step.BatteryStyle = _txtStyle.Text;
            _step.SN = _txtSN.Text;
            _step.TestName = _txtTestName.Text;
            // A blank creator box falls back to the logged-in UserName.
            _step.Creator = string.IsNullOrWhiteSpace(_txtCreator.Text) ? UserName : _txtCreator.Text;
            _step.StartStepID = (int)_numStart.Value;
            // While a file is open, StepName follows its name without extension
            // ("C:\x\cycle.json9" gives "cycle"); otherwise the stored name is kept.
            _step.StepName = string.IsNullOrEmpty(_filePath) ? _step.StepName : Path.GetFileNameWithoutExtension(_filePath);
            // The backup settings are attached only when IsSetBackup is set, and are cleared
            // otherwise.
            _step.BackupParam = IsSetBackup ? BackupParam : null;
            return _step;
        }

        public void NewStep()
        {
            // The path is cleared before SetStep, so the title event it raises already shows the
            // "new" name.
            _filePath = string.Empty;
            SetStep(new Step9());
        }

        public void ResetConfig()
        {
            _stepList.CurrRange = _sysConfig.sysSet.CurrRange;
            _stepList.VoltRange = _sysConfig.sysSet.VoltRange;
        }

        public void LoadStep()
        {
            using (OpenFileDialog dlg = new OpenFileDialog { Filter = FileFilter })
            {
                if (dlg.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                try
                {
                    // A file that deserializes to null (for example, the text "null") is replaced
                    // with an empty Step9. _filePath is set only after reading succeeds, so a
                    // failed load keeps the previous path and step.
                    Step9 step = JsonConvert.DeserializeObject<Step9>(File.ReadAllText(dlg.FileName), JsonSet);
                    _filePath = dlg.FileName;
                    SetStep(step ?? new Step9());
                }
                catch (Exception ex)
                {
                    // The full exception goes to the log, and only its message is shown to the
                    // user.
                    LogFile.LogErr(ex.ToString());
                    MessageBox.Show(Resource.loadStepFileFailed + ":" + ex.Message, Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// 保存到当前文件; 没有当前文件或 bSaveAs 时先选文件
        /// </summary>
        public void SaveStep(bool bSaveAs)
        {
            string path = _filePath;
            // The dialog appears only for Save As or when no file has been opened or saved yet;
            // cancelling it leaves everything unchanged.
            if (bSaveAs || string.IsNullOrEmpty(path))
            {
                using (SaveFileDialog dlg = new SaveFileDialog { Filter = FileFilter })
                {
                    if (dlg.ShowDialog() != DialogResult.OK)
                    {
                        return;
                    }
                    path = dlg.FileName;
                }
            }
            try
            {
                // GetStep runs first, so the fields on screen are pulled into the step before it
                // is serialized.
                File.WriteAllText(path, JsonConvert.SerializeObject(GetStep(), Formatting.Indented, JsonSet));
                // The path and title change only after the write succeeds.
                _filePath = path;
                RaiseTitle();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                MessageBox.Show(ex.Message, Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        public void SaveAsStep()
        {
            SaveStep(true);
        }

        /// <summary>
        /// 宿主窗体关闭时调用
        /// </summary>
        public void StepEdit9s_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Clears the step list's selection when the host form closes.
            _stepList.ClearSelect();
        }

        private void RaiseTitle()
        {
            if (OnRefreshTitle != null)
            {
                OnRefreshTitle(this, EventArgs.Empty);
            }
        }
    }
}
