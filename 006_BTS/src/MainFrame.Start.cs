/*
 * Starts and shuts down the main window. Constructor helpers read registration, back up and
 * restore the configuration file, and load it, correcting the start mode against the registered
 * modes. MainFrame_Load builds the server tree from AllSvrList; each AddSvrNode creates and starts
 * a connection, stored in _dicClient or _dicClient9 keyed by IP. It then starts the API managers
 * and the background threads. Those threads loop until _isClosing is set, which
 * MainFrame_FormClosed does first before saving the configuration and disposing pipes, connections
 * and popups. The lookup helpers find a server node by IP and port string, then search below it
 * recursively for devices.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Pipes;
using System.Threading;
using System.Windows.Forms;
using Common;
using CommonCtrl;
using Network;

namespace BTS
{
    /// <summary>
    /// 主窗口的启动和关闭: 配置、注册信息、服务器节点和它们的网络连接、后台线程
    /// </summary>
    public partial class MainFrame
    {
        /// <summary>
        /// 客户端配置文件(配置目录下)
        /// </summary>
        private const string ConfigFileName = "SysConfigParam.iconf";

        /// <summary>
        /// 窗口标题, 也作为客户端版本写入工步文件
        /// </summary>
        private static string _title = string.Empty;

        /// <summary>
        /// 接收从客户端启动的工具(BTSDA 等)发来的窗口消息
        /// </summary>
        private readonly Control _wndProc = new Control();

        private static string ConfigPath
        {
            // The path is rebuilt on every read from Common.BTS.ConfigDir(); InitBackupConfig
            // keeps its copy under the same file name in a Backup subfolder.
            get { return Path.Combine(Common.BTS.ConfigDir(), ConfigFileName); }
        }

        #region 构造时的初始化
        /// <summary>
        /// 读注册信息(允许的启动方式), 刷新标题
        /// </summary>
        private void LoadRegedit()
        {
            // Only logs the registration state; the registered start modes are checked later in
            // LoadConfig.
            LogFile.LogHit(string.Format("注册状态:{0}", _btsRegedit.IsRegedited ? "已注册" : "未注册"));
            RefreshTitle();
        }

        /// <summary>
        /// 备份客户端配置: 配置文件完好时复制一份到配置目录的 Backup 下; 配置文件丢失或为空时从备份恢复
        /// </summary>
        private void InitBackupConfig()
        {
            // Any I/O failure is only logged, so startup carries on with whatever configuration
            // file is present.
            try
            {
                string backupDir = Path.Combine(Common.BTS.ConfigDir(), "Backup");
                string backupFile = Path.Combine(backupDir, ConfigFileName);
                FileInfo config = new FileInfo(ConfigPath);
                // A zero-length file counts as missing, so an empty configuration never overwrites
                // the last good backup.
                if (config.Exists && config.Length > 0)
                {
                    Directory.CreateDirectory(backupDir);
                    // The copy overwrites, so the backup always holds the most recent non-empty
                    // configuration seen at startup.
                    File.Copy(config.FullName, backupFile, true);
                }
                else if (File.Exists(backupFile))
                {
                    // It restores only when no usable file exists and a backup does; with neither,
                    // nothing is copied.
                    File.Copy(backupFile, config.FullName, true);
                    LogFile.LogHit("客户端配置丢失, 已从备份恢复");
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("InitBackupConfig {0}", ex));
            }
        }

        /// <summary>
        /// 窗口和托盘图标
        /// </summary>
        private void InitIcon()
        {
            this.Icon = Common.ProgramImage.Icon;
            NotifyIcon.ContextMenuStrip = contextMenuStripNotifyIcon;
        }

        /// <summary>
        /// 读客户端配置(没有配置文件时用默认值, 服务器列表为本机)
        /// </summary>
        private void LoadConfig()
        {
            // The flag is taken before loading because it decides below whether this is a fresh
            // install.
            _isConfigExist = File.Exists(ConfigPath);
            _sysConfig = SysConfigParam.LoadConfigByIni(_sysConfig, ConfigPath);
            // 注册信息不允许的启动方式不用(与设置窗口 ConfigWnd.Init 的判断相同)
            SystemSet.StartMode mode = _sysConfig.sysSet.StartModee;
            // The mode is kept if it is unset, if its integer value is in the registered list, or
            // if the debug setting is on. Otherwise it is reset to NOT_SET_START_MODE in memory.
            if (mode != SystemSet.StartMode.NOT_SET_START_MODE && !_btsRegedit.StartMode.Contains((int)mode) && !TestSimuIni.IsBTSClientDebug())
            {
                LogFile.LogHit(string.Format("启动方式{0}未注册, 不使用", mode));
                _sysConfig.sysSet.StartModee = SystemSet.StartMode.NOT_SET_START_MODE;
            }
            // This runs only when no file existed and the list is empty; an existing configuration
            // with an empty list stays empty.
            if (!_isConfigExist && _sysConfig.AllSvrList.Count == 0)
            {
                // 新装: 服务器列表从设计器树里的本机服务器节点开始("IP:端口", 端口为 Network.ini 的)
                _sysConfig.AllSvrList.Add(node1.Text + ":" + OnLineEx.ReadPort());
            }
            // The language is applied right after loading, so texts set later already use it.
            Common.BTS.RefreshLanguage(_sysConfig.Language, null, true);
            panelViewSmall.SysConfig = _sysConfig;
            panelViewMiddle.SysConfig = _sysConfig;
            // The zoom button shows the battery size as a percentage, e.g. 100 shows "100%".
            btnZoom.Text = _sysConfig.BatterySize.ToString() + "%";
        }

        /// <summary>
        /// 保存客户端配置
        /// </summary>
        private void SaveConfig()
        {
            try
            {
                SysConfigParam.SaveSysConfig(_sysConfig, ConfigPath);
                // The flag is set only after a successful save; on an exception it keeps its old
                // value and the error is only logged.
                _isConfigExist = true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("SaveConfig {0}", ex));
            }
        }

        /// <summary>
        /// 按配置的语言刷新: 线程语言、语言菜单的选中项、弹出窗口的文字、标题
        /// </summary>
        private void RefreshLanguage()
        {
            Common.BTS.RefreshLanguage(_sysConfig.Language, null, true);
            // Each of the five menu items is checked only when the configured language equals its
            // own value.
            btnChineseSimplified.Checked = _sysConfig.Language == SysConfigParam.Language_Tpye.Chinese;
            btnChineseTraditional.Checked = _sysConfig.Language == SysConfigParam.Language_Tpye.TraditionalChinese;
            btnEnglish.Checked = _sysConfig.Language == SysConfigParam.Language_Tpye.English;
            btnKorean.Checked = _sysConfig.Language == SysConfigParam.Language_Tpye.Korean;
            btnJapanese.Checked = _sysConfig.Language == SysConfigParam.Language_Tpye.Japanese;
            btnCheckVersion.Text = Common.Resource.Resource.checkVersion;
            btnDownload.Tooltip = Common.Resource.Resource.download;
            btnTip.Tooltip = Common.Resource.Resource.message;
            btnExport.Tooltip = Common.Resource.Resource.export;
            btnDisplay.Tooltip = Common.Resource.Resource.display;
            tabItemCurr.Text = Common.Resource.Resource.current;
            tabItemHis.Text = Common.Resource.Resource.history;
            // The popups may not exist yet, hence the null-conditional calls.
            _regionControlZoom?.RefreshLanguage();
            _regionControlDisplayLarge?.RefreshLanguage();
            _regionControlDisplaySmall?.RefreshLanguage();
            _alarmPrtCode?.RefreshLanguage();
            _backupWnd?.RefreshLanguage();
            RefreshTitle();
            // The status bar is skipped until the window handle exists, because this method can
            // run before the window is created.
            if (IsHandleCreated)
            {
                RefreshStatusBar();
            }
        }

        /// <summary>
        /// 标题: 客户端名、版本和编译日期; 同时作为客户端版本发给中位机
        /// </summary>
        private void RefreshTitle()
        {
            // The same string becomes the window text and Common.BTS.ClientVersion.
            _title = string.Format("BTS Client {0}(R3)({1})", ProductVersion, AutoVersion.BUILD_DATA);
            Common.BTS.ClientVersion = _title;
            Text = _title;
        }
        #endregion

        #region 窗口加载和关闭
        private void MainFrame_Load(object sender, EventArgs e)
        {
            try
            {
                // An exception anywhere in these steps jumps to the catch, which only logs, so
                // later steps such as server connections and threads are then never started.
                InitWnd();
                LoadAlarm();
                InitRightMenu();
                // Both channel panels share one context menu and the same selection and key
                // handlers.
                foreach (ChlView.PanelChlView panel in new[] { panelViewSmall, panelViewMiddle })
                {
                    panel.ContextMenuStrip = _contextMenuStripChlView;
                    panel.SelectChanged += PanelViewMiddle_SelectChanged;
                    panel.KeyDown += PanelViewMiddle_KeyDown;
                }
                RefreshChlColor();
                RefreshBeepBtn();

                // 服务器来自客户端配置(AllSvrList, "IP:端口"; 新装时为本机), 再由"添加服务器"添加
                advTree1.Nodes.Clear();
                // Nodes appear in list order; AddSvrNode returns an existing node for a repeated
                // entry instead of adding another.
                foreach (string svr in _sysConfig.AllSvrList)
                {
                    AddSvrNode(svr);
                }
                RefreshView();
                RefreshStatusBar();
                StartApi();

                // Background threads do not keep the process alive after the window closes.
                _threadPipeListen = new Thread(PipeListen);
                _threadPipeListen.IsBackground = true;
                _threadPipeListen.Start();

                _threadRefreshBattery = new Thread(RefreshBatteryThread);
                _threadRefreshBattery.IsBackground = true;
                _threadRefreshBattery.Start();

                // The push thread starts only with a non-blank IP and a positive port, and no
                // field keeps a reference to it.
                if (!string.IsNullOrWhiteSpace(_sysConfig.sysSet.TimingPushIP) && _sysConfig.sysSet.TimingPushPort > 0)
                {
                    Thread threadPush = new Thread(TimingPushInfoThread);
                    threadPush.IsBackground = true;
                    threadPush.Start();
                }
                LogFile.LogHit(string.Format("客户端界面加载完成, 服务器{0}个", _sysConfig.AllSvrList.Count));
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("MainFrame_Load {0}", ex));
            }
        }

        /// <summary>
        /// 外部接口(XML API): 命名管道 BramedorBtsAPI、TCP(端口在配置目录的 BramedorBtsTCP.ini)、WCF(地址在 BramedorBtsWCF.ini);
        /// C_LabApi 启动方式另有 TCP-API 服务(端口为系统设置的 PortTCP)
        /// </summary>
        private void StartApi()
        {
            // Each manager gets the same _dicClient dictionary and configuration; the _dicClient9
            // connections are not passed to them.
            _apiPipe = new BTS.PipeAPI.PipeApiManager();
            _apiPipe.Start(_dicClient, _sysConfig);
            _apiTCP = new BTS.PipeAPI.TCPApiManager();
            _apiTCP.Start(_dicClient, _sysConfig);
            _apiWCF = new BTS.PipeAPI.WCFApiManager();
            _apiWCF.Start(_dicClient, _sysConfig);
            // The ServerManager exists only in C_LabApi mode; otherwise _apiServer stays null.
            if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.C_LabApi)
            {
                _apiServer = new BTS.PipeAPI.ServerManager();
                _apiServer.Start(_dicClient, _sysConfig, ProductVersion);
            }
        }

        /// <summary>
        /// 关闭确认: 设置了退出需密码时验证当前用户, 否则询问; 系统关机等非用户关闭不询问
        /// </summary>
        private void MainFrame_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // A set _closeNoTip, or any close reason other than the user (such as shutdown),
                // skips confirmation.
                if (_closeNoTip || e.CloseReason != CloseReason.UserClosing)
                {
                    return;
                }
                // A password check needs a current connection; without one the plain Yes/No
                // question is used instead.
                if (_sysConfig.sysSet.PwdWhenExit && _currentClient != null)
                {
                    UserLogin login = new UserLogin(_currentClient, StrChg.ByteToStr(_currentClient.UserInfo.User, true), UserLogin.type.CheckPwd, _sysConfig);
                    login.Text = Common.Resource.Resource.makeSureExit;
                    DialogResult ret = login.ShowDialog();
                    // A form shown with ShowDialog is not disposed when it closes, so it is
                    // disposed here.
                    login.Dispose();
                    if (ret != DialogResult.OK)
                    {
                        e.Cancel = true;
                    }
                    // Returning here keeps the Yes/No box from also appearing after the password
                    // dialog.
                    return;
                }
                if (MessageBox.Show(Common.Resource.Resource.makeSureExit, Common.Resource.Resource.ask, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    e.Cancel = true;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("MainFrame_FormClosing {0}", ex));
            }
        }

        /// <summary>
        /// 关闭后: 保存配置, 停止报警音、备份和所有连接
        /// </summary>
        private void MainFrame_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Set first so the loops in PipeListen and RefreshBatteryThread stop. It also makes
            // errors that PipeListen hits during the disposal below end the thread quietly.
            _isClosing = true;
            try
            {
                SaveConfig();
                BTS.common.CommonAlarmVoice.Instance.SetAlarm(false, string.Empty);
                if (_backupWnd != null)
                {
                    _backupWnd.AllowDispose = true;
                    _backupWnd.Close();
                }
                // ToArray takes a copy because PipeListen's finally removes pipes from this list.
                // Disposing a waiting pipe makes WaitForConnection throw, and that thread's catch
                // sees _isClosing and returns.
                foreach (NamedPipeServerStream pipe in _listPiepServer.ToArray())
                {
                    pipe.Dispose();
                }
                foreach (Network.Client client in _dicClient.Values)
                {
                    client.Dispose();
                }
                // The dictionaries are emptied after their connections are disposed.
                _dicClient.Clear();
                foreach (Network.Client9 client in _dicClient9.Values)
                {
                    client.Dispose();
                }
                _dicClient9.Clear();
                _checkTimer?.Dispose();
                _apiPipe?.Stop();
                _apiTCP?.Stop();
                _apiServer?.Dispose();
                // 弹出窗口在本线程释放; 留给终结器时, 它在窗口系统关闭后释放其中的控件, 进程崩溃
                foreach (PopupControlHostAboveLeft host in new[] { _regionHostZoom, _regionHostDisplayLarge, _regionHostDisplaySmall, _regionHostTip, _regionHostAlarm })
                {
                    host?.Dispose();
                }
                LogFile.LogHit("客户端关闭");
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("MainFrame_FormClosed {0}", ex));
            }
        }

        /// <summary>
        /// 单实例: 另一个客户端启动时通过管道 "BTSClient8.0"+用户名 发 "show", 本窗口置顶
        /// </summary>
        private void PipeListen()
        {
            // Each pass creates one pipe instance (at most one server instance), serves one
            // connection, disposes it in finally, then creates a new one.
            while (!_isClosing)
            {
                NamedPipeServerStream pipe = null;
                try
                {
                    // The user name in the pipe name keeps the instances of different Windows
                    // users apart.
                    pipe = new NamedPipeServerStream("BTSClient8.0" + Environment.UserName, PipeDirection.InOut, 1);
                    _listPiepServer.Add(pipe);
                    pipe.WaitForConnection();
                    string line = new StreamReader(pipe).ReadLine();
                    // BeginInvoke needs a live window handle, so the line is ignored while the
                    // window is disposed or not yet created.
                    if (line == "show" && !IsDisposed && IsHandleCreated)
                    {
                        BeginInvoke(new Action(ShowFromOtherInstance));
                    }
                }
                catch (Exception ex) when (ex is NotSupportedException || ex is NotImplementedException)
                {
                    // 本平台没有命名管道: 另一个客户端只能按进程找到本窗口
                    LogFile.LogHit(string.Format("命名管道不可用: {0}", ex.Message));
                    return;
                }
                catch (Exception ex)
                {
                    if (_isClosing)
                    {
                        return;
                    }
                    LogFile.LogErr(string.Format("PipeListen {0}", ex.Message));
                    // The one-second pause keeps repeated pipe errors from spinning the loop.
                    Thread.Sleep(1000);
                }
                finally
                {
                    if (pipe != null)
                    {
                        _listPiepServer.Remove(pipe);
                        pipe.Dispose();
                    }
                }
            }
        }

        private void ShowFromOtherInstance()
        {
            ShowInTaskbar = true;
            Show();
            if (WindowState == FormWindowState.Minimized)
            {
                // A minimised window comes back maximised, not in its normal size.
                WindowState = FormWindowState.Maximized;
            }
            Activate();
        }

        /// <summary>
        /// 定时扫描当前服务器的通道, 按保护状态开关报警音(通道格子由视图自己定时重绘)
        /// </summary>
        private void RefreshBatteryThread()
        {
            while (!_isClosing)
            {
                // Every two seconds the current server is scanned, but only while its connection
                // is up.
                Thread.Sleep(2000);
                if (_currentClient != null && _currentClient.Connected)
                {
                    HandleScanAllChannels();
                }
            }
        }
        #endregion

        #region 服务器节点
        /// <summary>
        /// 添加服务器节点, 并连上它: 端口 8002 为 9 系列(Client9), 其他为 Network.Client;
        /// 连接的消息都交给 OnNetMsg / Client_OnLineMsg. svr 为 "IP" 或 "IP:端口"(无端口时按 Network.ini)
        /// </summary>
        private NodeEx AddSvrNode(string svr)
        {
            // A blank entry gives null and creates neither a node nor a connection.
            if (string.IsNullOrWhiteSpace(svr))
            {
                return null;
            }
            string ip = svr.Trim();
            string port = OnLineEx.ReadPort().ToString();
            int pos = ip.LastIndexOf(':');
            if (pos > 0)
            {
                port = ip.Substring(pos + 1).Trim();
                ip = ip.Substring(0, pos).Trim();
            }
            // For a known server the existing node is returned and no second connection is made.
            NodeEx node = LookForSvr(ip, port);
            if (node != null)
            {
                return node;
            }

            node = new NodeEx();
            node.NodeType = NodeEx.type.server;
            node.SvrIP = ip;
            node.Port = port;
            node.Expanded = true;
            node.imageList = advTree1.ImageList;
            node.IsOnline = false;
            string remark;
            // 备注按 IP 保存(添加服务器和备注窗口所写); 以前的配置里添加的服务器备注存在 "IP:端口" 下
            if (_sysConfig.DicSvrRemark.TryGetValue(ip, out remark) || _sysConfig.DicSvrRemark.TryGetValue(svr, out remark))
            {
                node.Remark = remark;
            }
            node.Refresh();
            advTree1.Nodes.Add(node);

            string ipPort = ip + ":" + port;
            // Is9s is read only after SvrIP and Port are set on the node.
            if (node.Is9s)
            {
                // Connections are keyed by IP alone, so a second node with the same IP and another
                // port gets no connection of its own.
                if (!_dicClient9.ContainsKey(ip))
                {
                    Network.Client9 client9 = new Network.Client9(ipPort, this, false);
                    // 9-series messages go to Client_OnLineMsg, while Network.Client messages go
                    // to OnNetMsg.
                    client9.OnLineMsg += new NetMsg(Client_OnLineMsg);
                    _dicClient9[ip] = client9;
                    client9.Start();
                }
            }
            else if (!_dicClient.ContainsKey(ip))
            {
                Network.Client client = new Network.Client(ipPort, this, Common.Version.ClientVersion.V513, false);
                // The configuration and the message handler are attached before Start.
                client.sysConfig = _sysConfig;
                client.OnLineMsg += new NetMsg(OnNetMsg);
                _dicClient[ip] = client;
                // 自动线用它的服务器(第一个服务器)的连接
                MiniCell352.MiniCell line = _miniCellWnd ?? _MiniCellPlusWnd;
                // The first Network.Client created while the auto-line window has no client
                // becomes its connection; later ones leave it unchanged.
                if (line != null && line.Client == null)
                {
                    line.Client = client;
                }
                client.Start();
            }
            LogFile.LogHit(string.Format("添加服务器 {0}", ipPort));
            return node;
        }

        /// <summary>
        /// 服务器节点(按 IP 和端口)
        /// </summary>
        private NodeEx LookForSvr(string strIP, string strPort)
        {
            // Only top-level nodes are checked. Ports are compared as strings, so "08002" does not
            // match "8002".
            foreach (DevComponents.AdvTree.Node item in advTree1.Nodes)
            {
                NodeEx node = item as NodeEx;
                if (node != null && node.NodeType == NodeEx.type.server && node.SvrIP == strIP && node.Port == strPort)
                {
                    return node;
                }
            }
            return null;
        }

        /// <summary>
        /// 服务器的连接(按 IP; 端口须与节点一致)
        /// </summary>
        private IClient LookForClient(string strIP, string strPort)
        {
            NodeEx svr = LookForSvr(strIP, strPort);
            if (svr == null)
            {
                return null;
            }
            // The node's Is9s decides which dictionary is searched; the port itself is used only
            // to find the node.
            if (svr.Is9s)
            {
                return _dicClient9.ContainsKey(strIP) ? _dicClient9[strIP] : null;
            }
            return _dicClient.ContainsKey(strIP) ? _dicClient[strIP] : null;
        }

        /// <summary>
        /// 设备节点: 在服务器节点下(含设备类型、工装分组)找
        /// </summary>
        private NodeEx LookForDev(string strIP, string strPort, Common.DevType.type devType, ushort devID)
        {
            NodeEx svr = LookForSvr(strIP, strPort);
            if (svr == null)
            {
                return null;
            }
            // FindNode searches every level below the server, so devices under type or fixture
            // nodes are found too; the first match wins.
            return FindNode(svr, n => n.NodeType == NodeEx.type.device && n.DeviceType == devType && n.DevID == devID);
        }

        /// <summary>
        /// 异常线路板节点; bCheckSocket 时还须是同一连接(同号的异常板按连接区分)
        /// </summary>
        private NodeEx LookForAbnDev(string strIP, string strPort, Common.DevType.type devType, ushort devID, uint socketID, bool bCheckSocket)
        {
            NodeEx svr = LookForSvr(strIP, strPort);
            if (svr == null)
            {
                return null;
            }
            // With bCheckSocket false, the first abnormal node with the given type and ID is
            // returned whatever its socket.
            return FindNode(svr, n => n.NodeType == NodeEx.type.AbnormalDev && n.DeviceType == devType && n.DevID == devID
                && (!bCheckSocket || n.SocketID == socketID));
        }

        /// <summary>
        /// Pre-order, depth-first: a node is tested before its children. Children that are not
        /// NodeEx are skipped together with their subtrees.
        /// </summary>
        private static NodeEx FindNode(NodeEx parent, Predicate<NodeEx> match)
        {
            foreach (DevComponents.AdvTree.Node item in parent.Nodes)
            {
                NodeEx node = item as NodeEx;
                if (node == null)
                {
                    continue;
                }
                if (match(node))
                {
                    return node;
                }
                NodeEx found = FindNode(node, match);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        /// <summary>
        /// 在 parent 下添加工装节点; 设备下的工装以 index(工装在设备中的序号)为名, 服务器下的以工装号为名
        /// </summary>
        private NodeEx AddFixture(NodeEx parent, int nFixID, int index)
        {
            if (parent == null)
            {
                return null;
            }
            NodeEx node = new NodeEx();
            // Fixture nodes show no expand arrow.
            node.ExpandVisibility = DevComponents.AdvTree.eNodeExpandVisibility.Hidden;
            node.NodeType = NodeEx.type.fixture;
            node.SvrIP = parent.SvrIP;
            node.Port = parent.Port;
            node.FixtureID = nFixID;
            node.DeviceType = parent.DeviceType;
            // The online state is copied only at creation; later changes come from the online and
            // offline handlers.
            node.IsOnline = parent.IsOnline;
            node._laugtype = NodeEx.LaugType.fixture;
            // Example: under a device with index 2 the name is "2"; under a server with fixture ID
            // 15 it is "15".
            node.Remark = (parent.NodeType == NodeEx.type.device ? index : nFixID).ToString();
            node.imageList = advTree1.ImageList;
            node.Refresh();
            parent.Nodes.Add(node);
            return node;
        }
        #endregion
    }
}
