using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Common;
using Common.Resource;

namespace BTSDALib
{
    /// <summary>
    /// 通道信息窗口: 通道和测试的信息(条码、批号、开始时间、当前工步...)、测试的工步列表(当前工步高亮),
    /// 查看/修改自动备份(ViewBackup 事件), 有权限时可把工步另存为工步文件. 关闭时记下窗口大小和状态.
    /// </summary>
    public class ViewChlInfo : Form
    {
        private readonly DataGridView _gridInfo = new DataGridView();
        private readonly DataGridView _gridStep = new DataGridView();
        private readonly Button _btnBackup = new Button();
        private readonly Button _btnSaveStep = new Button();
        private Step _step;

        public string ClientVersion { get; set; } = string.Empty;
        public string Version { get; set; } = string.Empty;
        public SysConfigParam SysConfig { get; set; }
        public DevType.type DeviceType { get; set; }
        public Channel Chl { get; set; }
        public uint TestID { get; set; }
        public string Barcode { get; set; } = string.Empty;
        public string SN { get; set; } = string.Empty;
        public string FormationName { get; set; } = string.Empty;
        public string StepName { get; set; } = string.Empty;
        public string StartTime { get; set; } = string.Empty;
        public string SvrVer { get; set; } = string.Empty;
        public int CurrStepID { get; set; }
        public List<int> ListCurrStepID { get; } = new List<int>();
        /// <summary>
        /// 通道的自动备份任务; 没有时为 null
        /// </summary>
        public BackupParam Backup { get; set; }
        public bool EnableSaveStep { get; set; }

        /// <summary>
        /// 接收中位机/下位机序列号和版本的面板(作为 Client.SendGet* 的回应对象)
        /// </summary>
        public Panel StepHeadPanel { get; } = new Panel();

        /// <summary>
        /// 点了"自动备份": sender 为本窗口, Backup 为任务
        /// </summary>
        public event EventHandler ViewBackup;

        public ViewChlInfo()
        {
            Text = Resource.ChlInfo;
            StartPosition = FormStartPosition.CenterParent;
            Size = new Size(760, 560);
            MinimizeBox = false;

            InitGrid(_gridInfo);
            _gridInfo.Dock = DockStyle.Top;
            _gridInfo.Height = 200;
            _gridInfo.ColumnHeadersVisible = false;
            _gridInfo.Columns.Add("name", "");
            _gridInfo.Columns.Add("value", "");
            _gridInfo.Columns[0].Width = 160;
            _gridInfo.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

            InitGrid(_gridStep);
            _gridStep.Dock = DockStyle.Fill;
            _gridStep.Columns.Add("id", Resource.stepID);
            _gridStep.Columns.Add("type", Resource.stepType);
            _gridStep.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

            Panel panelBottom = new Panel { Dock = DockStyle.Bottom, Height = 36 };
            _btnBackup.Text = Resource.autoBackup;
            _btnBackup.SetBounds(10, 6, 110, 25);
            _btnBackup.Click += (s, e) => ViewBackup?.Invoke(this, EventArgs.Empty);
            _btnSaveStep.Text = Resource.save;
            _btnSaveStep.SetBounds(130, 6, 110, 25);
            _btnSaveStep.Click += BtnSaveStep_Click;
            panelBottom.Controls.Add(_btnBackup);
            panelBottom.Controls.Add(_btnSaveStep);

            StepHeadPanel.Dock = DockStyle.Top;
            StepHeadPanel.Height = 0;

            Controls.Add(_gridStep);
            Controls.Add(StepHeadPanel);
            Controls.Add(_gridInfo);
            Controls.Add(panelBottom);

            Load += ViewChlInfo_Load;
            FormClosing += ViewChlInfo_FormClosing;
        }

        private static void InitGrid(DataGridView grid)
        {
            grid.ReadOnly = true;
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            grid.RowHeadersVisible = false;
            grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grid.BackgroundColor = Color.White;
        }

        public void SetStep(Step step, List<int> listHighlightStepID = null)
        {
            _step = step;
            if (listHighlightStepID != null)
            {
                ListCurrStepID.AddRange(listHighlightStepID);
            }
        }

