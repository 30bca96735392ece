/*
 * Window that shows the rows held in an XwjUpdate (one per device and XwjID) in a virtual-mode
 * grid and runs upgrades over them. The user checks rows, picks a .bin file and presses the
 * button. StartUpgrade checks the selection and the file, loads the file into _xwjBuf and marks
 * the rows Wait. NextZwj then passes the buffer to XwjUpdate, one row per device group. Progress
 * NetEvents come back through OnUpdateXwjProgress, which updates the rows and either calls NextZwj
 * again or sends a restart once a device's last row ends. In the reserve modes the form hides and
 * raises OnAddTask instead of sending at once. Closing such a form only hides it.
 */
namespace Upgrade
{
    using Common;
    using Common.Resource;
    using Network;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Threading;
    using System.Windows.Forms;

    public partial class XwjUpdateAll : Form, IXwjUpgrade
    {
        /// <summary>
        /// Raised by btnUpdate_Click in reserve mode after the form hides. With no handler, Typee
        /// is set to undefine and the form closes.
        /// </summary>
        public event EventHandler OnAddTask;

        /// <summary>
        /// Limit on concurrent sends. NextZwj starts its counter from GetSendFileCount and stops
        /// going through device groups once the counter reaches this value.
        /// </summary>
        private int _count = 10;
        /// <summary>
        /// The one ChlTypeStr shared by every row of the current run. StartUpgrade sets it, and the
        /// Select menu uses it to refuse rows of another channel type while a run is active.
        /// </summary>
        private string _currChlType = string.Empty;
        private readonly Dictionary<int, bool> _dicFixPrepared = new Dictionary<int, bool>();
        /// <summary>
        /// Maps an old-version key to the file names allowed for it. It is loaded from CSV on Load,
        /// and while it is empty StartUpgrade skips the file-name check.
        /// </summary>
        private Dictionary<string, List<string>> _dicXwjVer = new Dictionary<string, List<string>>();
        /// <summary>
        /// Bytes of the chosen upgrade file, loaded by StartUpgrade. NextZwj gives each device
        /// group its own copy.
        /// </summary>
        private byte[] _xwjBuf;
        private SystemSet.StartMode _startMode;
        private XwjUpdate _upgrade;
        protected Tip _tip;

        /// <summary>
        /// _upgrade must exist before RefreshLanguage, which reads _upgrade.Typee to choose the
        /// button text. InitializeComponent must come first too, because RefreshLanguage writes to
        /// the controls.
        /// </summary>
        public XwjUpdateAll(Network.Client client, DevType.type devType, List<ushort> listDevID)
        {
            _upgrade = new XwjUpdate(client, devType, listDevID, this);
            _upgrade.OnRefresh += _upgrade_OnRefresh;

            InitializeComponent();

            RefreshLanguage();

            this.Icon = ProgramImage.Icon;
        }

