/*
 * Windows for upgrading middle boards, plus the server-node variants of both upgrade windows.
 * ZwjUpdateAll wraps a ZwjUpgrade: the grid is rebuilt from its rows on load and on every
 * OnRefresh, and the checkbox column writes back to each row's IsCheck. The upgrade button either
 * hands a booked task to the line through OnAddTask or calls StartUpgrade with the chosen path.
 * The Ex subclasses only choose which devices to list, falling back to every device the client
 * returns when none is given.
 */
namespace Upgrade
{
    using Common;
    using Common.Resource;
    using Network;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;

    /// <summary>
    /// 中位机升级窗口：列出中位机(勾选要升级的)，选择升级文件后升级，显示每台的结果
    /// </summary>
    public class ZwjUpdateAll : Form
    {
        private readonly ZwjUpgrade _upgrade;
        private readonly TextBox _txtFile = new TextBox();
        private readonly Button _btnSelFile = new Button();
        private readonly Button _btnUpdate = new Button();
        private readonly Label _lblSvrStatus = new Label();
        private readonly DataGridView _grid = new DataGridView();
        private readonly Dictionary<int, bool> _dicFixPrepared = new Dictionary<int, bool>();

        /// <summary>自动线：升级任务交给自动线排队</summary>
        public event EventHandler OnAddTask;

        /// <summary>
        /// Device numbers are turned into devices through the client; unknown numbers and a null
        /// client give no rows instead of failing.
        /// </summary>
        public ZwjUpdateAll(Client client, DevType.type devType, List<ushort> listDevID)
            : this(client, devType, (listDevID ?? new List<ushort>()).Select(id => client?.LookForDev(devType, id)).Where(p => p != null))
        {
        }

        protected ZwjUpdateAll(Client client, DevType.type devType, IEnumerable<Device> listDev)
        {
            DeviceType = devType;
            _upgrade = new ZwjUpgrade(client, listDev);
            // Subscribed before any handle exists. RefreshGrid ignores calls until the window has
            // a handle, and Load fills the grid once it does.
            _upgrade.OnRefresh += (s, e) => RefreshGrid();
            InitControls();
            Icon = ProgramImage.Icon;
            Load += (s, e) => RefreshGrid();
        }

        public ZwjUpgrade Upgrade { get { return _upgrade; } }

        public DevType.type DeviceType { get; private set; }

        public SystemSet.StartMode StartMode { get; set; }

        public Dictionary<int, bool> DicFixPrepared { get { return _dicFixPrepared; } }

        public string UpgradeFilePath
        {
            get { return _txtFile.Text; }
            set { _txtFile.Text = value; }
        }

        /// <summary>中位机升级文件的内容</summary>
        public byte[] ZwjBuf { get; set; }

        /// <summary>引导程序(boot)文件的内容</summary>
        public byte[] BootBuf { get; set; }

        /// <summary>升级文件的版本</summary>
        public string ZwjBinVer { get; set; } = string.Empty;

        /// <summary>4S 中位机升级文件的版本</summary>
        public string Zwj4SBinVer { get; set; } = string.Empty;

        /// <summary>4S 中位机的升级文件</summary>
        public string UpgradeFile4SVer { get; set; } = string.Empty;

        /// <summary>升级后的设备类型</summary>
        public DevType.type NewDevType { get; set; }

        /// <summary>放升级文件的 TFTP 目录</summary>
        public string TftpPath { get; set; } = ZwjUpgrade.TftpDir;

        /// <summary>勾选要升级的中位机</summary>
        public List<Device> ListUpgradeZwj
        {
            // Recomputed on every read from the checked rows, so it follows the grid checkboxes.
            // UpgradeLogic uses it as the set of devices this task covers.
            get { return _upgrade.GetSelectRows().Select(p => p.Dev).ToList(); }
        }