        /// <summary>
        /// 9系列工步: 只显示工步信息(工步列表的格式不同)
        /// </summary>
        public void SetStep(Step9 step9)
        {
            _step = null;
            if (step9 != null)
            {
                if (string.IsNullOrWhiteSpace(SN)) SN = step9.SN;
                if (string.IsNullOrWhiteSpace(StepName)) StepName = step9.StepName;
            }
        }

        private void ViewChlInfo_Load(object sender, EventArgs e)
        {
            _btnBackup.Enabled = Backup != null;
            _btnSaveStep.Enabled = EnableSaveStep && _step != null && _step.ListStep.Count > 0;
            Text = string.Format("{0} {1}", Resource.ChlInfo, Chl);

            AddInfo(Resource.chl, Chl == null ? string.Empty : Chl.ToString());
            AddInfo(Resource.testID, TestID.ToString());
            AddInfo(Resource.barcode, Barcode);
            AddInfo("SN", SN);
            AddInfo(Resource.stepName, StepName);
            AddInfo(Resource.StartTime, StartTime);
            if (_step != null)
            {
                AddInfo(Resource.creator, _step.Creator);
                AddInfo(Resource.remark, SplitInfoGetBarCodeSrc(_step.Remark ?? string.Empty));
            }
            AddInfo(Resource.ClientVersion, string.IsNullOrWhiteSpace(SvrVer) ? Version : Version + " / " + SvrVer);

            if (_step != null)
            {
                foreach (StepItem item in _step.ListStep)
                {
                    int row = _gridStep.Rows.Add(item.StepID, StepType.Text(item.StepTypee));
                    if (item.StepID == CurrStepID || ListCurrStepID.Contains(item.StepID))
                    {
                        _gridStep.Rows[row].DefaultCellStyle.BackColor = Color.FromArgb(210, 245, 240);
                    }
                }
            }
        }

        private void AddInfo(string strName, string strValue)
        {
            _gridInfo.Rows.Add(strName, strValue ?? string.Empty);
        }

        private void BtnSaveStep_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog dlg = new SaveFileDialog())
            {
                dlg.Filter = "*.xml|*.xml";
                dlg.FileName = string.IsNullOrWhiteSpace(_step.StepFileName) ? "step.xml" : System.IO.Path.GetFileName(_step.StepFileName);
                if (dlg.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                if (!XmlStep.SaveStepFile(dlg.FileName, _step, ClientVersion))
                {
                    MessageBox.Show(this, XmlStep.ErrCode);
                }
            }
        }

        private void ViewChlInfo_FormClosing(object sender, FormClosingEventArgs e)
        {
            BTSAuto.Write("ChlInfoWndState", ((int)WindowState).ToString());
            if (WindowState == FormWindowState.Normal)
            {
                BTSAuto.WriteSize("ChlInfoWndSize", Size);
            }
        }

        /// <summary>
        /// 备注里的条码来源标记 "#BarCodeSrc&lt;n&gt;#" 换成 "条码来源n"(标记前面的一个分隔字符一起去掉);
        /// 标记没有结尾的 '#' 时原样返回
        /// </summary>
        public static string SplitInfoGetBarCodeSrc(string strInfo)
        {
            if (string.IsNullOrEmpty(strInfo))
            {
                return strInfo;
            }
            const string tag = "#BarCodeSrc";
            int pos = strInfo.IndexOf(tag, StringComparison.Ordinal);
            if (pos < 0)
            {
                return strInfo;
            }
            int valueStart = pos + tag.Length;
            int end = strInfo.IndexOf('#', valueStart);
            if (end < 0)
            {
                return strInfo;
            }
            int nSrc;
            int.TryParse(strInfo.Substring(valueStart, end - valueStart), out nSrc);
            string strBefore = pos == 0 ? string.Empty : strInfo.Substring(0, pos - 1);
            return string.Format("{0}{1}{2}{3}", strBefore, Resource.BarSource, nSrc, strInfo.Substring(end + 1));
        }
    }
}