        /// <summary>
        /// Invoke runs the grid update on the form's UI thread. The IsDisposed/IsHandleCreated
        /// check skips it before the handle exists or after disposal, when Invoke would throw.
        /// </summary>
        private void _upgrade_OnRefresh(object sender, EventArgs e)
        {
            try
            {
                if (!IsDisposed && IsHandleCreated)
                {
                    Invoke(new Action(() =>
                    {
                        // In virtual mode the grid holds no data, so RowCount must follow
                        // ListXwjInfo.Count for CellValueNeeded to map each row index into that
                        // list. Invalidate makes every visible cell be asked for again.
                        if (dataGridViewProgress.RowCount != _upgrade.ListXwjInfo.Count)
                        {
                            dataGridViewProgress.RowCount = _upgrade.ListXwjInfo.Count;
                        }
                        dataGridViewProgress.Invalidate();
                        if (_upgrade.Client.Connected)
                        {
                            lblSvrStatus.Text = Resource.connect;
                        }
                        else
                        {
                            lblSvrStatus.Text = Resource.disconnect;
                        }
                    }));
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// Shown in a read-only text box, so it can only be set through this property.
        /// </summary>
        public string SvrIP
        {
            get
            {
                return txtSvrIP.Text;
            }
            set
            {
                txtSvrIP.Text = value;
            }
        }
        /// <summary>
        /// Exposes the readonly dictionary instance itself, so callers add and remove entries in
        /// place.
        /// </summary>
        public Dictionary<int, bool> DicFixPrepared
        {
            get
            {
                return _dicFixPrepared;
            }
        }
        public SystemSet.StartMode StartMode
        {
            get { return _startMode; }
            set { _startMode = value; }
        }
        /// <summary>
        /// Normal mode keeps Form's default text. reserveWait, reserveRunning and reserveFinish map
        /// to status words. Any other non-normal Typee, such as reserve or undefine, gives an empty
        /// string.
        /// </summary>
        public override string ToString()
        {
            if (_upgrade.Typee == XwjUpdate.Type.normal)
            {
                return base.ToString();
            }
            string str = string.Empty;
            switch (_upgrade.Typee)
            {
                case XwjUpdate.Type.reserveWait:
                    str = Resource.wait;
                    break;
                case XwjUpdate.Type.reserveRunning:
                    str = Resource.Upgrading;
                    break;
                case XwjUpdate.Type.reserveFinish:
                    str = Resource.upgradeFinish;
                    break;
            }
            return str;
        }
        /// <summary>
        /// StartUpgrade validates and loads this same text box value, so a path set here is the
        /// file that gets used.
        /// </summary>
        public string UpgradeFilePath
        {
            get
            {
                return txtXwjFile.Text;
            }
            set
            {
                txtXwjFile.Text = value;
            }
        }
        /// <summary>
        /// One "DevID-XwjID" string per checked row, in list order. For example, device 5 with
        /// XwjID 3 gives "5-3".
        /// </summary>
        public List<string> ListUpgradeXwj
        {
            get
            {
                List<string> list = new List<string>();
                foreach (UpdateXwjStatus row in _upgrade.ListXwjInfo)
                {
                    if (!row.IsCheck)
                    {
                        continue;
                    }
                    list.Add(row.DevID.ToString() + "-" + row.XwjID.ToString());
                }
                return list;
            }
        }

        /// <summary>
        /// ChlTypeStr of the first checked row, or empty when nothing is checked.
        /// </summary>
        public string SelectedXwjType
        {
            get
            {
                foreach (UpdateXwjStatus row in _upgrade.ListXwjInfo)
                {
                    if (row.IsCheck)
                    {
                        return row.ChlTypeStr;
                    }
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// Distinct DevIDs of every row in ListXwjInfo, checked or not, in the order first seen.
        /// </summary>
        public List<ushort> SelectedDevIDs
        {
            get
            {
                List<ushort> list = new List<ushort>();
                foreach (UpdateXwjStatus row in _upgrade.ListXwjInfo)
                {
                    if (list.Contains(row.DevID))
                    {
                        continue;
                    }
                    list.Add(row.DevID);
                }
                return list;
            }
        }

        public XwjUpdate Upgrade { get { return _upgrade; } }

        /// <summary>
        /// Reads XwjUpgradeVer.csv next to the executable. Reading starts at row 2; column 1 is the
        /// key and column 2 a ";"-separated list of file names. For example "V2_3" and
        /// "a.bin;;b.bin" give dic["V2_3"] = [a.bin, b.bin], because empty entries are dropped. A
        /// missing file or no columns gives an empty map.
        /// </summary>
        public Dictionary<string, List<string>> LoadXwjUpdateVer()
        {
            Dictionary<string, List<string>> dic = new Dictionary<string, List<string>>();
            try
            {
                string filePath = Application.StartupPath + "\\XwjUpgradeVer.csv";
                if (!File.Exists(filePath))
                {
                    return dic;
                }
                LogFile.LogHit("LoadXwjUpdateVer XwjUpgradeVer.csv");
                CsvStreamReader csv = new CsvStreamReader(filePath);
                if (csv.ColCount < 1)
                {
                    return dic;
                }
                for (int rw = 2; rw <= csv.RowCount; rw++)
                {
                    string key = csv[rw, 1];
                    // The first blank key ends the scan, so any rows after a blank line are never
                    // read.
                    if (string.IsNullOrWhiteSpace(key))
                    {
                        break;
                    }
                    // With duplicate keys the first row wins and later ones are only logged.
                    if (dic.ContainsKey(key))
                    {
                        LogFile.LogErr("下位机升级前的版本" + key + "重复!");
                        continue;
                    }
                    List<string> listVer = csv[rw, 2].Split(new string[] { ";" }, StringSplitOptions.RemoveEmptyEntries).ToList();
                    if (listVer == null || listVer.Count <= 0)
                    {
                        continue;
                    }
                    dic[key] = listVer;
                }
                return dic;
            }
            catch (Exception ex)
            {
                // On any exception, the entries gathered before the failure are returned rather
                // than an empty map.
                LogFile.LogErr(ex.ToString());
                return dic;
            }
        }
        /// <summary>
        /// Devices that can't be found are skipped. The IsPlus test runs before the &gt;= AHDC83B
        /// comparison, so a Plus type always goes to AddPlusXwj whatever its ordinal. Older types
        /// get a channel-view request addressed to this form, and their rows are added when that
        /// reply is handled.
        /// </summary>
        private void InitDevList()
        {
            for (int i = 0; i < _upgrade.ListDevID.Count; i++)
            {
                Device dev = _upgrade.Client.LookForDev(_upgrade.CurrDevType, _upgrade.ListDevID[i]);
                if (dev == null)
                {
                    continue;
                }
                if (DevType.IsPlus(dev.DevType))
                {
                    _upgrade.AddPlusXwj(dev);
                    continue;
                }
                if (dev.DevType >= DevType.type.AHDC83B)
                {
                    _upgrade.AddXwj83(dev);
                    continue;
                }
                _upgrade.Client.SendGetChlView(dev.DevType, dev.DevID, this);
            }
        }

        /// <summary>
        /// Msg1 is the number of XwjIDs in the device's batch, Msg2 the index of the one reporting,
        /// and Msg3 its progress. 200 means failure and 100 means done. Events are ignored unless a
        /// run is active and not finished, or when the count is 0. Index is a position in curr, the
        /// distinct matching rows of that device.
        /// </summary>
        public void OnUpdateXwjProgress(NetEvent e)
        {
            if (!_upgrade.IsRunningUpdate)
            {
                return;
            }
            if (_upgrade.IsUpdateFinished)
            {
                return;
            }
            uint xwjCount = (uint)e.Msg1;
            if (xwjCount == 0)
            {
                return;
            }
            uint index = (uint)e.Msg2;
            uint tag = (uint)e.Msg3;
            // msg3 is unsigned, so "<= 0" means 0. Only start, completion and failure values are
            // logged at hit level; intermediate percentages go to debug.
            if (tag <= 0 || tag >= 100)
            {
                LogFile.LogHit(string.Format("XwjCount:{0},XwjIndex:{1},progress:{2}", xwjCount, index, tag));
            }
            else
            {
                LogFile.LogDebug(string.Format("XwjCount:{0},XwjIndex:{1},progress:{2}", xwjCount, index, tag));
            }
            bool isRestart = false;
            List<UpdateXwjStatus> ls = _upgrade.LookForUpgradeRow(e.DevType, e.DevID, true);
            List<UpdateXwjStatus> curr = _upgrade.Distinct(ls);
            if (curr.Count <= 0)
            {
                return;
            }
            // Failure of the row at index. If it was the last of the batch, the device moves on.
            // For example, count 3 and index 2 give 2 >= 2, so isRestart is set.
            if (tag == 200)
            {
                if (index >= curr.Count)
                {
                    return;
                }
                UpdateXwjStatus row = curr[(int)index];
                _upgrade.SendUpgradeResult(false, string.Format("设备类型:{0},设备号:{1},下位机号:{2},通道类型:{3},当前状态{4},中位机返回升级失败", row.DevType, row.DevID, row.XwjID, row.ChlTypeStr, row.UpdateStatus));

                _upgrade.SetStatus(row, UpdateXwjStatus.type.Failed, "");
                if (index < curr.Count && index >= xwjCount - 1)
                {
                    isRestart = true;
                }
            }
            else if (index >= xwjCount)
            {
                // An index at or past the count closes the batch. Rows whose status compares above
                // Failed keep it; all others, Failed ones included, become 100% and Finish.
                foreach (UpdateXwjStatus row in curr)
                {
                    if (row.UpdateStatus > UpdateXwjStatus.type.Failed)
                    {
                        continue;
                    }
                    row.Progress = 100;
                    _upgrade.SetStatus(row, UpdateXwjStatus.type.Finish, "");
                }
            }
            else if (index < curr.Count)
            {
                // A report for index i means row i-1 has completed its transfer. It is set to 100%
                // and RestartZwj if its status still compares at or below Failed.
                if (index > 0)
                {
                    if (curr[(int)index - 1].UpdateStatus <= UpdateXwjStatus.type.Failed)
                    {
                        curr[(int)index - 1].Progress = 100;
                        _upgrade.SetStatus(curr[(int)index - 1], UpdateXwjStatus.type.RestartZwj, "");
                    }
                }

                // For example, count 4, index 3 and tag 100 mark row 3 RestartZwj and set
                // isRestart. The line below then stores 100 as its progress.
                if (tag == 100)
                {
                    _upgrade.SetStatus(curr[(int)index], UpdateXwjStatus.type.RestartZwj, "");
                    if (index >= xwjCount - 1)
                    {
                        isRestart = true;
                    }
                }
                curr[(int)index].Progress = (int)tag;
            }
            // If the device still has waiting rows, NextZwj sends the next one. Otherwise the
            // restart request goes out after a 2000 ms pause, which blocks the thread that
            // delivered this event.
            if (isRestart)
            {
                if (_upgrade.HasWaitUpgradeXwj(e.DevType, e.DevID))
                {
                    NextZwj();
                }
                else
                {
                    //等待下位机重启
                    Thread.Sleep(2000);
                    _upgrade.Client.SendRestartZwj((DevType.type)e.DevType, e.DevID, 0);
                }
            }

            dataGridViewProgress.Invalidate();
            // CheckFinish runs after every handled event, including the batch-closing case above.
            _upgrade.CheckFinish();
        }
        /// <summary>
        /// The grid row is mapped back through the status cell, because CellValueNeeded puts the
        /// UpdateXwjStatus object itself there. Before a run, selecting only checks the row. During
        /// a run, only an Undefine row can join, and only if no row of its device has reached
        /// SendFile or later and its channel type matches _currChlType. It then becomes checked and
        /// Wait, and a later NextZwj sends it.
        /// </summary>
        private void StripMenuItemSelect_Click(object sender, EventArgs e)
        {
            if (_upgrade.IsUpdateFinished)
            {
                return;
            }
            foreach (DataGridViewRow row in dataGridViewProgress.SelectedRows)
            {
                UpdateXwjStatus devown = row.Cells[colStatus.Index].Value as UpdateXwjStatus;
                if (devown == null)
                {
                    continue;
                }
                if (_upgrade.IsRunningUpdate)
                {
                    if (devown.UpdateStatus == UpdateXwjStatus.type.Undefine)
                    {
                        bool canQueue = true;
                        DevType.type devType = devown.DevType;
                        foreach (UpdateXwjStatus row1 in _upgrade.LookForRow((byte)devType, devown.DevID, false))
                        {
                            if (row1.UpdateStatus >= UpdateXwjStatus.type.SendFile)
                            {
                                canQueue = false;
                                break;
                            }
                        }
                        if (canQueue && devown.ChlTypeStr != _currChlType)
                        {
                            canQueue = false;
                        }
                        if (canQueue)
                        {
                            devown.IsCheck = true;
                            _upgrade.SetStatus(devown, UpdateXwjStatus.type.Wait, "");
                        }
                    }
                }
                else
                {
                    devown.IsCheck = true;
                }
            }
            dataGridViewProgress.Invalidate();
        }

        /// <summary>
        /// During a run, only rows still in Wait can leave the queue, going back to unchecked and
        /// Undefine. Rows already sending keep their state.
        /// </summary>
        private void StripMenuItemCancel_Click(object sender, EventArgs e)
        {
            if (_upgrade.IsUpdateFinished)
            {
                return;
            }
            foreach (DataGridViewRow row in dataGridViewProgress.SelectedRows)
            {
                UpdateXwjStatus devown = row.Cells[colStatus.Index].Value as UpdateXwjStatus;
                if (devown == null)
                {
                    continue;
                }
                if (_upgrade.IsRunningUpdate)
                {
                    if (devown.UpdateStatus == UpdateXwjStatus.type.Wait)
                    {
                        devown.IsCheck = false;
                        _upgrade.SetStatus(devown, UpdateXwjStatus.type.Undefine, "");
                    }
                }
                else
                {
                    devown.IsCheck = false;
                }
            }
            dataGridViewProgress.Invalidate();
        }

        /// <summary>
        /// Needs a connected client and no active run. Every online device is added except those of
        /// the current type already in ListDevID, routed the same way as InitDevList. The item is
        /// hidden afterwards, so this runs once per form.
        /// </summary>
        private void StripMenuItemShowAllDev_Click(object sender, EventArgs e)
        {
            if (_upgrade.Client == null)
            {
                return;
            }
            if (!_upgrade.Client.Connected)
            {
                return;
            }
            if (_upgrade.IsRunningUpdate)
            {
                return;
            }
            List<Device> listAllDev = _upgrade.Client.LookForAllDev(DevType.type.None);
            foreach (Device dev in listAllDev)
            {
                if (!dev.IsOnline)
                {
                    continue;
                }
                if (dev.DevType == _upgrade.CurrDevType && _upgrade.ListDevID.Contains(dev.DevID))
                {
                    continue;
                }
                if (DevType.IsPlus(dev.DevType))
                {
                    _upgrade.AddPlusXwj(dev);
                    continue;
                }
                if (dev.DevType >= DevType.type.AHDC83B)
                {
                    _upgrade.AddXwj83(dev);
                    continue;
                }
                _upgrade.Client.SendGetChlView(dev.DevType, dev.DevID, this);
            }
            StripMenuItemShowAllDev.Visible = false;
        }

        /// <summary>
        /// After completion the menu never opens. In non-normal modes it is blocked during a run,
        /// and otherwise opens without the show-all item.
        /// </summary>
        private void contextMenuStrip1_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (_upgrade.IsUpdateFinished)
            {
                e.Cancel = true;
                return;
            }
            if (_upgrade.Typee != XwjUpdate.Type.normal)
            {
                if (_upgrade.IsRunningUpdate)
                {
                    e.Cancel = true;
                    return;
                }
                StripMenuItemShowAllDev.Visible = false;
            }
        }

        /// <summary>
        /// The last folder used is saved under BTS.ini DefaultDir/XwjBin and reused as the start
        /// folder while it still exists.
        /// </summary>
        private void btnSelZwjFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "*.bin|*.bin";
            string path = IniFile.ReadDocuments("BTS.ini", "DefaultDir", "XwjBin", string.Empty, 1024);
            if (!string.IsNullOrWhiteSpace(path) && Directory.Exists(path))
            {
                dlg.InitialDirectory = path;
            }
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                IniFile.WriteDocuments("BTS.ini", "DefaultDir", "XwjBin", Path.GetDirectoryName(dlg.FileName));
                txtXwjFile.Text = dlg.FileName;
            }
        }

        /// <summary>
        /// StartUpgrade throws on any failed check. The buttons are disabled only after it returns,
        /// so after an error they stay usable and the message is shown. In reserve mode
        /// StartUpgrade only marks rows Wait, and the task is handed off through OnAddTask.
        /// </summary>
        private void btnUpdate_Click(object sender, EventArgs e)
        {
            try
            {
                StartUpgrade();
                btnUpdate.Enabled = false;
                btnSelZwjFile.Enabled = false;
                if (_upgrade.Typee == XwjUpdate.Type.reserve)
                {
                    _upgrade.Typee = XwjUpdate.Type.reserveWait;
                    Hide();
                    if (OnAddTask != null)
                    {
                        OnAddTask(this, new EventArgs());
                    }
                    else
                    {
                        LogFile.LogErr(string.Format("无消息回调"));
                        _upgrade.Typee = XwjUpdate.Type.undefine;
                        Close();
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// A run already active returns quietly; every other failed check throws with a message.
        /// _currChlType and DicRepeatGuidXwj are reset before the file checks, so even a failed
        /// attempt clears them.
        /// </summary>
        public void StartUpgrade()
        {
            if (_upgrade.IsRunningUpdate)
            {
                return;
            }
            if (!_upgrade.Client.Connected)
            {
                throw new Exception(Resource.noConnectSvr);
            }
            List<UpdateXwjStatus> ls = _upgrade.GetSelectRows();
            if (ls.Count <= 0)
            {
                throw new Exception(Resource.notSelectXwj);
            }
            // GUIDs seen so far. The second and later rows that share a GUID are passed to
            // SetRepeatGuidXwj, and the first is not. NextZwj skips rows that IsRepeat reports.
            List<string> setGuidFile = new List<string>();
            _currChlType = string.Empty;
            string devType = string.Empty;
            _upgrade.DicRepeatGuidXwj.Clear();
            if (string.IsNullOrWhiteSpace(txtXwjFile.Text))
            {
                throw new Exception(Resource.upgradeFilePathEmpty);
            }
            if (!File.Exists(txtXwjFile.Text))
            {
                throw new Exception(Resource.upgradeFileNotExist);
            }
            string xwjFileName = Path.GetFileName(txtXwjFile.Text);
            foreach (UpdateXwjStatus row in ls)
            {
                if (string.IsNullOrWhiteSpace(_currChlType))
                {
                    _currChlType = row.ChlTypeStr;
                }
                else if (_currChlType != row.ChlTypeStr)
                {
                    throw new Exception(Resource.chlTypeNoSame);
                }
                if (string.IsNullOrWhiteSpace(devType))
                {
                    devType = row.DevType.ToString();
                }
                else if (devType != row.DevType.ToString())
                {
                    throw new Exception(Resource.devTypeNoSame);
                }
                if (!string.IsNullOrWhiteSpace(row.GUID))
                {
                    if (setGuidFile.Contains(row.GUID))
                    {
                        _upgrade.SetRepeatGuidXwj(row.DevType, row.DevID, row);
                    }
                    else
                    {
                        setGuidFile.Add(row.GUID);
                    }
                }
                // Only the file name is compared, not the folder. The full OldVer is tried first,
                // then the part before its last '_'. For example, "ABC_1_7" falls back to "ABC_1".
                // If neither key is listed, the row is allowed.
                if (_dicXwjVer != null && _dicXwjVer.Count > 0)
                {
                    string key = row.OldVer;
                    if (_dicXwjVer.ContainsKey(key))
                    {
                        if (!_dicXwjVer[key].Contains(xwjFileName))
                        {
                            LogFile.LogHit(string.Format("下位机{0}仅支持升级文件{1},不支持升级文件{2}", row.Info(), String.Join(";", _dicXwjVer[key]), xwjFileName));
                            throw new Exception(string.Format(Resource2.XwjUnSupportedUpgradeFile, row.Info(), xwjFileName));
                        }
                    }
                    else
                    {
                        int loc = row.OldVer.LastIndexOf('_');
                        if (loc != -1)
                        {
                            key = row.OldVer.Substring(0, loc);
                            if (_dicXwjVer.ContainsKey(key))
                            {
                                if (!_dicXwjVer[key].Contains(xwjFileName))
                                {
                                    LogFile.LogHit(string.Format("下位机{0}仅支持升级文件{1},不支持升级文件{2}", row.Info(), String.Join(";", _dicXwjVer[key]), xwjFileName));
                                    throw new Exception(string.Format(Resource2.XwjUnSupportedUpgradeFile, row.Info(), xwjFileName));
                                }
                            }
                        }
                    }
                }
            }
            // Only normal mode refuses rows whose channel is still ChlRunning; reserve modes skip
            // this check.
            if (_upgrade.Typee == XwjUpdate.Type.normal)
            {
                foreach (UpdateXwjStatus row in ls)
                {
                    if (row.UpdateStatus == UpdateXwjStatus.type.ChlRunning)
                    {
                        throw new Exception(Resource.chlNotFinishWhenUpgradeXwj);
                    }
                }
            }

            // The first row's channel type applies to all rows, because the loop above requires
            // every selected row to share one channel type. A null buffer throws, and the rows
            // keep their status.
            _xwjBuf = _upgrade.LoadXwjFile(ls[0].ChlType, txtXwjFile.Text);
            if (_xwjBuf == null)
            {
                throw new Exception(string.Format(Resource1.loadFileFailed, txtXwjFile.Text));
            }
            // Rows become Wait only after the file loads. Normal mode sends at once; reserve modes
            // wait for a later NextZwj call.
            foreach (UpdateXwjStatus row in ls)
            {
                _upgrade.SetStatus(row, UpdateXwjStatus.type.Wait, "");
            }
            if (_upgrade.Typee == XwjUpdate.Type.normal)
            {
                NextZwj();
            }
        }
        /// <summary>
        /// Groups the checked rows by device and skips groups already upgrading. It sends at most
        /// one row per group: the first Wait row that is not a repeat, because of the break. Later
        /// rows of that device go out from OnUpdateXwjProgress when its batch ends.
        /// </summary>
        public void NextZwj()
        {
            _upgrade.IsRunningUpdate = true;
            if (_upgrade.Typee != XwjUpdate.Type.normal)
            {
                _upgrade.Typee = XwjUpdate.Type.reserveRunning;
            }
            List<UpdateXwjStatus> listSelect = _upgrade.GetSelectRows();
            int curr = _upgrade.GetSendFileCount();
            Dictionary<string, List<UpdateXwjStatus>> dic = _upgrade.SplitRowsByDev(listSelect);
            foreach (KeyValuePair<string, List<UpdateXwjStatus>> pair in dic)
            {
                if (_upgrade.IsUpgrading(pair.Value))
                {
                    continue;
                }

                bool hasRowToSend = false;
                // One bit per XwjID n, at byte (n-1)/8 and bit (n-1)%8. For example, XwjID 11
                // gives byte 1, bit 2, so ledState[1] = 0x04. XwjID 70 needs byte 8, so the list
                // grows to 9 bytes.
                List<byte> ledState = new List<byte> { 0, 0, 0, 0, 0, 0, 0, 0 };
                List<UpdateXwjStatus> listSend = new List<UpdateXwjStatus>();
                byte start = 1;
                string xwjIDs = string.Empty;
                foreach (UpdateXwjStatus row in pair.Value)
                {
                    if (row.UpdateStatus != UpdateXwjStatus.type.Wait)
                    {
                        continue;
                    }
                    if (_upgrade.IsRepeat(row))
                    {
                        continue;
                    }
                    hasRowToSend = true;
                    int index = row.XwjID;
                    int indexByte = (index - 1) / 8;
                    int indexBit = (index - 1) % 8;
                    while (ledState.Count <= indexByte)
                    {
                        ledState.Add(0);
                    }
                    ledState[indexByte] |= (byte)(start << indexBit);
                    xwjIDs += string.Format("{0} ", index);
                    _upgrade.SetStatus(row, UpdateXwjStatus.type.SendFile, "");
                    listSend.Add(row);
                    break;
                }
                if (hasRowToSend)
                {
                    DevType.type devType = pair.Value[0].DevType;
                    ushort devID = pair.Value[0].DevID;
                    // Each device gets its own array, so changes to one copy reach neither _xwjBuf
                    // nor other devices.
                    byte[] arr = new byte[_xwjBuf.Count()];
                    Array.Copy(_xwjBuf, arr, _xwjBuf.Count());
                    _upgrade.StartOneZwj(arr, ledState, listSend, devType, devID, pair.Value[0].ChlType);
                    curr++;
                    LogAction.WriteLine(LogAction.LogType.UpdateXwj, _upgrade.User, string.Format("{0}-{1} {2}", devType, devID, xwjIDs), new List<Channel>(), Path.GetFileName(txtXwjFile.Text));
                }
                // The check runs after each group. With GetSendFileCount at 8, at most two more
                // devices start. At 10 or more, one group can still send before the loop stops.
                if (curr >= _count)
                {
                    break;
                }
            }
            dataGridViewProgress.Invalidate();
        }

        /// <summary>
        /// One Tip is reused and created lazily on the UI thread. TipMsgColor is set only when bErr
        /// is true; otherwise the Tip keeps whatever color it already has.
        /// </summary>
        public void ShowTip(string strTitle, string strMsg, int nTimer = 3000, bool bErr = false)
        {
            try
            {
                if (!IsDisposed && IsHandleCreated)
                {
                    Invoke(new Action(() =>
                    {
                        if (_tip == null)
                        {
                            _tip = new Tip();
                        }
                        _tip.Text = strTitle;
                        _tip.TipMsg = strMsg;
                        _tip.Timer = nTimer;
                        if (bErr)
                        {
                            _tip.TipMsgColor = Color.Red;
                        }
                        _tip.Show();
                    }));
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Empty here, so calls through the interface have no effect on this form.
        /// </summary>
        public void AskGetNewestVersion(UpdateXwjStatus row)
        {
        }
        /// <summary>
        /// Virtual-mode supplier: each request is answered from ListXwjInfo at the same index. The
        /// bounds check covers a RowCount not yet matched to the list. Cell styles stay on the grid
        /// cell when the row behind it changes, such as after a reorder, so each branch sets or
        /// resets them every time.
        /// </summary>
        private void dataGridViewProgress_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0 || e.ColumnIndex < 0)
                {
                    return;
                }
                if (e.RowIndex >= _upgrade.ListXwjInfo.Count)
                {
                    return;
                }
                UpdateXwjStatus row = _upgrade.ListXwjInfo[e.RowIndex];
                DataGridViewCell cell = dataGridViewProgress.Rows[e.RowIndex].Cells[e.ColumnIndex];
                if (e.ColumnIndex == colIndex.Index)
                {
                    e.Value = row.Index;
                }
                else if (e.ColumnIndex == colCheck.Index)
                {
                    e.Value = row.IsCheck;
                }
                else if (e.ColumnIndex == colDevType.Index)
                {
                    e.Value = row.DevType;
                }
                else if (e.ColumnIndex == colDevID.Index)
                {
                    e.Value = row.DevID;
                }
                else if (e.ColumnIndex == colXwjID.Index)
                {
                    e.Value = row.XwjID;
                }
                else if (e.ColumnIndex == colChlType.Index)
                {
                    e.Value = row.ChlTypeStr;
                }
                else if (e.ColumnIndex == colGuid.Index)
                {
                    e.Value = row.GUID;
                    // A non-empty GuidToolTip marks the cell red. Without it, the tooltip lists
                    // the DicOldVer keys, one per line.
                    cell.ToolTipText = row.GuidToolTip;
                    if (!string.IsNullOrWhiteSpace(row.GuidToolTip))
                    {
                        cell.Style.BackColor = Color.Red;
                        cell.Style.SelectionBackColor = Color.Red;
                    }
                    else
                    {
                        cell.Style.BackColor = dataGridViewProgress.DefaultCellStyle.BackColor;
                        cell.Style.SelectionBackColor = dataGridViewProgress.DefaultCellStyle.SelectionBackColor;

                        if (row.DicOldVer.Count > 0)
                        {
                            string tmpToolTip = string.Empty;
                            foreach (var pair in row.DicOldVer)
                            {
                                tmpToolTip += pair.Key + "\n";
                            }
                            cell.ToolTipText = tmpToolTip;
                        }
                    }
                }
                else if (e.ColumnIndex == colOldVer.Index)
                {
                    e.Value = row.OldVer;
                    if (row.DicOldVer.Count > 0)
                    {
                        string tmpToolTip = string.Empty;
                        foreach (var pair in row.DicOldVer)
                        {
                            tmpToolTip += pair.Key + "\t" + pair.Value + "\n";
                        }
                        cell.ToolTipText = tmpToolTip;
                    }
                }
                else if (e.ColumnIndex == colNewVer.Index)
                {
                    e.Value = row.NewVer;
                    if (row.DicNewVer.Count > 0)
                    {
                        string tmpToolTip = string.Empty;
                        foreach (var pair in row.DicNewVer)
                        {
                            tmpToolTip += pair.Key + "\t" + pair.Value + "\n";
                        }
                        cell.ToolTipText = tmpToolTip;
                    }
                }
                else if (e.ColumnIndex == colProrress.Index)
                {
                    e.Value = row.Progress;
                }
                else if (e.ColumnIndex == colStatus.Index)
                {
                    // The row object itself is the value, and the grid shows it through ToString.
                    // The Select, Cancel and validating handlers read it back from this cell.
                    e.Value = row;
                    cell.ToolTipText = row.ToolTip;
                    if (row.UpdateStatus == UpdateXwjStatus.type.Failed || row.UpdateStatus == UpdateXwjStatus.type.ChlRunning)
                    {
                        cell.Style.ForeColor = Color.Red;
                        cell.Style.SelectionForeColor = Color.Red;
                    }
                    else if (row.UpdateStatus == UpdateXwjStatus.type.Finish)
                    {
                        if (!string.IsNullOrWhiteSpace(row.GuidToolTip))
                        {
                            // A finished row with a GUID note shows as "<status>(<note>)" in red
                            // instead of green.
                            e.Value = e.Value?.ToString() + "(" + row.GuidToolTip + ")";
                            cell.Style.ForeColor = Color.Red;
                            cell.Style.SelectionForeColor = Color.Red;
                        }
                        else
                        {
                            cell.Style.ForeColor = Color.Green;
                            cell.Style.SelectionForeColor = Color.Green;
                        }
                    }
                    else
                    {
                        cell.Style.ForeColor = dataGridViewProgress.DefaultCellStyle.ForeColor;
                        cell.Style.SelectionForeColor = dataGridViewProgress.DefaultCellStyle.SelectionForeColor;
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// The grid is in virtual mode and stores no values, so the check box state is written
        /// straight to the row. Unlike the Select menu, this path does not look at run state.
        /// </summary>
        private void dataGridViewProgress_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            try
            {
                if (e.ColumnIndex != colCheck.Index)
                {
                    return;
                }
                UpdateXwjStatus row = dataGridViewProgress.Rows[e.RowIndex].Cells[colStatus.Index].Value as UpdateXwjStatus;
                if (row == null)
                {
                    return;
                }
                row.IsCheck = (bool)e.FormattedValue;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Commits as soon as the cell turns dirty, so a check box toggle takes effect at the click
        /// instead of when focus leaves the cell.
        /// </summary>
        private void dataGridViewProgress_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            try
            {
                if (dataGridViewProgress.IsCurrentCellDirty)
                {
                    dataGridViewProgress.CommitEdit(DataGridViewDataErrorContexts.Commit);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Sorting reorders the XwjUpdate list itself, and Invalidate re-reads rows by their new
        /// index. The progress and fill headers have no branch.
        /// </summary>
        private void dataGridViewProgress_ColumnHeaderMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                if (e.ColumnIndex == colIndex.Index)
                {
                    _upgrade.OrderByIndex();
                }
                else if (e.ColumnIndex == colCheck.Index)
                {
                    _upgrade.OrderByChecked();
                }
                else if (e.ColumnIndex == colDevType.Index)
                {
                    _upgrade.OrderByDevType();
                }
                else if (e.ColumnIndex == colDevID.Index)
                {
                    _upgrade.OrderByDevID();
                }
                else if (e.ColumnIndex == colXwjID.Index)
                {
                    _upgrade.OrderByXwjID();
                }
                else if (e.ColumnIndex == colChlType.Index)
                {
                    _upgrade.OrderByChlType();
                }
                else if (e.ColumnIndex == colGuid.Index)
                {
                    _upgrade.OrderByGuid();
                }
                else if (e.ColumnIndex == colOldVer.Index)
                {
                    _upgrade.OrderByOldVer();
                }
                else if (e.ColumnIndex == colNewVer.Index)
                {
                    _upgrade.OrderByNewVer();
                }
                else if (e.ColumnIndex == colStatus.Index)
                {
                    _upgrade.OrderByStatus();
                }
                dataGridViewProgress.Invalidate();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// From reserveWait on (by enum order), closing only hides the form, so the queued task
        /// keeps its form and XwjUpdate. Otherwise a visible Tip is closed with it.
        /// </summary>
        private void XwjUpdateAll_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (_upgrade.Typee >= XwjUpdate.Type.reserveWait)
            {
                e.Cancel = true;
                this.Hide();
            }
            else
            {
                if (_tip != null && !_tip.IsDisposed && _tip.Visible)
                {
                    _tip.Close();
                    _tip = null;
                }
                base.OnClosing(e);
            }
        }

        /// <summary>
        /// The device list is built only before the reserve wait stage; forms reopened later keep
        /// their rows. The version map is reloaded on every Load.
        /// </summary>
        private void XwjUpdate_Load(object sender, EventArgs e)
        {
            if (SystemSet.IsAutoLineStartMode(_startMode))
            {
                //自动启动模式下隐藏
                StripMenuItemShowAllDev.Visible = false;
            }
            if (_upgrade.Typee != XwjUpdate.Type.normal)
            {
                btnUpdate.Text = Resource.ok;
            }
            if (_upgrade.Typee < XwjUpdate.Type.reserveWait)
            {
                InitDevList();
            }
            _dicXwjVer = LoadXwjUpdateVer();
        }

        /// <summary>
        /// The button reads "OK" rather than "upgrade" in any non-normal mode, matching the
        /// hand-off done by btnUpdate_Click.
        /// </summary>
        private void RefreshLanguage()
        {
            this.Text = Resource.upgradeXwj;
            lblSvrIP.Text = Resource.svrIP;
            lblSvrStatus.Text = Resource.disconnect;
            lblFile.Text = Resource.upgradeFile + ":";
            if (_upgrade.Typee == XwjUpdate.Type.normal)
            {
                btnUpdate.Text = Resource.upgrade;
            }
            else
            {
                btnUpdate.Text = Resource.ok;
            }
            colIndex.HeaderText = Resource.index;
            colCheck.HeaderText = Resource.select;
            colDevType.HeaderText = Resource.devType;
            colDevID.HeaderText = Resource.devID;
            colXwjID.HeaderText = Resource.xwjID;
            colChlType.HeaderText = Resource.chlType;
            colOldVer.HeaderText = Resource.oldVer;
            colNewVer.HeaderText = Resource.newVer;
            colProrress.HeaderText = Resource.progress;
            colStatus.HeaderText = Resource.upgradeStatus;
            StripMenuItemSelect.Text = Resource.select;
            StripMenuItemCancel.Text = Resource.cancel;
            StripMenuItemShowAllDev.Text = Resource.showAllDev;
        }
    }
}