        private void InitControls()
        {
            Text = Resource.upgrade;
            ClientSize = new Size(640, 400);
            StartPosition = FormStartPosition.CenterParent;

            _txtFile.SetBounds(12, 12, 480, 23);
            _txtFile.Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right;
            _btnSelFile.Text = "...";
            _btnSelFile.SetBounds(498, 11, 40, 25);
            _btnSelFile.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            _btnSelFile.Click += BtnSelFile_Click;
            _btnUpdate.Text = Resource.upgrade;
            _btnUpdate.SetBounds(544, 11, 84, 25);
            _btnUpdate.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            _btnUpdate.Click += BtnUpdate_Click;
            _lblSvrStatus.SetBounds(12, 372, 616, 20);
            _lblSvrStatus.Anchor = AnchorStyles.Left | AnchorStyles.Bottom | AnchorStyles.Right;

            _grid.SetBounds(12, 44, 616, 320);
            _grid.Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right | AnchorStyles.Bottom;
            _grid.AllowUserToAddRows = false;
            _grid.AllowUserToDeleteRows = false;
            _grid.RowHeadersVisible = false;
            _grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            _grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            // Column order matters: RefreshGrid fills cells by position, and the code reads the
            // check box from column 0 and styles the status in column 5.
            _grid.Columns.Add(new DataGridViewCheckBoxColumn { HeaderText = "", FillWeight = 20 });
            _grid.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = Resource.devType, ReadOnly = true });
            _grid.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = Resource.devID, ReadOnly = true, FillWeight = 50 });
            _grid.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "IP", ReadOnly = true });
            _grid.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = Resource.ZwjVersion, ReadOnly = true });
            _grid.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = Resource.status, ReadOnly = true });
            // 勾选立即生效(不等离开单元格)
            _grid.CurrentCellDirtyStateChanged += (s, e) =>
            {
                if (_grid.IsCurrentCellDirty)
                    _grid.CommitEdit(DataGridViewDataErrorContexts.Commit);
            };
            _grid.CellValueChanged += Grid_CellValueChanged;

            Controls.AddRange(new Control[] { _txtFile, _btnSelFile, _btnUpdate, _grid, _lblSvrStatus });
        }

        /// <summary>
        /// True while RefreshGrid fills rows, so cell changes made during filling are not written
        /// back to the rows.
        /// </summary>
        private bool _bFilling;

        private void RefreshGrid()
        {
            // Refreshes from ZwjUpgrade can arrive before the handle exists or after the window is
            // disposed; both are ignored, and BeginInvoke needs a handle.
            if (IsDisposed || !IsHandleCreated)
                return;
            if (InvokeRequired)
            {
                // Calls from other threads are re-posted to the UI thread without waiting, so the
                // caller is not blocked.
                BeginInvoke(new Action(RefreshGrid));
                return;
            }
            _bFilling = true;
            _grid.Rows.Clear();
            foreach (UpdateZwjStatus row in _upgrade.ListZwjInfo)
            {
                int index = _grid.Rows.Add(row.IsCheck, row.Dev.DevType, row.Dev.DevID, row.Dev.IP, row.Dev.ZwjVer,
                    new UpdateXwjStatus { UpdateStatus = row.UpdateStatus }.ToString());
                _grid.Rows[index].Cells[5].ToolTipText = row.ToolTip;
                _grid.Rows[index].Cells[5].Style.ForeColor = row.UpdateStatus == UpdateXwjStatus.type.Failed ? Color.Red
                    : (row.UpdateStatus == UpdateXwjStatus.type.Finish ? Color.Green : _grid.DefaultCellStyle.ForeColor);
            }
            _bFilling = false;
            _btnUpdate.Enabled = !_upgrade.IsRunningUpdate;
            _lblSvrStatus.Text = (_upgrade.Client != null && _upgrade.Client.Connected) ? Resource.connect : Resource.disconnect;
        }

        private void Grid_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Edits are ignored while filling, for any column other than 0, and while an upgrade
            // runs, so the checked set cannot change mid-upgrade. The grid box still shows such a
            // click until the next refresh.
            if (_bFilling || e.RowIndex < 0 || e.ColumnIndex != 0 || _upgrade.IsRunningUpdate)
                return;
            // The grid row index is used directly as the list index. This holds because
            // RefreshGrid adds rows in ListZwjInfo order.
            _upgrade.ListZwjInfo[e.RowIndex].IsCheck = (bool)_grid.Rows[e.RowIndex].Cells[0].Value;
        }

        private void BtnSelFile_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                // The last folder used is read from the DefaultDir/ZwjBin entry of BTS.ini and, if
                // it still exists, the dialog opens there. After a file is chosen, its folder is
                // saved back.
                string path = IniFile.ReadDocuments("BTS.ini", "DefaultDir", "ZwjBin", string.Empty, 1024);
                if (!string.IsNullOrWhiteSpace(path) && Directory.Exists(path))
                    dlg.InitialDirectory = path;
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    IniFile.WriteDocuments("BTS.ini", "DefaultDir", "ZwjBin", Path.GetDirectoryName(dlg.FileName));
                    _txtFile.Text = dlg.FileName;
                }
            }
        }

        private void BtnUpdate_Click(object sender, EventArgs e)
        {
            try
            {
                // 自动线的预约任务：交给自动线，到时由它开始
                if (OnAddTask != null && _upgrade.Typee != ZwjUpgrade.Type.normal && _upgrade.Typee != ZwjUpgrade.Type.UpdateCurrCell)
                {
                    _upgrade.Typee = ZwjUpgrade.Type.WaitForUpgrade;
                    Hide();
                    OnAddTask(this, EventArgs.Empty);
                    return;
                }
                // The path is passed as typed in the box. Any exception from the start is logged
                // and, unless prompts are off, shown.
                _upgrade.StartUpgrade(_txtFile.Text);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                if (!_upgrade.NoMessageBox)
                    MessageBox.Show(ex.Message);
            }
        }

        /// <summary>中位机对取文件指令的回应(由收到网络消息的窗口转来)</summary>
        public void OnSetTftp(NetEvent e)
        {
            // Only forwards to ZwjUpgrade, which owns the upgrade state.
            _upgrade.OnSetTftp(e);
        }
    }

    /// <summary>
    /// 中位机升级窗口(服务器节点)：不给设备时列出服务器上的全部中位机，给设备时只列它
    /// </summary>
    public class ZwjUpdateAllEx : ZwjUpdateAll
    {
        /// <summary>
        /// A null device lists every device the client returns for type None, and a missing client
        /// gives an empty list. A given device is listed alone and sets the window's type.
        /// </summary>
        public ZwjUpdateAllEx(Client client, Device dev)
            : base(client, dev != null ? dev.DevType : DevType.type.None,
                  dev != null ? new List<Device> { dev } : (client != null ? client.LookForAllDev(DevType.type.None) : new List<Device>()))
        {
        }
    }

    /// <summary>
    /// 下位机升级窗口(服务器节点)：不给设备号时列出服务器上该类型的全部设备
    /// </summary>
    public class XwjUpdateAllEx : XwjUpdateAll
    {
        /// <summary>
        /// Only a null listDevID triggers the lookup; an empty list is kept and lists nothing.
        /// Distinct collapses duplicate device numbers from the lookup.
        /// </summary>
        public XwjUpdateAllEx(Client client, DevType.type devType, List<ushort> listDevID)
            : base(client, devType, listDevID ?? (client != null
                ? client.LookForAllDev(devType).Select(p => p.DevID).Distinct().ToList()
                : new List<ushort>()))
        {
        }
    }
}
