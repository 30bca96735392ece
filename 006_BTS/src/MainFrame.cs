/*
 * Handles the main window's reactions to events from the 9-series server connection. Network
 * events reach Client_OnLineMsg on any thread and are re-posted to the UI thread. From there a
 * switch sends each event type to its own handler. Server and device events update the online
 * state, versions and addresses shown on the device tree's nodes. Channel-list replies refresh the
 * tree and the channel view. Command replies write one client log row per affected channel to
 * MySQL and, for start, reset and move, store the step's XML details. ChlStatusThread is a
 * separate loop that polls every five seconds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Common;
using Common.Resource;
using Network;
using CommonCtrl;
using Tftp.Net;


namespace BTS
{
    /// <summary>
    /// 主窗口界面
    /// </summary>
    public partial class MainFrame : NotifyIconForm
    {
        private Thread threadRQStatus;
        private BTS.Manual.HC.HCUploadStatusWnd _hcUploadStatusWnd;
        private Common.TcpNega _tcpPush;
        private bool IsOk;
        private int ErrConnt;
        private MainFrame.Config _config;
        private BTS.Manual.BRIROREN.PRIRALORErrTip wnd;
        private Thread _threadSendCapEng;
        private UpdateInfoForm _updateWin;
        private System.Threading.Timer _checkTimer;
        private Network.IClient _currentClient;
        private ViewList _listViewWnd;
        private ViewSort _capSortWnd;
        private ViewBatteryMatch _batteryMatchWnd;
        private HistoryCondition _hisCndWnd;
        private HistoryResult _hisResultWnd;
        private BTS.HistoryView.HistoryResultFix _hisResultWndFix;
        private BTS.DownLoad.DownLoadWnd _downLoadWnd;
        private BTS.CurrentView.LgExport _exportLgWnd;
        /// <summary>
        /// Checked by ChlStatusThread: the auto-line push only runs once this window exists and its
        /// AutoLineConfig enables either push route.
        /// </summary>
        private BTS.MiniCell352.MiniCell _miniCellWnd;
        private BTS.MiniCell352.MiniCell _MiniCellPlusWnd;
        private BTS.MenuBarView.DelHisDataWnd _delHisWnd;
        private BTS.Download.BackupWnd _backupWnd;
        private System.Windows.Forms.Timer btnBackupClickTimer;
        private BTS.Manual.PAN.PanStatusWnd _panStatusWnd;
        private ViewZoom _regionControlZoom;
        private PopupControlHostAboveLeft _regionHostZoom;
        private ViewDisplayLarge _regionControlDisplayLarge;
        private PopupControlHostAboveLeft _regionHostDisplayLarge;
        private ViewDisplaySmall _regionControlDisplaySmall;
        private PopupControlHostAboveLeft _regionHostDisplaySmall;
        private BTS.CurrentView.AlarmWnd _alarmWnd;
        private PopupControlHostAboveLeft _regionHostTip;
        private ViewAlarmPrtCode _alarmPrtCode;
        private PopupControlHostAboveLeft _regionHostAlarm;
        private bool _isRestart;
        public bool isAutoLineProj;
        public bool isC_LabApi;
        private BTS.PipeAPI.PipeApiManager _apiPipe;
        private BTS.PipeAPI.WCFApiManager _apiWCF;
        private BTS.PipeAPI.TCPApiManager _apiTCP;
        private BTS.PipeAPI.ServerManager _apiServer;
        private BTS.CurrentView.FeedingCuttingTip _FeedingCuttingTip;
        private Common.KafkaHelper _kafka;
        private int _isEnableCutoffVolt;
        private bool _closeNoTip;
        private bool _isClosing;
        private Thread _threadPipeListen;
        private Thread _threadRefreshBattery;
        public MainFrame.UpdateTxt updateTxt;
        private int _runThreadCount;
        private int nMouseCoordinates_x;
        private int nMouseCoordinates_y;
        private global::NwCaliUI.NwCaliUI _nwCaliUIWnd;
        private System.Windows.Forms.ContextMenuStrip _contextMenuStripChlView;
        private bool _btnBackupInDoubleClick;
        private Thread _threadCompressBTSLog;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panelChlView;
        private DevComponents.DotNetBar.ButtonItem btnMenuHelp;
        private DevComponents.DotNetBar.ButtonItem btnAbout;
        private DevComponents.DotNetBar.ButtonItem btnMenuSettings;
        private DevComponents.DotNetBar.ButtonItem btnExit;
        private DevComponents.DotNetBar.ButtonItem btnMenuFile;
        private DevComponents.DotNetBar.Bar frmMenu;
        public DevComponents.DotNetBar.DotNetBarManager dotNetBarManagerDev;
        private DevComponents.DotNetBar.DockSite barBottomDockSiteDev;
        private DevComponents.DotNetBar.DockSite barLeftDockSiteDev;
        private DevComponents.DotNetBar.Bar barDevTree;
        private DevComponents.DotNetBar.PanelDockContainer panelDockContainerDevTree;
        private DevComponents.DotNetBar.TabControl tabControlDevTree;
        private DevComponents.DotNetBar.TabControlPanel tabPanelCurr;
        private DevComponents.DotNetBar.TabItem tabItemCurr;
        private DevComponents.DotNetBar.TabControlPanel tabPanelHis;
        private System.Windows.Forms.Panel panelHisSetting;
        private DevComponents.DotNetBar.TabItem tabItemHis;
        private System.Windows.Forms.ImageList imageListCurrHis;
        private DevComponents.DotNetBar.DockContainerItem dockContainerItemDevTree;
        private DevComponents.DotNetBar.DockSite barRightDockSiteDev;
        private DevComponents.DotNetBar.DockSite dockSite4Menu;
        private DevComponents.DotNetBar.DockSite dockSite1Menu;
        private DevComponents.DotNetBar.DockSite dockSite2Menu;
        private DevComponents.DotNetBar.DockSite dockSite3Menu;
        private DevComponents.DotNetBar.DockSite barTopDockSiteDev;
        private DevComponents.DotNetBar.ButtonItem btnLanguage;
        private DevComponents.DotNetBar.ButtonItem btnChineseSimplified;
        private DevComponents.DotNetBar.ButtonItem btnEnglish;
        private DevComponents.DotNetBar.ButtonItem btnUser;
        private DevComponents.DotNetBar.ButtonItem btnLogin;
        private DevComponents.DotNetBar.ButtonItem btnPwd;
        private DevComponents.DotNetBar.ButtonItem btnLoginOut;
        private DevComponents.DotNetBar.ButtonItem btnUserManager;
        private DevComponents.DotNetBar.ButtonItem btnPrtSet;
        private DevComponents.DotNetBar.ButtonItem btnFlowSet;
        private System.Windows.Forms.Panel panelChlColor;
        private DevComponents.DotNetBar.PanelEx panelColorChg;
        private DevComponents.DotNetBar.ButtonX btnView;
        private System.Windows.Forms.ImageList imageListView;
        /// <summary>
        /// Device tree whose root nodes are servers, matched by SvrIP and Is9s in the online,
        /// offline and device-update handlers below; device and fixture nodes sit beneath them.
        /// </summary>
        private DevComponents.AdvTree.AdvTree advTree1;
        private DevComponents.AdvTree.NodeConnector nodeConnector1;
        private DevComponents.DotNetBar.ElementStyle elementStyle1;
        private DevComponents.AdvTree.Node node2;
        private DevComponents.AdvTree.Node node3;
        private DevComponents.AdvTree.Node node4;
        private DevComponents.AdvTree.Node node5;
        private DevComponents.AdvTree.Node node6;
        private DevComponents.DotNetBar.ElementStyle elementStyle2;
        private DevComponents.DotNetBar.Bar barStatusCurrent;
        private DevComponents.DotNetBar.LabelItem labelItemHttp;
        private System.Windows.Forms.Panel panelCurrent;
        private System.Windows.Forms.Panel panelHistory;
        private DevComponents.DotNetBar.Bar batStatusHistory;
        private DevComponents.DotNetBar.LabelItem labelItem2;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripDevTree;
        private System.Windows.Forms.ToolStripMenuItem StripMenuItemAddSvr;
        private System.Windows.Forms.ToolStripMenuItem StripMenuItemDelSvr;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripChlColor;
        private System.Windows.Forms.ToolStripMenuItem StripMenuItemChlColorUndo;
        private System.Windows.Forms.ImageList imageListOnline;
        private DevComponents.AdvTree.Node node1;
        private DevComponents.DotNetBar.ButtonItem btnSystemSetting;
        private System.Windows.Forms.Panel panelViewList;
        private System.Windows.Forms.Panel panelViewGrad;
        private System.Windows.Forms.Panel panelViewTeam;
        private BTS.ChlView.PanelChlView panelViewSmall;
        private BTS.ChlView.PanelChlView panelViewMiddle;
        private DevComponents.DotNetBar.ButtonItem btnDownload;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripNotifyIcon;
        private System.Windows.Forms.ToolStripMenuItem MenuItemEixt;
        private DevComponents.DotNetBar.ButtonItem btnDownloadLog;
        private DevComponents.DotNetBar.ButtonItem btnZoom;
        private DevComponents.DotNetBar.ButtonItem btnDisplay;
        private DevComponents.DotNetBar.ButtonItem btnBeep;
        private System.Windows.Forms.ImageList imageListBeep;
        private System.Windows.Forms.ToolStripMenuItem StripMenuItemDelOfflineDev;
        private System.Windows.Forms.ToolStripMenuItem StripMenuItemDelAllOfflineDev;
        private System.Windows.Forms.ToolStripMenuItem StripMenuItemRestartZwj;
        private System.Windows.Forms.ToolStripMenuItem StripMenuItemViewZwjXwj;
        private System.Windows.Forms.ToolStripMenuItem StripMenuItemClearAlarm;
        private System.Windows.Forms.ToolStripMenuItem StripMenuItemVersion;
        private System.Windows.Forms.ToolStripMenuItem StripMenuItemUpdateZwjAll;
        private System.Windows.Forms.ToolStripMenuItem StripMenuItemUpdateXwjAll;
        private System.Windows.Forms.Panel panelPief;
        private DevComponents.DotNetBar.LabelItem lblItemSelectChlCount;
        private DevComponents.DotNetBar.ButtonItem btnChineseTraditional;
        private DevComponents.DotNetBar.ButtonItem btnKorean;
        private DevComponents.DotNetBar.ButtonItem btnBuildTest;
        private DevComponents.DotNetBar.ButtonItem btnExport;
        private DevComponents.DotNetBar.ButtonItem btnTool;
        private DevComponents.DotNetBar.ButtonItem btnRegedit;
        private DevComponents.DotNetBar.ButtonItem btnCheckVersion;
        private DevComponents.DotNetBar.ButtonItem btnTip;
        private DevComponents.DotNetBar.ButtonItem btnAuthorityMode;
        private DevComponents.DotNetBar.ButtonItem btnAuthorityLocalMode;
        private DevComponents.DotNetBar.ButtonItem btnAuthorityServiceMode;
        private System.Windows.Forms.Panel panelView;
        private DevComponents.DotNetBar.ButtonItem btnGlobalPrt;
        private DevComponents.DotNetBar.ButtonItem btnZwjList;
        private System.Windows.Forms.ToolStripMenuItem MenuItemModifyRemark;
        private DevComponents.DotNetBar.LabelItem labelItemCurrentUser;
        private DevComponents.DotNetBar.LabelItem labelItemCurrUserHis;
        private DevComponents.DotNetBar.ButtonItem btnDelHisData;
        private DevComponents.DotNetBar.ButtonItem btnBackup;
        private System.Windows.Forms.Label lblModel;
        private System.Windows.Forms.Label lblTraySN;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripCombMap;
        private System.Windows.Forms.ToolStripMenuItem MenuItemAddCombMap;
        private System.Windows.Forms.ToolStripMenuItem MenuItemModifyCombMap;
        private DevComponents.DotNetBar.ButtonItem btnEmail;
        private DevComponents.DotNetBar.ButtonItem btnAutoSet;
        private System.Windows.Forms.ToolStripMenuItem StripMenuItemViewMESBind;
        private System.Windows.Forms.ToolStripMenuItem MenuItemDevManager;
        private System.Windows.Forms.ToolStripMenuItem MenuItemSvrConfig;
        private DevComponents.DotNetBar.ButtonItem btnBtsDaEx;
        private DevComponents.DotNetBar.ButtonItem btnViewHelp;
        private DevComponents.DotNetBar.ButtonItem btnCali;
        private System.Windows.Forms.ToolStripMenuItem StripMenuItemUpdateZwj8X;
        private DevComponents.DotNetBar.ButtonItem btnPan;
        private System.Windows.Forms.ImageList imageListWarning;
        private System.Windows.Forms.ToolStripMenuItem StripMenuItemUpdateZwjEx;
        private System.Windows.Forms.ToolStripMenuItem StripMenuItemUpdateXwjEx;
        private DevComponents.DotNetBar.ButtonItem btnJapanese;
        private BTS.CurrentView.QuavilorReport.LgPrtWnd _lgPrtWnd;
        private const int TIME_NO_TIP_CHL = 10;
        private System.Windows.Forms.Panel _currView;

        #region 帮助函数

        /// <summary>
        /// Folder under the application's startup directory, built once when the class is first
        /// used.
        /// </summary>
        private static string TFTPServerDirectory = System.Windows.Forms.Application.StartupPath + "\\FileTransfer";
        private TftpServer _TftpServer = null;

        /// <summary>
        /// 当前节点类型
        /// </summary>
        private NodeEx _currNode = null;

        /// <summary>
        /// Entry point for every network message from the 9-series client. It may be called on a
        /// network thread, so it first moves itself to the UI thread, then picks a handler by
        /// MsgType. Message types without a case are ignored. Any exception from a handler is
        /// logged here and not rethrown, so one bad message does not break the caller's receive
        /// path.
        /// </summary>
        private void Client_OnLineMsg(NetEvent e)
        {
            try
            {
                // A message that arrives after the window is disposed is dropped, because touching
                // its controls would throw.
                if (this.IsDisposed)
                { return; }
                if (this.InvokeRequired)
                {
                    // BeginInvoke needs a window handle, so messages that arrive before the handle
                    // exists or while it is being torn down are dropped.
                    if (!this.IsDisposed && this.IsHandleCreated)
                    {
                        // Posts this same method with the same event to the UI thread and returns
                        // at once without waiting; on that second pass InvokeRequired is false and
                        // the switch runs.
                        this.BeginInvoke(new NetMsg(Client_OnLineMsg), e);
                    }
                }
                else
                {
                    switch (e.MsgType)
                    {
                        case NetEvent.type.OnSvrOnline:
                            // Each of these handlers runs on the UI thread, so it can change tree
                            // nodes and views directly.
                            OnSvrOnline9(e);
                            break;
                        case NetEvent.type.OnSvrOffline:
                            OnSvrOffline9(e);
                            break;

                        case NetEvent.type.RespUpdateDev:
                            OnUpdateDev9(e);
                            break;
                        case NetEvent.type.RespGetChlList:
                            OnGetChlList9(e);
                            break;
                        case NetEvent.type.RespSetStep:
                            OnRespSetStep9(e);
                            break;
                        case NetEvent.type.RespStart:
                            OnRespStart9(e);
                            break;
                        case NetEvent.type.RespStop:
                            OnRespStop9(e);
                            break;
                        case NetEvent.type.RespContinue:
                            OnRespContinue9(e);
                            break;
                        case NetEvent.type.RespJump:
                            OnRespJump9(e);
                            break;
                        case NetEvent.type.RespClearAlarm:
                            OnRespClearAlarm9(e);
                            break;
                        case NetEvent.type.RespResetStep:
                            OnRespResetStep9(e);
                            break;
                        case NetEvent.type.RespResetBarcode:
                            OnRespResetBarcode9(e);
                            break;
                        case NetEvent.type.RespMove:
                            OnRespMove9(e);
                            break;
                        case NetEvent.type.ChlUploaddataFinished://通道上传报告结束
                            OnRespChlUploadDF9(e);
                            break;

                        default:
                            break;
                    }
                }
            }
            catch (Exception err)
            {
                // Only the message text is logged; the failed event is not retried.
                LogFile.LogErr(err.ToString());
            }
        }

        /// <summary>
        /// SendClient9-服务器上线后修改树形结构状态
        /// </summary>
        /// <param name="e"></param>
        private void OnSvrOnline9(NetEvent e)
        {
            Common.LogFile.LogHit(string.Format("服务器{0}:{1}上线", e.SvrIP, e.Client.Port));

            // Several root nodes may share an IP; every 9-series node with that IP is updated, not
            // just the first.
            foreach (NodeEx node in this.advTree1.Nodes)
            {
                if (node.SvrIP == e.SvrIP
                    && node.Is9s)
                {
                    node.IsOnline = true;
                    node.SvrVersion = Common.Version.ServerVersion.Ver9000;
                    // The build version string is fetched from the server's database with
                    // GetSvrVersionStr on every online event, so it picks up any change made while
                    // the server was offline.
                    node.SvrBuildVer = Common.MySqlHelper9.GetSvrVersionStr(e.SvrIP, false);
                    node.Refresh();
                    // Only direct children of type deviceType or fixture are marked online here;
                    // other child types and all grandchildren keep their state until a later
                    // device update sets them.
                    foreach (NodeEx node1 in node.Nodes)
                    {
                        if (node1.NodeType == NodeEx.type.deviceType
                            || node1.NodeType == NodeEx.type.fixture)//依然刷新重连端口/中间服中间类型树列表
                        {
                            node1.IsOnline = true;
                            node1.Refresh();
                            continue;
                        }
                    }
                }
            }
        }

        //转载——挂载部分（7.1）服务器下线
        private void OnSvrOffline9(NetEvent e)
        {
            // Marks every 9-series root node with the event's IP, its children and its
            // grandchildren offline, going two levels deep.
            foreach (NodeEx node in this.advTree1.Nodes)
            {
                if (node.SvrIP == e.SvrIP
                    && node.Is9s)
                {
                    // The log line and root refresh happen only on an online-to-offline change, so
                    // repeated offline events for the same server log once.
                    if (node.IsOnline)
                    {
                        Common.LogFile.LogHit(string.Format("服务器{0}:{1}离线", e.SvrIP, e.Client.Port));
                        node.IsOnline = false;
                        node.Refresh();
                    }

                    // Children and grandchildren are forced offline even when the root was already
                    // offline, so nodes set online in the meantime are reset.
                    foreach (NodeEx node1 in node.Nodes)
                    {
                        node1.IsOnline = false;
                        node1.Refresh();
                        foreach (NodeEx node2 in node1.Nodes)
                        {
                            node2.IsOnline = false;
                            node2.Refresh();
                        }
                    }
                }
            }
        }

        //(7.2)更新树节点(UpdateDev)

        private void OnUpdateDev9(NetEvent e)
        {
            // Msg1 is expected to carry the Device; any other payload makes the event a no-op.
            Common.Device dev = e.Msg1 as Common.Device;
            if (dev == null)
            {
                return;
            }
            // A device is identified by server IP, the client's port, device type and device ID.
            // If no node matches, one is created, so the first update for a device adds it to the
            // tree.
            NodeEx node = this.LookForDev(dev.SvrIP, e.Client.Port, dev.DevType, dev.DevID);
            if (node == null)
            {
                node = this.AddDevice(dev.SvrIP, e.Client.Port, dev.DevType, dev.DevID);
            }
            // AddDevice can still return null, for example when its server node cannot be found;
            // then nothing is changed.
            if (node == null)
            {
                return;
            }

            //SendClient9链接修改后，服务器先置状态树状态为最新链接状态
            node.IsOnline = dev.IsOnline;
            // Child nodes copy the device's online flag, so a device going offline greys out
            // everything under it in one update.
            foreach (NodeEx node1 in node.Nodes)
            {
                node1.IsOnline = node.IsOnline;
                node1.Refresh();
            }

            node.Refresh();
            // Resorts the device's siblings after the state change, which can move the node within
            // the tree.
            this.SortDevTree(node);

            NodeEx selectedNode = this.advTree1.SelectedNode as NodeEx;
            //重新设置选中Node
            //当state和mechine在线时，修复选中树节点偶尔消失
            if (node.IsOnline
                && selectedNode == null)
            {
                this.advTree1.SelectedNode = node;
            }
        }

        /// <summary>
        /// Reply to a channel-list request. It first rebuilds the channel nodes and the current
        /// node map, then redraws the channel view, then copies the main-controller details into
        /// the device node.
        /// </summary>
        private void OnGetChlList9(NetEvent e)
        {
            //update device tree-更新封装通道节点类
            this.UpdateDevTreeChl(e.SvrIP, e.Client.Port, e.DevTypee, e.DevID);
            //update current node map-更新通道列表
            this.UpdateCurrNodeMap(e.SvrIP, e.Client.Port, e.DevTypee, e.DevID);
            // The view is redrawn only when the node being shown is a device, fixture or device
            // type; server or other nodes do not display this channel list.
            if (_currNode != null)
            {
                //模式切换更新界面
                if (_currNode.NodeType == NodeEx.type.device
                    || _currNode.NodeType == NodeEx.type.fixture
                    || _currNode.NodeType == NodeEx.type.deviceType)
                {
                    this.UpdateChlView(true);
                }
            }

            //update dev ip ,ver --更新主控/子控的IP/Guid/Ver
            Device dev = e.Msg1 as Device;
            if (dev != null)
            {
                NodeEx treeNode = this.LookForDev(dev.SvrIP, e.Client.Port, dev.DevType, dev.DevID);
                if (treeNode != null)
                {
                    string DevIP = string.Empty;
                    string DevGuid = string.Empty;
                    string DevVer = string.Empty;
                    string DevZwjSn = string.Empty;
                    // Each controller contributes one entry to each of the comma lists. For Nuid
                    // 0x1A2B and firmware 258, the entries are "00001A2B" from X8 and "0102" from
                    // X4.
                    if (dev.ListZwj.Count > 0)
                    {
                        // Sorting by Nuid keeps the IP, Guid and version lists in the same order,
                        // so the n-th entry of each describes the same controller.
                        foreach (ZwjItem zwj in (from item in dev.ListZwj orderby item.Nuid select item).ToList())
                        {
                            DevIP = DevIP + zwj.ZwjIP + ",";
                            DevGuid = DevGuid + string.Format("{0:X8}", zwj.Nuid) + ",";
                            DevVer = DevVer + zwj.FirewareVer.ToString("X4") + ",";
                            DevZwjSn = DevZwjSn + zwj.ZwjSn + ",";
                        }
                    }
                    // TrimEnd drops the trailing separator: "00001A2B,00001A2C," becomes
                    // "00001A2B,00001A2C". With no controllers all three fields become empty
                    // strings, clearing old values.
                    treeNode.DevIP = DevIP.TrimEnd(new char[] { ',' });
                    treeNode.DevGuid = DevGuid.TrimEnd(new char[] { ',' });
                    treeNode.DevVer = DevVer.TrimEnd(new char[] { ',' });
                    treeNode.Refresh();
                }
            }
        }

        /// <summary>
        /// A non-zero Result means the server rejected the step; a tip is shown. A successful step
        /// send needs no further action here.
        /// </summary>
        private void OnRespSetStep9(NetEvent e)
        {
            if (e.Result != 0)
            {
                ShowFailedTip(Resource.failedSendStep, e);
                return;
            }
        }
        //01 启用 (2.0)
        private void OnRespStart9(NetEvent e)
        {
            // A failed start shows a tip and writes neither the log nor the step record.
            if (e.Result != 0)
            {
                ShowFailedTip(Resource.failedSendStart, e);
                return;
            }

            this.SaveLogToSql(e, 0xFFF00008u);

            // The payload types are checked in turn; a reply without a channel list, a Client9 or
            // a Step9 keeps the log already written but stores no XML record.
            if (!(e.Msg1 is System.Collections.Generic.List<BTS9.PackHeadChl>)) { return; }

            Client9 client9 = e.Client as Client9;
            if (client9 == null) { return; }
            List<BTS9.PackHeadChl> listChl = e.Msg1 as List<BTS9.PackHeadChl>;
            if (listChl == null)
            {
                return;
            }
            Step9 step9 = e.Msg2 as Step9;
            if (step9 == null)
            {
                return;
            }

            // When the step carries backup settings, one backup task is added for each channel the
            // client can find, keyed by the channel's TestID. The backup set is saved once after
            // the loop instead of once per channel.
            if (step9.BackupParam != null)
            {
                this.GetMSGNBackupParam(step9.BackupParam);
                foreach (BTS9.PackHeadChl Chl in listChl)
                {
                    uint testnid = Chl.TestID;
                    Common.Channel channel = client9.LookForChl(e.Nuid, Chl.UnitID, Chl.ChlID);
                    if (channel != null)
                    {
                        BackupManager.AddTask(step9.BackupParam, channel, testnid, false);
                    }
                }
                BackupManager.SaveBackupSet("");
            }

            // Builds one record for the whole start. The step XML is tagged with this client's
            // product version, and there is one (Nuid, UnitID, ChlID, TestID) tuple for every
            // channel in the reply.
            StepStartXmlInfo item = new StepStartXmlInfo();
            item.SetStep9Xml(step9, string.Format("BTSClient {0}({1})", base.ProductVersion.ToString(), "2023.10.31"));
            item.StepName = step9.TestName;
            item.ListChlTestID = new List<Tuple<uint, uint, int, uint>>();
            item.SvrVersion = client9.SvrVerStr;
            Common.ZwjItem zwjitem = null;
            foreach (BTS9.PackHeadChl Chl in listChl)
            {
                item.ListChlTestID.Add(new Tuple<uint, uint, int, uint>(e.Nuid, Chl.UnitID, Chl.ChlID, Chl.TestID));
                // Firmware and hardware versions come from the first channel in the list that has
                // a controller item; later channels are only added to the tuple list.
                if (zwjitem == null)
                {
                    Common.Channel channel = client9.LookForChl(e.Nuid, Chl.UnitID, Chl.ChlID);
                    if (channel != null && channel.Zwj != null)
                    {
                        zwjitem = channel.Zwj;
                    }
                }
            }
            if (zwjitem != null)
            {
                item.FirewareVer = zwjitem.FirewareVer;
                item.HardwareVer = zwjitem.HardwareVer;
            }
            // The empty string and 0 fill the per-channel arguments, so this overload stores the
            // record for all channels in ListChlTestID at once.
            MySqlHelper9.UpdateXmlInfo(item, e.SvrIP, e.DevType, "", 0);
        }

        private void OnRespStop9(NetEvent e)
        {
            this.SaveLogToSql(e, 0xFFF0000Cu);
        }

        private void OnRespContinue9(NetEvent e)
        {
            this.SaveLogToSql(e, 0xFFF0000Bu);
        }

        private void OnRespJump9(NetEvent e)
        {
            this.SaveLogToSql(e, 0xFFF0000Au);
        }

        private void OnRespClearAlarm9(NetEvent e)
        {
            this.SaveLogToSql(e, 0xFFF00006u);
        }

        /// <summary>
        /// Unlike start, the reset log is written without checking Result first; the step XML is
        /// only updated on success.
        /// </summary>
        private void OnRespResetStep9(NetEvent e)
        {
            // Called before the Result check, so the reset log row is written on both success and
            // failure.
            this.SaveLogToSql(e, 0xFFF0002Cu);

            if (e.Result != 0)
            {
                return;
            }

            if (!(e.Msg1 is System.Collections.Generic.List<BTS9.PackHeadChl>)) { return; }

            Client9 client9 = e.Client as Client9;
            if (client9 == null) { return; }
            List<BTS9.PackHeadChl> listChl = e.Msg1 as List<BTS9.PackHeadChl>;
            if (listChl == null)
            {
                return;
            }
            Step9 step9 = e.Msg2 as Step9;
            if (step9 == null)
            {
                return;
            }

            StepStartXmlInfo item = new StepStartXmlInfo();
            item.SetStep9Xml(step9, string.Format("BTSClient {0}({1})", base.ProductVersion.ToString(), "2023.10.31"));
            item.StepName = step9.TestName;
            item.ListChlTestID = new List<Tuple<uint, uint, int, uint>>();
            item.SvrVersion = client9.SvrVerStr;
            Common.ZwjItem zwjitem = null;
            // The record is written once per channel through the overload that takes Nuid, UnitID
            // and ChlID, and ListChlTestID stays empty. The controller item, once found, is kept
            // for later channels. Channels that come before the first one with a controller are
            // written without versions taken from it.
            foreach (BTS9.PackHeadChl Chl in listChl)
            {
                if (zwjitem == null)
                {
                    Common.Channel channel = client9.LookForChl(e.Nuid, Chl.UnitID, Chl.ChlID);
                    if (channel != null && channel.Zwj != null)
                    {
                        zwjitem = channel.Zwj;
                    }
                }
                if (zwjitem != null)
                {
                    item.FirewareVer = zwjitem.FirewareVer;
                    item.HardwareVer = zwjitem.HardwareVer;
                }

                MySqlHelper9.UpdateXmlInfo(item, e.SvrIP, e.DevType, e.Nuid, Chl.UnitID, Chl.ChlID);
            }
        }

        /// <summary>
        /// Writes one client log row for each channel in the reply's channel list, all tagged with
        /// the given code. The rows are saved in a single SaveClientLog call to the server's
        /// database. It does not check Result, so callers decide whether failures are logged.
        /// Replies without a channel list or a Client9 write nothing. Any exception is logged, and
        /// then none of that reply's rows are saved.
        /// </summary>
        private void SaveLogToSql(NetEvent e, uint nLogCode)
        {
            try
            {
                if (!(e.Msg1 is System.Collections.Generic.List<BTS9.PackHeadChl>)) { return; }

                Client9 client9 = e.Client as Client9;
                if (client9 == null) { return; }
                List<BTS9.PackHeadChl> listChl = e.Msg1 as List<BTS9.PackHeadChl>;
                if (listChl == null)
                {
                    return;
                }

                // An empty channel list still reaches SaveClientLog, with an empty list.
                int iCount = listChl.Count;
                List<Common.Nda.NdaFile.NdaLog9> listLog = new List<Common.Nda.NdaFile.NdaLog9>();
                for (int i = 0; i < iCount; i++)
                {
                    BTS9.PackHeadChl chl = listChl[i];

                    Common.Channel channel = client9.LookForChl(e.Nuid, chl.UnitID, chl.ChlID);

                    Common.Nda.NdaFile.NdaLog9 log = new Common.Nda.NdaFile.NdaLog9();
                    // The flag and the fixed buffer sizes follow the NdaLog9 record layout; the
                    // values are kept as given.
                    log.btDataFlag = 171;
                    if (channel != null)
                    {
                        // The device ID comes from the channel the client knows about; if the
                        // channel cannot be found, the event's DevID is used instead.
                        log.wDevId = channel.DevID;
                    }
                    else
                    {
                        log.wDevId = e.DevID;
                    }

                    log.btDevType = (byte)e.MidType;
                    log.dwMidNuid = e.Nuid;

                    // The unit Nuid is derived from the main Nuid by ChangeNuid. Row and column
                    // reuse the unit and channel IDs, and the auxiliary index is fixed at 0.
                    log.dwUnitNuid = BTS9.BTS.ChangeNuid(e.Nuid);
                    log.btUnitID = chl.UnitID;
                    log.btPhyChlID = chl.ChlID;
                    log.btChlIDRow = chl.UnitID;
                    log.btChlIDCol = chl.ChlID;
                    log.btChlIDAuxChlIndex = 0;

                    log.dwTestID = chl.TestID;
                    // The epoch is converted to local time, so subtracting it from local Now gives
                    // milliseconds since the Unix epoch. The value is truncated to whole
                    // milliseconds before scaling to microseconds: 2500.9 ms becomes 2500 and then
                    // 2500000.
                    log.u64LocalTime = (ulong)(((TimeSpan)(System.DateTime.Now - TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1)))).TotalMilliseconds) * 1000;

                    log.dwLogCode = nLogCode;
                    // User name, product serial number, device name and description stay
                    // zero-filled. Only the host address, which is the server IP, and this
                    // computer's name are copied in.
                    log.vcUserName = new byte[32];
                    log.vcHostAddr = new byte[32];
                    // CopyTo throws if the converted text is longer than the 32- or 64-byte
                    // buffer; the catch below then drops the whole batch.
                    Common.StrChg.StrToByte(e.Client.SvrIP).CopyTo(log.vcHostAddr, 0);
                    log.vcHostName = new byte[64];
                    Common.StrChg.StrToByte(Common.ComputerName.GetName()).CopyTo(log.vcHostName, 0);
                    log.vcbtPrdSN = new byte[32];
                    log.vcbtDevName = new byte[64];
                    log.vcLogDesc = new byte[128];

                    listLog.Add(log);
                }

                MySqlHelper9.SaveClientLog(e.Client.SvrIP, listLog);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Unlike stop or move, a barcode reset is logged only on success; a failure shows a tip
        /// instead.
        /// </summary>
        private void OnRespResetBarcode9(NetEvent e)
        {
            if (e.Result != 0)
            {
                ShowFailedTip(Resource.failedSendBarcode, e);
                return;
            }
            this.SaveLogToSql(e, 0xFFF00011u);
        }

        private void OnRespMove9(NetEvent e)
        {
            // The move log is written whatever the Result. The step XML record is stored only
            // after the payload checks and a zero Result.
            this.SaveLogToSql(e, 0xFFF0001Du);

            if (!(e.Msg1 is System.Collections.Generic.List<BTS9.PackHeadChl>)) { return; }

            Client9 client9 = e.Client as Client9;
            if (client9 == null) { return; }

            List<BTS9.PackHeadChl> listChl = e.Msg1 as List<BTS9.PackHeadChl>;
            if (listChl == null)
            {
                return;
            }
            Step9 step9 = e.Msg2 as Step9;
            if (step9 == null)
            {
                return;
            }

            if (e.Result != 0)
            {
                return;
            }

            // Builds the same single all-channel record as a start, but move has no backup-task
            // handling.
            StepStartXmlInfo item = new StepStartXmlInfo();
            item.SetStep9Xml(step9, string.Format("BTSClient {0}({1})", base.ProductVersion.ToString(), "2023.10.31"));
            item.StepName = step9.TestName;
            item.ListChlTestID = new List<Tuple<uint, uint, int, uint>>();
            item.SvrVersion = client9.SvrVerStr;
            Common.ZwjItem zwjitem = null;
            foreach (BTS9.PackHeadChl Chl in listChl)
            {
                item.ListChlTestID.Add(new Tuple<uint, uint, int, uint>(e.Nuid, Chl.UnitID, Chl.ChlID, Chl.TestID));
                if (zwjitem == null)
                {
                    Common.Channel channel = client9.LookForChl(e.Nuid, Chl.UnitID, Chl.ChlID);
                    if (channel != null && channel.Zwj != null)
                    {
                        zwjitem = channel.Zwj;
                    }
                }
            }
            if (zwjitem != null)
            {
                item.FirewareVer = zwjitem.FirewareVer;
                item.HardwareVer = zwjitem.HardwareVer;
            }
            MySqlHelper9.UpdateXmlInfo(item, e.SvrIP, e.DevType, "", 0);
        }

        /// <summary>
        /// The upload-finished notice only writes a log row with its own code; no Result check
        /// applies.
        /// </summary>
        private void OnRespChlUploadDF9(NetEvent e)
        {
            this.SaveLogToSql(e, 0xFFF00042u);
        }

        #region 设备开始结束状态推送线程
        /// <summary>
        /// 设备开始结束状态推送线程
        /// </summary>
        private void ChlStatusThread()
        {
            try
            {
                // The loop has no exit condition; it ends only when an exception reaches the catch
                // outside it, after which no more pushes happen until the thread is started again.
                while (true)
                {
                    if (null != _miniCellWnd)
                    {
                        //hzhp自动线
                        if (_miniCellWnd.AutoLineConfig.IsKafka || _miniCellWnd.AutoLineConfig.IsTomHttp)
                        {
                            RunDevStopStatus();
                        }
                    }
                    Thread.Sleep(5000);
                }
            }
            catch (Exception ex)
            {
                // The error is logged with a prefix naming the periodic push thread, so its
                // failures can be told apart in the log.
                LogFile.LogErr(string.Format("HZHP定时推送线程：{0}", ex.ToString()));
            }
        }
        #endregion
        #endregion
    }
}
