/*
 * A dialog for entering one automatic-backup task: the server, device type and device, unit and
 * channel numbers in its own fields, with the remaining settings in an embedded BackupSet form.
 * The caller sets WndTypee, Task and, for Add, ListSvrIP before showing it. On Load the task is
 * written into the fields and into BackupSet. Picking a server reads its version, which decides
 * whether Excel export is enabled and which device types are offered. On OK, BackupSet validates
 * and returns its parameters, the device fields are added, and the caller reads Task after
 * DialogResult.OK.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Common;
using Common.Resource;
using Common.Version;
using Network;
using Steps;

namespace BTS.Download
{
    /// <summary>
    /// 自动备份通道参数设置窗口
    /// </summary>
    public partial class AddBackupWnd : System.Windows.Forms.Form
    {
        /// <summary>
        /// Add shows every field; Modify and AddCurrChl hide the server and device fields and edit
        /// only the settings in BackupSet.
        /// </summary>
        public enum WndType
        {
            Add,
            Modify,
            AddCurrChl,
        }

        private WndType _wndType;
        public WndType WndTypee
        {
            get { return _wndType; }
            set { _wndType = value; }
        }
        /// <summary>
        /// Starts as a clone of the default backup parameters, so Load has values to show even when
        /// the caller never sets Task.
        /// </summary>
        private BackupParam _task = BackupManager.GetDefault().Clone(true);
        public BackupParam Task
        {
            get { return _task; }
            set { _task = value; }
        }
        private List<string> _listSvrIP = new List<string>();
        public string SvrIP
        {
            // Combo text passed through GetSvrIPStr, so any 9S tag added in Load is not part of
            // the returned address.
            get { return GetSvrIPStr(comboBoxSvrIP.Text); }
        }
        public List<string> ListSvrIP
        {
            get { return _listSvrIP; }
            set { _listSvrIP = value; }
        }
        public DevType.type DeviceType
        {
            get { return DevType.TextToType(this.comboBoxDevType.Text); }
        }
        public int DevID
        {
            get
            {
                // A failed parse, such as empty text, leaves 0; the same holds for UnitID and
                // ChlID.
                int iDevID = 0;
                int.TryParse(this.txtDevID.Text, out iDevID);
                return iDevID;
            }
        }
        public int UnitID
        {
            get
            {
                int iUnitID = 0;
                int.TryParse(this.txtUnitID.Text, out iUnitID);
                return iUnitID;
            }
        }
        public int ChlID
        {
            get
            {
                int iChlID = 0;
                int.TryParse(this.txtChlID.Text, out iChlID);
                return iChlID;
            }
        }

        private BackupSet _backSet;
        private SysConfigParam _sysConfig;

        public AddBackupWnd(SysConfigParam sysConfig)
        {
            InitializeComponent();
            this.Icon = Common.ProgramImage.Icon;

            _sysConfig = sysConfig;
            // BackupSet is shown as a child form inside panelTask by Load, so it must exist before
            // Load runs.
            _backSet = new BackupSet(sysConfig, false);

            RefreshLanguage();
        }

        private void RefreshLanguage()
        {
            Text = Resource.autoBackup;

            lblSvrIP.Text = Resource.svrIP;
            lblDevType.Text = Resource.devType;
            lblDevID.Text = Resource.devID;
            lblUnitID.Text = Resource.unitID;
            lblChlID.Text = Resource.chlID;

            btnOK.Text = Resource.ok;
            btnCancel.Text = Resource.cancel;
        }

        private void AddBackupWnd_Load(object sender, EventArgs e)
        {
            // A Form can only be added to another control's Controls when TopLevel is false.
            _backSet.TopLevel = false;
            panelTask.Controls.Add(_backSet);
            _backSet.Dock = DockStyle.Fill;
            _backSet.Show();

            foreach (DevType.type devType in DevType.HisSearchDevType)
            {
                comboBoxDevType.Items.Add(DevType.Text(devType));
            }
            // Set before the server combo is filled: the server handler rebuilds this list and
            // restores this text only if the new list still holds it.
            comboBoxDevType.Text = DevType.Text(_task.DeviceType);

            // A zero ID is shown as an empty box; on OK an empty box reads back as 0.
            if (_task.DevID != 0)
            {
                this.txtDevID.Text = _task.DevID.ToString();
            }
            else
            {
                this.txtDevID.Text = string.Empty;
            }
            if (_task.UnitIDDisplay != 0)
            {
                this.txtUnitID.Text = _task.UnitIDDisplay.ToString();
            }
            else
            {
                this.txtUnitID.Text = string.Empty;
            }
            if (_task.ChlIDDisplay != 0)
            {
                this.txtChlID.Text = _task.ChlIDDisplay.ToString();
            }
            else
            {
                this.txtChlID.Text = string.Empty;
            }

            _backSet.Set(_task);
            if (_wndType == WndType.Modify || _wndType == WndType.AddCurrChl)
            {
                lblSvrIP.Visible = false;
                comboBoxSvrIP.Visible = false;
                lblDevType.Visible = false;
                comboBoxDevType.Visible = false;
                lblDevID.Visible = false;
                txtDevID.Visible = false;
                lblUnitID.Visible = false;
                txtUnitID.Visible = false;
                lblChlID.Visible = false;
                txtChlID.Visible = false;

                // Shrinks the window by the height of the hidden rows, from the top label down to
                // the panel, since the panel and buttons are anchored to the bottom.
                this.Height = this.Height - (panelTask.Location.Y - lblSvrIP.Location.Y);
            }

            if (_wndType == WndType.Modify)
            {
                Text = Resource.modifyBackup;
                btnOK.Text = Resource.modify;
            }
            else if (_wndType == WndType.AddCurrChl || _wndType == WndType.Add)
            {
                Text = Resource.addBackup;
                btnOK.Text = Resource.newItem;
            }

            if (_wndType == WndType.Modify || _wndType == WndType.AddCurrChl)
            {
                // The server address is tagged for 9S devices so the server handler sees the tag
                // and treats it as an S9 server without querying it.
                string strSvrIP = _task.SvrIP;
                if (DevType.Is9S(_task.DeviceType))
                {
                    strSvrIP += Client9.EndTag9s;
                }
                comboBoxSvrIP.Items.Add(strSvrIP);
                // Selecting index 0 raises comboBoxSvrIP_SelectedIndexChanged, which sets the
                // Excel option and the device type list.
                comboBoxSvrIP.SelectedIndex = 0;
            }
            else
            {
                foreach (string svrIP in _listSvrIP)
                {
                    comboBoxSvrIP.Items.Add(svrIP);
                }
                comboBoxSvrIP.SelectedIndex = 0;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Only Add mode lets the user type a server and device, so only it checks them.
            if (_wndType == WndType.Add)
            {
                if (string.IsNullOrWhiteSpace(comboBoxSvrIP.Text))
                {
                    MessageBox.Show(string.Format(Resource1.empty, lblSvrIP.Text));
                    return;
                }

                if (string.IsNullOrWhiteSpace(txtDevID.Text))
                {
                    MessageBox.Show(string.Format(Resource1.empty, lblDevID.Text));
                    return;
                }
            }

            // When BackupSet rejects its input, the dialog stays open and Task keeps its old
            // value.
            if (!_backSet.OnApply())
                return;

            _task = _backSet.BackupParam;

            _task.DeviceType = this.DeviceType;
            _task.DevID = this.DevID;
            if (DevType.IsPlus(this.DeviceType))
            {
                // Plus devices store one flat channel number with eight channels per unit and
                // leave UnitID unset; unit 2, channel 3 gives (2 - 1) * 8 + 3 = 11.
                _task.ChlID = (UnitID - 1) * 8 + ChlID;
            }
            else
            {
                _task.UnitID = this.UnitID;
                _task.ChlID = this.ChlID;
            }
            this.Close();
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void comboBoxDevType_SelectedValueChanged(object sender, EventArgs e)
        {

        }

        private void comboBoxSvrIP_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                ServerVersion svrType = ServerVersion.Old;
                // A combo entry carrying the 9S tag is S9 without a query; any other entry is
                // asked for its version through Common.MySql.
                if (comboBoxSvrIP.Text.Contains(Client9.EndTag9s))
                {
                    svrType = ServerVersion.S9;
                }
                else
                {
                    svrType = Common.MySql.GetSvrVersion(comboBoxSvrIP.Text, false);
                }

                string strSvrVer = string.Empty;
                if (svrType == ServerVersion.S9)
                {
                    // S9 servers are queried with the tag removed.
                    strSvrVer = MySqlHelper9.GetSvrVersionStr(GetSvrIPStr(comboBoxSvrIP.Text), false);
                }
                else
                {
                    strSvrVer = Common.MySql.GetSvrVersionStr(comboBoxSvrIP.Text, false);
                }
                if (AllowDownloadNdc(svrType, strSvrVer))
                {
                    _backSet.SetEnableExcel(true);
                }
                else
                {
                    _backSet.SetEnableExcel(false);
                }

                // The chosen device type is saved before Clear so it can be selected again if the
                // rebuilt list still contains it; otherwise the first entry is taken.
                string selectedDevType = comboBoxDevType.Text;
                comboBoxDevType.Items.Clear();
                if (svrType == ServerVersion.S9)
                {
                    foreach (DevType.type devType in DevType.HisSearchDevType9)
                    {
                        comboBoxDevType.Items.Add(DevType.Text(devType));
                    }
                }
                else
                {
                    foreach (DevType.type devType in DevType.HisSearchDevType)
                    {
                        comboBoxDevType.Items.Add(DevType.Text(devType));
                    }
                }
                if (comboBoxDevType.Items.Contains(selectedDevType))
                {
                    comboBoxDevType.Text = selectedDevType;
                }
                else if (comboBoxDevType.Items.Count > 0)
                {
                    comboBoxDevType.SelectedIndex = 0;
                }
            }
            catch(Exception ex)
            {
                // Errors are logged but not raised again, so the dialog stays usable when a server
                // cannot be reached.
                LogFile.LogErr(string.Format("comboBoxSvrIP_SelectedIndexChanged {0}", ex.ToString()));
            }
        }

        private string GetSvrIPStr(string svrIP)
        {
            return Client9.Filter9sSvrIP(svrIP);
        }

        /// <summary>
        /// Tells whether Excel export is allowed for a server. Anything below V1888 is refused
        /// first, S9 is allowed, and other versions are allowed only when the build day taken from
        /// the version text is on or after a fixed cutoff day, with V1888 using a later cutoff than
        /// newer versions.
        /// </summary>
        private bool AllowDownloadNdc(ServerVersion svrVer, string strVerStr)
        {
            try
            {
                if (svrVer < ServerVersion.V1888)
                {
                    return false;
                }
                else if (svrVer == ServerVersion.S9)
                {
                    return true;
                }
                else if(svrVer == ServerVersion.V1888)
                {
                    DateTime date20200331 = new DateTime(2020, 3, 31);
                    // A version text with no readable build day gives DateTime.MinValue, so the
                    // difference is negative and export is refused.
                    double totalDays = (SvrData(strVerStr) - date20200331).TotalDays;
                    if (totalDays >= 0)
                    {
                        return true;
                    }
                    return false;
                }
                else
                {
                    DateTime date20200109 = new DateTime(2020, 1, 9);
                    double totalDays = (SvrData(strVerStr) - date20200109).TotalDays;
                    if (totalDays >= 0)
                    {
                        return true;
                    }
                    return false;
                }
            }
            catch(Exception)
            {
                // Includes the ArgumentOutOfRangeException from SvrData when the parsed numbers
                // are not a valid calendar day.
                return false;
            }
        }

        /// <summary>
        /// Reads the build day from the last pair of parentheses in the version text, which must
        /// hold exactly three dot-separated integers in year, month, day order; "x(1.2.3)" gives
        /// year 1, month 2, day 3.
        /// </summary>
        private DateTime SvrData(string strSvrVer)
        {
            if (string.IsNullOrWhiteSpace(strSvrVer))
            {
                return DateTime.MinValue;
            }

            int index1 = strSvrVer.LastIndexOf('(');
            int index2 = strSvrVer.LastIndexOf(')');
            // A '(' at index 0 is also rejected, as is a ')' placed before the '('.
            if (index1 <= 0
                   || index2 <= 0
                   || index1 >= index2)
            {
                return DateTime.MinValue;
            }

            string[] ss = (strSvrVer.Substring(index1 + 1, index2 - index1 - 1)).Split('.');
            if (ss.Count() != 3)
            {
                return DateTime.MinValue;
            }
            int intY = 0;
            if (!int.TryParse(ss[0], out intY))
            {
                return DateTime.MinValue;
            }
            int intM = 0;
            if (!int.TryParse(ss[1], out intM))
            {
                return DateTime.MinValue;
            }
            int intD = 0;
            if (!int.TryParse(ss[2], out intD))
            {
                return DateTime.MinValue;
            }

            return new DateTime(intY, intM, intD);
        }

        /// <summary>
        /// 获取任务
        /// </summary>
        /// <param name="task"></param>
        public void GetTask(BackupParam task)
        {
            // 自动备份到通道参数从自动备份通道参数设置中获取
            // 任务基本信息
            task.BackupDir = Task.BackupDir;
            // 远程路径
            task.RemoteDir = Task.RemoteDir;
            // 备份文件命名方式
            task.FileNameTypee = Task.FileNameTypee;
            // 自定义命名
            task.CustomFileName = Task.CustomFileName;
            // 重名添加时间标识
            task.AddTimeWhenRepeat = Task.AddTimeWhenRepeat;
            // 文件类型
            task.FileTypee = Task.FileTypee;
            // 备份方式
            task.BackupTypee = Task.BackupTypee;
            // 间隔时间
            task.OnTimeInterval = Task.OnTimeInterval;
            // 定时备份
            task.FixedTime = Task.FixedTime;
            // 空闲备份
            task.FreeTime = Task.FreeTime;
            // 按日期创建目录
            task.CreateDirByDate = Task.CreateDirByDate;
            // 按备注创建目录
            task.CreateDirByRemark = Task.CreateDirByRemark;
            // 导出类型
            task.ExportTypee = Task.ExportTypee;
            // 导出辅助数据
            task.ExportAux = Task.ExportAux;
            // 主辅合一
            task.ExportMainAuxMerge = Task.ExportMainAuxMerge;

            // 自定义报表
            task.CustomReport = Task.CustomReport.Clone();

            // 所有文件名类型
            task.AllCustomFileNameTypee.Clear();
            // Both lists are cleared and refilled, so the target ends with exactly the entries of
            // Task rather than a merge.
            task.AllCustomFileNameTypee.AddRange(Task.AllCustomFileNameTypee);
            // 选中的文件名类型
            task.SelectCustomFileNameType.Clear();
            task.SelectCustomFileNameType.AddRange(Task.SelectCustomFileNameType);
            // 文件名分割符
            task.SaveFileNameMiddleLine = Task.SaveFileNameMiddleLine;
        }
    }
}
