/*
 * Builds the calibration window and owns the shared state used by the other partial files: server
 * clients, the online manager, the tree updater, the uploaders and the current engines. The
 * parameterless constructor adds the update configuration and the single-instance pipe on top of
 * the two-argument one, which sets the title and language directly. Construction loads the server
 * list from the config file, routes online-manager events to the log, starts the uploader threads
 * and connects to each server; when the window is shown it refreshes the label and tree and goes
 * online. Closing either hides the window or, once it really closes, runs StopAll, which stops
 * runs and tasks and disposes every client.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Common;
using Common.Cail;
using DorveMex.BLL;
using DorveMex.Methods;
using Network;

namespace NwCaliUI
{
    /// <summary>
    /// 校准窗口: 左侧设备树 (客户端配置 AllSvrList 中各服务器的中位机设备、下位机、通道, 以及万用表等外设,
    /// 由 CaliMethodsEx.UpdateTreeViewBox 建立), 右侧校准点表与日志; 勾选通道后设备调整 (EquipAdjust)、
    /// 精度检查 (CaliAccu), 导出. 自动线的校准任务见 NwCaliUI.Tasks.cs
    /// </summary>
    public partial class NwCaliUI : Form, ITipLog
    {
        private readonly Label _label = new Label();
        private readonly TreeView _tvBox = new TreeView();
        private readonly DataGridView _grid = new DataGridView();
        private readonly TextBox _txtLog = new TextBox();
        private readonly ToolStrip _toolStrip = new ToolStrip();
        private readonly TextBox _txtMultIP = new TextBox();
        private readonly ToolStripComboBox _cmbMode = new ToolStripComboBox();
        private readonly ToolStripLabel _lblSample = new ToolStripLabel();
        /// <summary>
        /// The last language applied; CheckLanguageChange compares against it.
        /// </summary>
        private SysConfigParam.Language_Tpye _language;

        /// <summary>
        /// One Client per server IP, passed to the online manager, the tree updater and the
        /// engines; UpdateSvrList adds and removes entries.
        /// </summary>
        private readonly List<Client> _listClient = new List<Client>();
        private readonly CaliOnline _caliOnline;
        private readonly CaliMethodsEx.UpdateTreeViewBox _updateTree;
        private EquipAdjust _equipAdjust;
        private CaliAccu _caliAccu;
        private LineSequence2 _lineSequence;
        private readonly TextBox _txtTempIP = new TextBox();
        /// <summary>
        /// 校准点实时数据与 KB 值的上传 (登录 ERP 取得 Token 后才有数据; 上传失败的存文件, 由重传线程再传)
        /// </summary>
        private readonly CaliRTData_Upload _caliRTData_Upload;
        /// <summary>
        /// Given to the tree updater, and to adjustment engines through SetUploaders.
        /// </summary>
        private readonly CaliKBValue_Upload _caliKBValue_Upload;
        /// <summary>
        /// The single thread slot for manual runs; its IsAlive gates new runs and StopCali.
        /// </summary>
        private System.Threading.Thread _threadCali;

        /// <summary>
        /// 自动线的校准(由主界面在自动线启动方式下设置)
        /// </summary>
        public bool IsAutoLineCali { get; set; }

        /// <summary>
        /// ALDETOR 启动方式
        /// </summary>
        public bool isALDETORMode { get; set; }

        /// <summary>
        /// (设备号从1起, 通道平铺序号从0起, 夹具号)
        /// </summary>
        public List<Tuple<int, int, int>> ListDevToRealAndFix { get; } = new List<Tuple<int, int, int>>();

        /// <summary>
        /// 是否允许关闭窗体资源: 校准程序 BTSCali 的窗口关闭即退出; 客户端里的窗口关闭只隐藏, 再次打开时用同一个窗口
        /// </summary>
        public bool AllowDispose { get; set; }

        /// <summary>
        /// 校准数据导出目录
        /// </summary>
        public static string ExportDir
        {
            // Computed on every read, so it follows the current config directory.
            get { return Path.Combine(BTS.ConfigDir(), "CaliData"); }
        }

        /// <summary>
        /// 校准程序 BTSCali 的窗口: 界面语言取 BTS.Language (程序启动时从 SysConfigParam.iconf 读出),
        /// 并接收 BTSCali 再次启动时的置顶通知
        /// </summary>
        public NwCaliUI()
            : this(string.Format("BTSCali {0}(R3)", Application.ProductVersion), BTS.Language)
        {
            // 升级服务器设置(校准版本检查用); 客户端在自己启动时读
            SoftwareVersionUpdate.UpdateProcess.GetUpdateConfig();
            // Pipe listening is wired only in this constructor, so only this window answers a
            // second launch.
            Load += delegate { StartPipeListen(); };
            FormClosed += delegate { StopPipeListen(); };
        }

        public NwCaliUI(string title, SysConfigParam.Language_Tpye language)
        {
            Text = title;
            _language = language;
            _configCali.Language = language;
            Width = 1000;
            Height = 650;
            StartPosition = FormStartPosition.CenterScreen;
            InitControls();

            // 服务器取客户端配置 (SysConfigParam.iconf 的 AllSvrList, "IP:端口"); 客户端里的窗口由主界面再给它内存里的列表
            SysConfigParam sysConfig = SysConfigParam.LoadConfigByIni(new SysConfigParam(), Path.Combine(BTS.ConfigDir(), "SysConfigParam.iconf"));
            _caliOnline = new CaliOnline(_listClient, _configCali);
            _caliOnline.actLogEvent += s => SendTip(Log.Leaver.Info, s);
            _caliOnline.actMessageBox += s => ShowMessage(s);
            // These handlers only log summaries of what the online manager reports.
            _caliOnline.actdicToolAssetInfo += (tool, shunt) => SendTip(Log.Leaver.Info, string.Format("工装资产 {0}", string.Join(",", tool.Keys)));
            _caliOnline.actdicMutiMeterAssetInfo += dic => SendTip(Log.Leaver.Info, string.Format("万用表资产 {0}", string.Join(",", dic.Keys)));
            _caliOnline.actdicXWJWOandLang += dic => SendTip(Log.Leaver.Info, string.Format("下位机工单/语言 {0}", dic.Count));
            _caliOnline.actdicCurrRanges += dic => SendTip(Log.Leaver.Info, string.Format("电流量程 {0}", string.Join(",", dic.Values)));
            _caliOnline.actdicXWJLangIsTrue += dic => SendTip(Log.Leaver.Info, string.Format("下位机语言 {0}", string.Join(",", dic.Select(kv => kv.Key + ":" + kv.Value))));
            // Needs _caliOnline, so it is created after it.
            _updateTree = new CaliMethodsEx.UpdateTreeViewBox(_listClient, _tvBox, _configCali, _caliOnline);
            _caliRTData_Upload = new CaliRTData_Upload(this);
            _caliKBValue_Upload = new CaliKBValue_Upload(this);
            _updateTree._caliRTData_Upload = _caliRTData_Upload;
            _updateTree._caliKBValue_Upload = _caliKBValue_Upload;
            // Each of the four uploader run methods gets its own background thread, so none of
            // them keeps the process alive.
            foreach (System.Threading.ThreadStart run in new System.Threading.ThreadStart[] { _caliRTData_Upload.RunThreadUploadRTData,
                _caliRTData_Upload.RunThreadUpFailedData, _caliKBValue_Upload.RunThreadUploadKBValue, _caliKBValue_Upload.RunThreadUpFailedKBData })
            {
                new System.Threading.Thread(run) { IsBackground = true }.Start();
            }
            // Clients connect only after the tree updater and uploaders exist, so an early
            // OnLineMsg already finds _updateTree set.
            UpdateSvrList(sysConfig.AllSvrList);

            // Going online waits until the window is first shown.
            Shown += delegate { RefreshView(); StartOnline(); };
            Load += delegate { StartCheckCaliVersion(); };
            FormClosed += delegate { StopAll(); };
        }

        private void InitControls()
        {
            // 上方一行: 万用表地址 (联机时 ping 通的列入设备树), 语言与自动线信息
            FlowLayoutPanel panelTop = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 28, WrapContents = false };
            panelTop.Controls.Add(new Label { Text = Common.Resource.Resource.Multimeter + " IP", AutoSize = true, Margin = new Padding(3, 7, 3, 0) });
            _txtMultIP.Width = 220;
            panelTop.Controls.Add(_txtMultIP);
            panelTop.Controls.Add(new Label { Text = "JY-951 IP", AutoSize = true, Margin = new Padding(10, 7, 3, 0) });
            _txtTempIP.Width = 160;
            panelTop.Controls.Add(_txtTempIP);
            _label.AutoSize = true;
            _label.Margin = new Padding(10, 7, 3, 0);
            panelTop.Controls.Add(_label);
            _tvBox.Dock = DockStyle.Fill;
            _tvBox.CheckBoxes = true;
            _tvBox.AfterCheck += TvBox_AfterCheck;
            _grid.Dock = DockStyle.Fill;
            _grid.ReadOnly = true;
            _grid.AllowUserToAddRows = false;
            _grid.RowHeadersVisible = false;
            _grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            foreach (string col in new[] { "Channel", "Type", "Point", "Set", "Show", "Meter", "Result" })
            {
                _grid.Columns.Add(col, col);
            }
            _txtLog.Dock = DockStyle.Bottom;
            _txtLog.Height = 140;
            _txtLog.Multiline = true;
            _txtLog.ReadOnly = true;
            _txtLog.ScrollBars = ScrollBars.Vertical;

            _toolStrip.Items.Add(new ToolStripButton("联机", null, delegate { StartOnline(); }) { Name = "btnOnline" });
            // 校准方式与校准/精度的类型 (CaliSystemConfig.autoCaliMode, CaliTypeSel/PrecTypeSel)
            _cmbMode.DropDownStyle = ComboBoxStyle.DropDownList;
            // Names come from the enum and the chosen name is parsed back on change, which keeps
            // the combo and autoCaliMode in step.
            _cmbMode.Items.AddRange(Enum.GetNames(typeof(NwCaliEnum.AutoCaliMode)));
            _cmbMode.SelectedItem = _configCali.autoCaliMode.ToString();
            _cmbMode.SelectedIndexChanged += delegate { _configCali.autoCaliMode = (NwCaliEnum.AutoCaliMode)Enum.Parse(typeof(NwCaliEnum.AutoCaliMode), (string)_cmbMode.SelectedItem); };
            _toolStrip.Items.Add(_cmbMode);
            foreach (string strType in new[] { "CV", "DV", "CC", "DC", "Temp" })
            {
                // Temp starts unchecked and the four electrical types start checked; the config's
                // type selection is rewritten only once a button changes.
                ToolStripButton btnType = new ToolStripButton(strType) { CheckOnClick = true, Checked = strType != "Temp" };
                btnType.CheckedChanged += delegate { SetCaliTypes(); };
                _toolStrip.Items.Add(btnType);
            }
            _toolStrip.Items.Add(new ToolStripButton("设备调整", null, delegate { StartCali(true); }) { Name = "btnAdjust" });
            _toolStrip.Items.Add(new ToolStripButton("精度检查", null, delegate { StartCali(false); }) { Name = "btnAccu" });
            _toolStrip.Items.Add(new ToolStripButton("线序测试", null, delegate { StartLineSequence(); }) { Name = "btnLine" });
            _toolStrip.Items.Add(new ToolStripButton("停止", null, delegate { StopCali(); }) { Name = "btnStop" });
            _toolStrip.Items.Add(new ToolStripButton("导出", null, delegate { ExportResult(); }) { Name = "btnExport" });
            _toolStrip.Items.Add(_lblSample);

            SplitContainer split = new SplitContainer { Dock = DockStyle.Fill };
            // Set at Load rather than here, once the form has sized the container.
            Load += delegate { split.SplitterDistance = 320; };
            split.Panel1.Controls.Add(_tvBox);
            split.Panel2.Controls.Add(_grid);
            // Docking is resolved from the last added control, so the toolstrip takes the top
            // edge, the address panel sits below it, the log takes the bottom, and the split fills
            // the rest.
            Controls.Add(split);
            Controls.Add(_txtLog);
            Controls.Add(panelTop);
            Controls.Add(_toolStrip);
        }

        /// <summary>
        /// 类型按钮: 全选时按默认 (全部类型), 否则只校准/检查选中的类型
        /// </summary>
        private void SetCaliTypes()
        {
            // True when a toolbar button with exactly that text is checked.
            Func<string, bool> on = t => _toolStrip.Items.OfType<ToolStripButton>().Any(b => b.Text == t && b.Checked);
            CaliTypeSelect sel = new CaliTypeSelect { bCV = on("CV"), bDV = on("DV"), bCC = on("CC"), bDC = on("DC"), bAuxTemp = on("Temp") };
            // Temp does not count toward "all": with CV, DV, CC and DC checked the default flags
            // are true, whether Temp is on or not.
            bool bAll = sel.bCV && sel.bDV && sel.bCC && sel.bDC;
            _configCali.CalTypeDefault = bAll;
            _configCali.CaliTypeSel = sel;
            _configCali.PrecisDefault = bAll;
            // Calibration and accuracy checking share the same selection object.
            _configCali.PrecTypeSel = sel;
        }

        /// <summary>
        /// 服务器列表("IP:端口", 同客户端的 AllSvrList): 不在列表里的服务器断开移除, 列表里新的服务器连上;
        /// 服务器按 IP 区分(客户端每个 IP 一个连接)
        /// </summary>
        public void UpdateSvrList(List<string> listSvr)
        {
            // Blank entries are dropped and the rest trimmed; an entry without a colon is taken
            // whole as the IP.
            List<string> listAddr = listSvr.Where(s => !string.IsNullOrWhiteSpace(s)).Select(s => s.Trim()).ToList();
            List<string> listIP = listAddr.Select(s => s.Split(':')[0].Trim()).ToList();
            // Clients whose IP is no longer listed are disposed and removed; ToList lets the loop
            // remove from _listClient while iterating.
            foreach (Client client in _listClient.Where(c => !listIP.Contains(c.SvrIP)).ToList())
            {
                client.Dispose();
                _listClient.Remove(client);
            }
            for (int i = 0; i < listAddr.Count; i++)
            {
                // Matching is by IP only: an existing client for that IP is kept even if the
                // listed port changed, and a second entry with the same IP is skipped.
                if (_listClient.Any(c => c.SvrIP == listIP[i]))
                {
                    continue;
                }
                Client client = new Client(listAddr[i], null, Common.Version.ClientVersion.V513, false);
                // The lambda captures this iteration's client, so each handler passes its own
                // client.
                client.OnLineMsg += e => Client_OnLineMsg(client, e);
                _listClient.Add(client);
                client.Start();
            }
        }

        /// <summary>
        /// 主界面语言变了: 窗口随之刷新
        /// </summary>
        public void CheckLanguageChange(SysConfigParam.Language_Tpye language)
        {
            if (_language == language)
            {
                return;
            }
            _language = language;
            _configCali.Language = language;
            RefreshView();
        }

        /// <summary>
        /// 不允许关闭窗体资源时(客户端), 关闭只隐藏, 再次打开时用同一个窗口
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Only a user close becomes a hide while AllowDispose is false; closes for any other
            // reason go through.
            if (!AllowDispose && e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
                return;
            }
            base.OnFormClosing(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Also reached after FormClosed has already run StopAll, by which time the client
                // list is empty.
                StopAll();
            }
            base.Dispose(disposing);
        }

        private void StopAll()
        {
            StopCali();
            lock (_dicTask)
            {
                foreach (var page in _dicTask.Values.Where(p => p.State == TaskPage.DorveMexTaskPage.TaskState.Running))
                {
                    page.Stop();
                }
            }
            _updateTree.ClearModbusTcpConnection();
            foreach (Client client in _listClient)
            {
                client.Dispose();
            }
            _listClient.Clear();
        }

        private void RefreshView()
        {
            // Shows the language, then AutoLine when set, then each mapping as
            // device-channel:fixture with the channel made 1-based, so (2, 0, 5) shows as 2-1:5.
            _label.Text = string.Format("{0} {1} {2}", _language, IsAutoLineCali ? "AutoLine" : string.Empty,
                string.Join(" ", ListDevToRealAndFix.Select(t => string.Format("{0}-{1}:{2}", t.Item1, t.Item2 + 1, t.Item3))));
            _updateTree.tvBoxUpdate();
        }

        #region 日志
        /// <summary>
        /// 校准引擎的提示: 写日志文件并显示在日志框
        /// </summary>
        public void SendTip(Log.Leaver p0, string p1)
        {
            string line = string.Format("{0:HH:mm:ss} {1}: {2}", DateTime.Now, p0, p1);
            // Four spellings of the error level go to the error log; every other level goes to the
            // hit log.
            if (p0 == Log.Leaver.Error || p0 == Log.Leaver.Err || p0 == Log.Leaver.E || p0 == Log.Leaver.ERROR)
            {
                LogFile.LogErr(p1);
            }
            else
            {
                LogFile.LogHit(p1);
            }
            OnUi(() =>
            {
                // The box is cleared once it passes 200000 characters, so it cannot grow without
                // bound.
                if (_txtLog.TextLength > 200000)
                {
                    _txtLog.Clear();
                }
                _txtLog.AppendText(line + Environment.NewLine);
            });
        }

        private void ShowMessage(string msg)
        {
            SendTip(Log.Leaver.Prompt, msg);
            // The box is shown asynchronously on the UI thread, so a worker-thread caller returns
            // at once.
            OnUi(() => MessageBox.Show(this, msg, Common.Resource.Resource.tipMsg));
        }

        private void OnUi(Action action)
        {
            // Calls made after disposal, or before the handle exists, are dropped without notice.
            if (IsDisposed || !IsHandleCreated)
            {
                return;
            }
            try
            {
                // BeginInvoke can still throw if the handle goes away between the check and the
                // call, and that case is ignored.
                BeginInvoke(action);
            }
            catch (InvalidOperationException)
            {
            }
        }
        #endregion
    }
}
