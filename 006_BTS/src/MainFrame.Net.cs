/*
 * Handles the messages that server connections raise in the main window. Each handler takes a
 * NetEvent and finds the matching server or device node with LookForSvr or LookForDev, keyed by
 * the server IP and the client's port. It then updates that node's online state, version, IP, GUID
 * or remark and repaints. Command results go through OnCmdResult, which decodes Msg1 with
 * IsResultOk, shows a tip on failure and reports the outcome to the calling API. It redraws cells
 * only when IsCurrDev says the event concerns what the current view shows. The file also runs a
 * TFTP server over one directory and attaches the auto-line stop sign to the colour panel.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Windows.Forms;
using Common;
using Network;
using Tftp.Net;

namespace BTS
{
    /// <summary>
    /// 服务器(Network.Client)消息的处理: 上下线、启动/续接结果、设备信息
    /// </summary>
    public partial class MainFrame
    {
        #region 服务器上下线
        /// <summary>
        /// 服务器登录成功: 服务器节点及其设备类型、工装分组置为在线(设备随后由设备状态逐个上线)
        /// </summary>
        private void OnSvrOnline(NetEvent e)
        {
            // The lookup needs both IP and port to match a server node, so an event whose port
            // matches no node is ignored.
            NodeEx node = LookForSvr(e.SvrIP, e.Client.Port);
            if (node == null)
            {
                return;
            }
            LogFile.LogHit(string.Format("服务器{0}:{1}上线", e.SvrIP, e.Client.Port));
            node.IsOnline = true;
            node.Refresh();
            // Only direct children of device-type or fixture kind change here; other children and
            // deeper nodes keep whatever online state they had.
            foreach (NodeEx child in node.Nodes)
            {
                if (child.NodeType == NodeEx.type.deviceType || child.NodeType == NodeEx.type.fixture)
                {
                    child.IsOnline = true;
                    child.Refresh();
                }
            }
            // The status bar describes the selected connection only, so logins of other servers
            // leave it alone.
            if (_currentClient == e.Client)
            {
                RefreshStatusBar();
            }
        }

        /// <summary>
        /// 服务器断开: 服务器节点和它下面的所有节点置为离线
        /// </summary>
        private void OnSvrOffline(NetEvent e)
        {
            NodeEx node = LookForSvr(e.SvrIP, e.Client.Port);
            if (node == null)
            {
                return;
            }
            // The log line is written only on the online-to-offline change, so repeated
            // disconnects of an already offline server are not logged again.
            if (node.IsOnline)
            {
                LogFile.LogHit(string.Format("服务器{0}:{1}离线", e.SvrIP, e.Client.Port));
            }
            // Unlike OnSvrOnline, which touches direct children, this walks the whole subtree.
            SetOffline(node);
            _currView?.Invalidate();
        }

        /// <summary>
        /// Depth-first: each node is cleared and refreshed before its children are visited.
        /// </summary>
        private static void SetOffline(NodeEx node)
        {
            node.IsOnline = false;
            node.Refresh();
            foreach (NodeEx child in node.Nodes)
            {
                SetOffline(child);
            }
        }

        /// <summary>
        /// 中位机心跳回应: 说明连接正常, 离线显示的服务器节点恢复在线
        /// </summary>
        private void OnClientHeartBeatResp(NetEvent e)
        {
            NodeEx node = LookForSvr(e.SvrIP, e.Client.Port);
            // Only the server node itself comes back online here; its children keep their offline
            // state. The Connected check keeps a late response on a dropped connection from
            // marking the node online.
            if (node != null && !node.IsOnline && e.Client.Connected)
            {
                node.IsOnline = true;
                node.Refresh();
            }
        }

        /// <summary>
        /// 中位机磁盘空间不足: 在消息窗口提示
        /// </summary>
        private void OnDiskAlarm(NetEvent e)
        {
            // InitAlarmWnd runs before every use of _alarmWnd in this file.
            InitAlarmWnd();
            // Msg2 is printed before Msg1, so the tip reads "label IP: warning Msg2/Msg1".
            string tip = string.Format("{0} {1}: {2} {3}/{4}", Common.Resource.Resource.svrIP, e.SvrIP, Common.Resource.Resource.svrDiskWarn, e.Msg2, e.Msg1);
            _alarmWnd.AddTip(null, 0, e.SvrIP, tip, BTS.CurrentView.AlarmWnd.Lever.Warning);
            LogFile.LogErr(tip);
        }
        #endregion

        #region 启动、续接的结果
        /// <summary>
        /// 当前视图显示的是否为该消息的设备
        /// </summary>
        private bool IsCurrDev(NetEvent e)
        {
            // When the current node is not a device (server, type or fixture node), any event from
            // the same client counts as current. A device node must also match the event's type,
            // compared as a byte, and its ID.
            return _currentClient == e.Client && _currNode != null
                && (_currNode.NodeType != NodeEx.type.device || ((byte)_currNode.DeviceType == e.DevType && _currNode.DevID == e.DevID));
        }

        /// <summary>
        /// 回应的结果码: 数值 0 为成功; 没有结果码(null 或非数值)也按成功
        /// </summary>
        private static bool IsResultOk(object result)
        {
            // Traces: null is not IConvertible, so it gives true; "abc" is a string, so true; a
            // bool gives true whatever its value; 0 gives 0m, so true; 3 gives false; 0.0 converts
            // to 0m, so true.
            return !(result is IConvertible) || result is string || result is bool
                || Convert.ToDecimal(result, System.Globalization.CultureInfo.InvariantCulture) == 0;
        }

        /// <summary>
        /// 启动完成(或通道初始化完成): 失败时提示, 结果报给发起的接口; 当前设备的格子重新显示
        /// </summary>
        private void OnStartTestSuccess(NetEvent e)
        {
            // OnCmdResult already shows the tip, reports and refreshes; the backup tasks are added
            // only on success.
            OnCmdResult(e, Common.Resource.Resource.failedSendStart);
            if (IsResultOk(e.Msg1))
            {
                AddStartBackupTask(e);
            }
        }

        /// <summary>
        /// 启动成功(Msg2 启动的通道, Msg3 工步): 启动时勾选了自动备份(工步带备份参数)则每个通道加一个备份任务
        /// (测试号 0: 通道当前的测试), 由备份窗口的 BackupDemo 执行
        /// </summary>
        private void AddStartBackupTask(NetEvent e)
        {
            // The as casts turn a missing or wrong-typed Msg2 or Msg3 into null, and then no task
            // is added.
            Step step = e.Msg3 as Step;
            List<Channel> listChl = e.Msg2 as List<Channel>;
            if (step != null && step.BackupParam != null && listChl != null)
            {
                foreach (Channel chl in listChl)
                {
                    BackupManager.AddTask(step.BackupParam, chl, 0, false);
                }
                // The backup set is saved once after the loop, not once per channel.
                BackupManager.SaveBackupSet("");
            }
        }

        /// <summary>
        /// 中位机回应启动的测试ID: 当前设备的格子刷新
        /// </summary>
        private void OnStartTestID(NetEvent e)
        {
            RefreshCurrDevView(e);
        }

        /// <summary>
        /// 特殊续接(转移、升级续接等)的结果
        /// </summary>
        private void OnSpecialContinue(NetEvent e)
        {
            OnCmdResult(e, Common.Resource.Resource.failedHisContinue);
        }

        /// <summary>
        /// 重置工步的结果
        /// </summary>
        private void OnResetStepResult(NetEvent e)
        {
            OnCmdResult(e, Common.Resource.Resource.failedSendStep);
        }

        /// <summary>
        /// 命令的结果(Msg1, 0 为成功): 失败时提示 failedText, 结果报给发起的接口, 当前设备的格子重新显示
        /// </summary>
        private void OnCmdResult(NetEvent e, string failedText)
        {
            bool ok = IsResultOk(e.Msg1);
            if (!ok)
            {
                ShowFailedTip(failedText, e);
            }
            // The API receives the same decoded flag that chose whether to show the tip.
            OnApiResult(e, ok);
            RefreshCurrDevView(e);
        }

        private void OnMoveSuccess(NetEvent e)
        {
            // Move and history-continue results skip IsResultOk and always report success.
            OnApiResult(e, true);
            RefreshCurrDevView(e);
        }

        private void OnHisContinueSuccess(NetEvent e)
        {
            OnApiResult(e, true);
            RefreshCurrDevView(e);
        }

        /// <summary>
        /// 通道保护状态变化: 重新判断报警音, 当前视图重绘
        /// </summary>
        private void OnPrtChanged(NetEvent e)
        {
            // 通道保护: 在消息窗口列出(日志码表里有说明时带上说明)
            InitAlarmWnd();
            // A null or non-list Msg1 gives an empty loop, but the scan, repaint and status-bar
            // refresh below still run.
            foreach (Channel chl in (e.Msg1 as List<Channel>) ?? new List<Channel>())
            {
                DevLog log = DevLog.GetInstance();
                DevLogItem item;
                // Plus device types use the Plus code table. A code missing from the table gives
                // empty text, and the Trim then drops the trailing space. For example, code 0x1A
                // prints as "0x0000001A".
                string text = (DevType.IsPlus(chl.DevType) ? log.DicLogsPlus : log.DicLogs).TryGetValue(chl.PrtCode, out item)
                    ? item.Text(chl.PrtCode, _sysConfig.Language, chl.PrtValue) : string.Empty;
                _alarmWnd.AddTip(chl, chl.TestID, e.SvrIP, string.Format("{0} 0x{1:X8} {2}", chl, chl.PrtCode, text).Trim(), BTS.CurrentView.AlarmWnd.Lever.Error);
            }
            // The channel scan runs only for the connection currently selected.
            if (_currentClient == e.Client)
            {
                HandleScanAllChannels();
            }
            _currView?.Invalidate();
            RefreshStatusBar();
        }

        private void RefreshCurrDevView(NetEvent e)
        {
            if (!IsCurrDev(e))
            {
                return;
            }
            // Channel panels drop their cached per-cell info and repaint. Any other view is
            // rebuilt with UpdateChlView(false).
            ChlView.PanelChlView panel = _currView as ChlView.PanelChlView;
            if (panel != null)
            {
                panel.ClearAllCellTempInfo();
                panel.Invalidate();
            }
            else
            {
                UpdateChlView(false);
            }
        }
        #endregion

        #region 设备信息
        /// <summary>
        /// 设备备注(设备信息)的回应: 成功时更新设备节点和配置中的备注
        /// </summary>
        private void OnDevInfo(NetEvent e)
        {
            // On failure it returns before touching the node or the saved configuration.
            if (!IsResultOk(e.Msg1))
            {
                ShowFailedTip(Common.Resource.Resource.failedSendChlInfo, e);
                return;
            }
            string remark = e.Msg2 as string;
            NodeEx node = LookForDev(e.SvrIP, e.Client.Port, (DevType.type)e.DevType, e.DevID);
            // A Msg2 that is not a string leaves both the node and the configuration unchanged.
            if (node == null || remark == null)
            {
                return;
            }
            node.Remark = remark;
            // The key joins the IP, the enum name of the device type (not its number) and the ID
            // with underscores. The configuration is saved on every remark change.
            _sysConfig.DicDevRemark[string.Format("{0}_{1}_{2}", e.SvrIP, (DevType.type)e.DevType, e.DevID)] = remark;
            node.Refresh();
            SaveConfig();
        }

        /// <summary>
        /// 数值或字节串(中位机回应的版本、序列号等)的文字
        /// </summary>
        private static string InfoText(object value)
        {
            // Byte arrays are converted with StrChg.ByteToStr(buf, true); other values use
            // ToString, and null gives an empty string.
            byte[] buf = value as byte[];
            if (buf != null)
            {
                return StrChg.ByteToStr(buf, true);
            }
            return value == null ? string.Empty : value.ToString();
        }

        /// <summary>
        /// 中位机版本: 自动获取的(无请求窗口)显示在设备节点上
        /// </summary>
        private void OnGetZwjVer(NetEvent e)
        {
            LogFile.LogHit(string.Format("{0} {1}-{2} 中位机版本 {3}", e.SvrIP, (DevType.type)e.DevType, e.DevID, InfoText(e.Msg1)));
            NodeEx node = LookForDev(e.SvrIP, e.Client.Port, (DevType.type)e.DevType, e.DevID);
            // The version is logged either way; only when Msg2 is null is it written to the node.
            if (node != null && e.Msg2 == null)
            {
                node.DevVer = InfoText(e.Msg1);
                node.Refresh();
            }
        }

        /// <summary>
        /// 中位机IP: 显示在设备节点上
        /// </summary>
        private void OnGetZwjIP(NetEvent e)
        {
            NodeEx node = LookForDev(e.SvrIP, e.Client.Port, (DevType.type)e.DevType, e.DevID);
            if (node != null)
            {
                node.DevIP = InfoText(e.Msg1);
                node.Refresh();
            }
        }

        /// <summary>
        /// 中位机序列号(GUID): 客户端已记入设备, 设备节点随之更新
        /// </summary>
        private void OnGetZwjSnEx(NetEvent e)
        {
            // If e.Client is not a Network.Client the cast yields null and the handler returns.
            Network.Client client = e.Client as Network.Client;
            NodeEx node = LookForDev(e.SvrIP, e.Client.Port, (DevType.type)e.DevType, e.DevID);
            if (client == null || node == null)
            {
                return;
            }
            // The GUID comes from the client's own device record, not from the message.
            Device dev = client.LookForDev((DevType.type)e.DevType, e.DevID);
            if (dev != null)
            {
                node.DevGuid = dev.ZwjGuid;
                node.Refresh();
            }
        }

        private void OnGetZwjSn(NetEvent e)
        {
            LogFile.LogHit(string.Format("{0} {1}-{2} 中位机序列号 {3}", e.SvrIP, (DevType.type)e.DevType, e.DevID, InfoText(e.Msg1)));
        }

        private void OnGetXwjSn(NetEvent e)
        {
            LogFile.LogHit(string.Format("{0} {1}-{2} 下位机序列号已获取", e.SvrIP, (DevType.type)e.DevType, e.DevID));
        }

        private void OnGetXwjVer(NetEvent e)
        {
            LogFile.LogHit(string.Format("{0} {1}-{2}-{3} 下位机版本 {4}", e.SvrIP, (DevType.type)e.DevType, e.DevID, e.Msg3, InfoText(e.Msg1)));
        }

        /// <summary>
        /// 预约暂停的查询结果: 当前设备的格子重新显示预约暂停标记
        /// </summary>
        private void OnGetReservePause(NetEvent e)
        {
            if (!IsResultOk(e.Msg1))
            {
                ShowFailedTip(Common.Resource.Resource.failedReservePause, e);
                return;
            }
            RefreshCurrDevView(e);
        }

        private void OnGetReservePausePlus(NetEvent e)
        {
            // 接口的查询(请求者为Msg2): 交给它通道(Msg4)和设备回应的预约暂停(Msg5)
            if (e.Msg2 is BTS.PipeAPI.ApiManagerBase)
            {
                ((BTS.PipeAPI.ApiManagerBase)e.Msg2).OnActionResultObject(e.Msg4, e.Msg5);
            }
            // The shared result check and refresh run whether or not an API requester was present.
            OnGetReservePause(e);
        }
        #endregion

        #region 9系列和自动线
        /// <summary>
        /// 9系列启动带来的备份参数: 标为9系列任务
        /// </summary>
        private void GetMSGNBackupParam(BackupParam backupParam)
        {
            // The flag is set on the object passed in, so the caller's parameter itself changes.
            backupParam.Is9s = true;
        }

        /// <summary>
        /// 启动 TFTP 服务(程序目录 FileTransfer), 供中位机升级时取文件; 已启动则不再启动
        /// </summary>
        private void StartUpTFTP()
        {
            // While _TftpServer is set, later calls do nothing, so only one server is ever
            // started.
            if (_TftpServer != null)
            {
                return;
            }
            Directory.CreateDirectory(TFTPServerDirectory);
            _TftpServer = new TftpServer();
            // The handler is attached before Start, so the first request already has a handler.
            _TftpServer.OnReadRequest += TftpServer_OnReadRequest;
            _TftpServer.Start();
            LogFile.LogHit("TFTP服务已启动: " + TFTPServerDirectory);
        }

        private void TftpServer_OnReadRequest(ITftpTransfer transfer, EndPoint client)
        {
            // Path.GetFileName drops any directory part of the requested name, so "fw/app.bin" is
            // looked up as "app.bin" directly in the served folder.
            string file = Path.Combine(TFTPServerDirectory, Path.GetFileName(transfer.Filename));
            if (!File.Exists(file))
            {
                LogFile.LogErr(string.Format("TFTP {0} 请求的文件不存在: {1}", client, transfer.Filename));
                // The client gets a TFTP FileNotFound error instead of a transfer.
                transfer.Cancel(TftpErrorPacket.FileNotFound);
                return;
            }
            LogFile.LogHit(string.Format("TFTP {0} 下载 {1}", client, transfer.Filename));
            // Read-only access with FileShare.Read lets several devices download the same file at
            // once.
            transfer.Start(new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.Read));
        }

        /// <summary>
        /// 自动线窗口
        /// </summary>
        private void MiniCellWndInit()
        {
            _miniCellWnd = new MiniCell352.MiniCell(SystemSet.Text(_sysConfig.sysSet.StartModee), _sysConfig, false);
        }

        /// <summary>
        /// 自动线停线标志: 放在状态颜色栏右侧, 交给自动线窗口显示和刷新语言
        /// </summary>
        private void IniAutoLineStopSignfollowBind()
        {
            // The regular window is preferred over the Plus one. If a sign is already bound, the
            // method returns so repeated calls add no duplicate control.
            MiniCell352.MiniCell wnd = _miniCellWnd ?? _MiniCellPlusWnd;
            if (wnd == null || wnd._autoLineStopSign != null)
            {
                return;
            }
            CommonCtrl.AutoLineStopSign sign = new CommonCtrl.AutoLineStopSign();
            // TextSource is a delegate, so each RefreshLanguage reads the resource again in the
            // current language.
            sign.TextSource = () => Common.Resource.Resource.AutoLineStopSignTip;
            sign.AutoSize = true;
            sign.ForeColor = System.Drawing.Color.Red;
            sign.Dock = DockStyle.Right;
            // The sign starts hidden; showing it is left to the auto-line window that receives it.
            sign.Visible = false;
            sign.RefreshLanguage();
            panelChlColor.Controls.Add(sign);
            wnd._autoLineStopSign = sign;
        }
        #endregion
    }
}
