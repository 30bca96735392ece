/*
 * Runs manual calibration from the device tree. StartOnline copies the multimeter and
 * temperature-calibrator address boxes into the config and rebuilds the tree on a background
 * thread. Client_OnLineMsg adds or removes single devices under the same _lockTree, so a rebuild
 * and a device update never interleave. StartCali and StartLineSequence read the checked channel,
 * multimeter and tool nodes, build an EquipAdjust, CaliAccu or LineSequence2 engine, and run it on
 * the shared _threadCali, so only one manual run is active at a time. Engine events and the final
 * result feed ShowPoints, which redraws the point grid on the UI thread, and ExportResult later
 * writes whichever engines hold data to CSV files in ExportDir.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Common;
using Common.Cail;
using Common.FunctionalFormula;
using DorveMex.BLL;
using Network;
using DorveMex.UserInterface.上位机校准平台.UI;
using NwCaliUI.TaskPage;

namespace NwCaliUI
{
    /// <summary>
    /// 手动校准: 联机 (设备树), 勾选通道后设备调整 / 精度检查, 校准点表, 导出
    /// </summary>
    public partial class NwCaliUI
    {
        /// <summary>
        /// Serializes the tree clear-and-rebuild in StartOnline against per-device updates from
        /// Client_OnLineMsg; both run off the UI thread.
        /// </summary>
        private readonly object _lockTree = new object();

        /// <summary>
        /// 联机: 万用表 IP 框的地址 ping 通后列入, 各服务器的在线设备上线 (Online_Dev) 并建树
        /// </summary>
        private void StartOnline()
        {
            // Once online, a second click does nothing, and the address boxes are not re-read.
            if (_caliOnline.bOnlineState)
            {
                return;
            }
            _configCali.listMultIP.Clear();
            // Splits on comma, semicolon or space and drops empty entries, so "a, b;;c" yields the
            // three entries a, b and c.
            _configCali.listMultIP.AddRange(_txtMultIP.Text.Split(new[] { ',', ';', ' ' }, StringSplitOptions.RemoveEmptyEntries));
            _configCali.listTempIP.Clear();
            _configCali.listTempIP.AddRange(_txtTempIP.Text.Split(new[] { ',', ';', ' ' }, StringSplitOptions.RemoveEmptyEntries));
            Thread thread = new Thread(() =>
            {
                try
                {
                    // 树清空与建树在设备信息到来的增删之间进行 (其间不加入设备, 否则节点会留着清掉的下位机)
                    lock (_lockTree)
                    {
                        CrossThreadAccess.ControlInvoke(_tvBox, () => _tvBox.Nodes.Clear());
                        _updateTree.OnFirstTimeSearchDev();
                    }
                    // Logs listOKMultIP as it stands once the first search has returned.
                    SendTip(Log.Leaver.Info, string.Format("{0} {1}", Common.Resource.Resource.CheckAllDevicesOnline, string.Join(",", _configCali.listOKMultIP)));
                }
                catch (Exception ex)
                {
                    // Errors are only logged, so a failed attempt leaves the tree as far as the
                    // rebuild got.
                    SendTip(Log.Leaver.Error, ex.Message);
                }
            });
            thread.IsBackground = true;
            thread.Start();
        }

        /// <summary>
        /// 服务器报来设备信息 (OnDevInfoPlus, IP 已知) 或设备下线: 设备树随之增删 (CaliMethodsEx 的 OnSearchDev, 其中上线设备先 Online_Dev)
        /// </summary>
        private void Client_OnLineMsg(Client client, NetEvent e)
        {
            // Only two events pass: OnDevInfoPlus, and UpdateDevStatus whose Msg1 is false (device
            // went offline); every other message, including UpdateDevStatus with true, is ignored.
            if (e.MsgType != NetEvent.type.OnDevInfoPlus && !(e.MsgType == NetEvent.type.UpdateDevStatus && !(bool)e.Msg1))
            {
                return;
            }
            Device dev = client.LookForDev((DevType.type)e.DevType, e.DevID);
            // An unknown device is skipped, and so is an info report for a device that has no IP
            // yet; an offline report passes even without an IP.
            if (dev == null || (e.MsgType == NetEvent.type.OnDevInfoPlus && string.IsNullOrWhiteSpace(dev.IP)))
            {
                return;
            }
            // The tree update runs on the thread pool so the network callback is not held up, and
            // under _lockTree so it waits until a full rebuild in StartOnline is done.
            ThreadPool.QueueUserWorkItem(o =>
            {
                try
                {
                    lock (_lockTree)
                    {
                        _updateTree.OnSearchDev(dev);
                    }
                }
                catch (Exception ex)
                {
                    SendTip(Log.Leaver.Error, ex.Message);
                }
            });
        }

        /// <summary>
        /// 勾选父节点时子节点随之勾选
        /// </summary>
        private void TvBox_AfterCheck(object sender, TreeViewEventArgs e)
        {
            // Checks set by the code below raise AfterCheck with Action Unknown; returning for
            // them keeps the cascade from restarting for every child the loop sets.
            if (e.Action == TreeViewAction.Unknown)
            {
                return;
            }
            foreach (TreeNode node in e.Node.Nodes)
            {
                node.Checked = e.Node.Checked;
                // Recursing with the original action carries the state down to grandchildren,
                // since the event raised by the assignment above returns early.
                TvBox_AfterCheck(sender, new TreeViewEventArgs(node, e.Action));
            }
        }

        /// <summary>
        /// Depth-first pre-order walk: each node is yielded before its subtree, so the order
        /// follows the tree from top to bottom.
        /// </summary>
        private static IEnumerable<TreeNode> AllNodes(TreeNodeCollection nodes)
        {
            foreach (TreeNode node in nodes)
            {
                yield return node;
                foreach (TreeNode child in AllNodes(node.Nodes))
                {
                    yield return child;
                }
            }
        }

        /// <summary>
        /// 设备调整 (bAdjust) 或精度检查: 勾选的通道, 勾选的 (否则第一个联上的) 万用表
        /// </summary>
        private void StartCali(bool bAdjust)
        {
            // Only one manual run (adjustment, accuracy or line sequence) at a time; a click while
            // _threadCali is alive is ignored without a message.
            if (_threadCali != null && _threadCali.IsAlive)
            {
                return;
            }
            List<CaliChannel> listChl = AllNodes(_tvBox.Nodes).OfType<CaliChlNode>().Where(n => n.Checked).Select(n => n.caliChl).ToList();
            // Multimeter priority: the first checked ConMultIPNode, else the first entry of
            // listOKMultIP, else the first address typed in the box; with nothing checked, an
            // empty OK list and two typed addresses, the first typed one is used.
            string strMultIP = AllNodes(_tvBox.Nodes).OfType<ConMultIPNode>().Where(n => n.Checked).Select(n => n.Address).FirstOrDefault()
                ?? _configCali.listOKMultIP.FirstOrDefault() ?? _configCali.listMultIP.FirstOrDefault();
            // When both are missing, the message names the channel count, not the multimeter.
            if (listChl.Count == 0 || string.IsNullOrEmpty(strMultIP))
            {
                ShowMessage(listChl.Count == 0 ? Common.Resource.Resource.ChannelToCaliCountIs0 : Common.Resource.Resource.Multimeter + " IP ?");
                return;
            }
            // Boxes are prepared for the chosen channels before any engine is created.
            DorveMexTaskPage.PrepareBoxes(_listClient, listChl, _configCali);
            CailBox multiBox = new CailBox { conMultIP = strMultIP };
            // Stays empty for these runs; only the line-sequence run fills a tool map.
            Dictionary<string, CailBox> dicToolBox = new Dictionary<string, CailBox>();
            CaliFunction caliFunction = new CaliFunction(_listClient, 0);
            if (bAdjust)
            {
                // Each run replaces only the field for its own kind of engine, so an engine from
                // an earlier run of the other kind stays available to ExportResult.
                _equipAdjust = new EquipAdjust(_listClient, _configCali, 0, caliFunction, new MultKeySight_34461A_New(_configCali, caliFunction, this), this);
                // Each UpdateEvent redraws the whole grid from the engine's current point list.
                _equipAdjust.UpdateEvent += () => ShowPoints(_equipAdjust.listCaliGridDate);
                _equipAdjust.actEquipAdjustSamp += s => OnUi(() => _lblSample.Text = s);
                _equipAdjust.MessageboxShowEvent += ShowMessage;
                SetUploaders(_equipAdjust, null);
            }
            else
            {
                _caliAccu = new CaliAccu(_listClient, _configCali, 0, caliFunction, new MultKeySight_34461A_New(_configCali, caliFunction, this), this);
                _caliAccu.UpdateEvent += () => ShowPoints(_caliAccu.listCaliGridDate);
                _caliAccu.actAutoCaliSamp += s => OnUi(() => _lblSample.Text = s);
                SetUploaders(null, _caliAccu);
                // 温度: 辅助通道精度检查后, 温度校验仪 (JY-951) 依次输出温度点, 与通道温度比较
                string strTempIP = _configCali.listTempIP.FirstOrDefault();
                // The temperature comparison is added only when Temp is selected and a calibrator
                // address is given; only the first address is used.
                if (_configCali.PrecTypeSel.bAuxTemp && !string.IsNullOrEmpty(strTempIP))
                {
                    int nPort;
                    int pos = strTempIP.LastIndexOf(':');
                    // An optional ":port" suffix sets TempCalibratorPort and is cut off, so
                    // "host:5000" gives host and port 5000; pos > 0 rejects a leading colon, and a
                    // non-numeric suffix leaves the whole string as host with the port unchanged.
                    if (pos > 0 && int.TryParse(strTempIP.Substring(pos + 1), out nPort))
                    {
                        _configCali.TempCalibratorPort = nPort;
                        strTempIP = strTempIP.Substring(0, pos);
                    }
                    _caliAccu.IsTempcali = true;
                    _caliAccu.Tempbox = new CailBox { conTempIP = strTempIP };
                }
            }
            // The thread uses local copies of the engines built here instead of reading the
            // fields.
            EquipAdjust adjust = _equipAdjust;
            CaliAccu accu = _caliAccu;
            _threadCali = new Thread(() =>
            {
                try
                {
                    if (bAdjust)
                    {
                        adjust.StartEquipAdjust(listChl, dicToolBox, multiBox);
                        ShowPoints(adjust.listCaliGridDate);
                    }
                    else
                    {
                        accu.StartPrecisCali(listChl, dicToolBox, multiBox);
                        ShowPoints(accu.listCaliGridDate);
                    }
                    List<CaliGridDate> points = bAdjust ? adjust.listCaliGridDate : accu.listCaliGridDate;
                    // A point fails if bError is set or err_code is non-zero, the same rule
                    // ShowPoints uses for the row colour.
                    int nErr = points.Count(d => d.bError || d.err_code != 0);
                    // PASS needs at least one point and no failures, so an empty point list
                    // reports FAIL.
                    ShowMessage(string.Format("{0}: {1} 点, {2} 超差, {3}", bAdjust ? "设备调整" : "精度检查", points.Count,
                        nErr, nErr == 0 && points.Count > 0 ? "PASS" : "FAIL"));
                }
                catch (Exception ex)
                {
                    // On an exception, only the full exception text is logged and no summary box
                    // is shown.
                    SendTip(Log.Leaver.Error, ex.ToString());
                }
            });
            _threadCali.IsBackground = true;
            _threadCali.Start();
        }

        /// <summary>
        /// 自动线以外的校准 (调整、精度) 也上传实时数据和 KB 值; 精度超差点的复测由窗口接着做
        /// </summary>
        private void SetUploaders(EquipAdjust adjust, CaliAccu accu)
        {
            // Either argument may be null: StartCali passes one engine, and CreateFixTask passes
            // both engines of a task page.
            if (adjust != null)
            {
                adjust._caliRTData_Upload = _caliRTData_Upload;
                adjust._caliKBValue_Upload = _caliKBValue_Upload;
            }
            if (accu != null)
            {
                // The accuracy engine gets only the real-time uploader; the KB-value uploader goes
                // to the adjustment engine only.
                accu._caliRTData_Upload = _caliRTData_Upload;
                // When the accuracy engine reports out-of-tolerance segments, the same engine
                // retests the list it reported.
                accu.actStartCaliAccuErrSegmEvent += list => accu.StartCaliAccuErrSegm(list);
            }
        }

        /// <summary>
        /// 线序测试 (纹波工装): 勾选的通道, 工装取设备树中勾选的工装 (IGBT 工装) 下位机
        /// </summary>
        private void StartLineSequence()
        {
            if (_threadCali != null && _threadCali.IsAlive)
            {
                return;
            }
            List<CaliChannel> listChl = AllNodes(_tvBox.Nodes).OfType<CaliChlNode>().Where(n => n.Checked).Select(n => n.caliChl).ToList();
            if (listChl.Count == 0)
            {
                ShowMessage(Common.Resource.Resource.ChannelToCaliCountIs0);
                return;
            }
            // Only a checked BoxNode of type OKIGBT serves as the tool; with none checked,
            // dicToolBox stays empty.
            CailBox toolBox = AllNodes(_tvBox.Nodes).OfType<BoxNode>().Where(n => n.Checked && n.box.boxType == CailEnum.BoxType.OKIGBT).Select(n => n.box).FirstOrDefault();
            Dictionary<string, CailBox> dicToolBox = new Dictionary<string, CailBox>();
            if (toolBox != null)
            {
                // Every channel maps to the same tool, keyed by the channel's ToString.
                listChl.ForEach(c => dicToolBox[c.ToString()] = toolBox);
            }
            CaliFunction caliFunction = new CaliFunction(_listClient, 0);
            LineSequence2 line = new LineSequence2(_listClient, _configCali, caliFunction, this);
            line.UpdateEvent += () => ShowPoints(line.listCaliGridDate);
            line.actAutoCaliSamp += s => OnUi(() => _lblSample.Text = s);
            // Kept so that ExportResult can write the line-sequence points.
            _lineSequence = line;
            _threadCali = new Thread(() =>
            {
                string strErr = string.Empty;
                // StartLine fills strErr; any text in it marks the run FAIL and is appended to the
                // message.
                line.StartLine(listChl, dicToolBox, ref strErr);
                ShowPoints(line.listCaliGridDate);
                ShowMessage(string.Format("线序测试: {0} 点, {1}", line.listCaliGridDate.Count, string.IsNullOrEmpty(strErr) && line.listCaliGridDate.Count > 0 ? "PASS" : "FAIL " + strErr));
            });
            _threadCali.IsBackground = true;
            _threadCali.Start();
        }

        private void StopCali()
        {
            if (_threadCali == null || !_threadCali.IsAlive)
            {
                return;
            }
            try
            {
                // Stop is called on each engine field that is set, whichever one the running
                // thread uses.
                _equipAdjust?.Stop();
                _caliAccu?.Stop();
            }
            catch (Exception ex)
            {
                // A failure while stopping is only written to the error log.
                LogFile.LogErr(ex.Message);
            }
        }

        /// <summary>
        /// 校准点表: 每个点的通道、类型、位置、设定值、显示值、表值与判定
        /// </summary>
        private void ShowPoints(List<CaliGridDate> list)
        {
            // Copies the list on the calling thread, so the UI-thread redraw fills the grid from a
            // fixed set of points.
            List<CaliGridDate> points = list.ToList();
            OnUi(() =>
            {
                _grid.Rows.Clear();
                foreach (CaliGridDate d in points)
                {
                    bool bFail = d.bError || d.err_code != 0;
                    // Values use "0.#####": up to five decimals with trailing zeros dropped, so
                    // 3.6500001 shows as 3.65 and 4.2 stays 4.2.
                    int row = _grid.Rows.Add(d.caliChl, CaliType.Text(CaliType.GetType(d.byCaliType)), d.loc, d.SetValue.ToString("0.#####"),
                        d.ShowValue.ToString("0.#####"), d.MeterValue.ToString("0.#####"), bFail ? "FAIL " + d.strErr : "PASS");
                    _grid.Rows[row].DefaultCellStyle.ForeColor = bFail ? System.Drawing.Color.Red : System.Drawing.Color.Green;
                }
            });
        }

        /// <summary>
        /// 导出设备调整点 (设备系数) 与精度检查点到导出目录
        /// </summary>
        private void ExportResult()
        {
            // One timestamp names every file of an export, so the files from one click share the
            // same yyyyMMddHHmmss suffix.
            string strName = DateTime.Now.ToString("yyyyMMddHHmmss");
            List<string> listPath = new List<string>();
            string strError;
            // The adjustment export is tried whenever that engine exists, even with no points; the
            // other two need points.
            if (_equipAdjust != null)
            {
                string strPath = Path.Combine(ExportDir, "EquipAdjust_" + strName + ".csv");
                if (_equipAdjust.ExportCaliDate(strPath, CailEnum.eExportType.DevCoefficient, out strError))
                {
                    listPath.Add(strPath);
                }
            }
            if (_caliAccu != null && _caliAccu.listCaliGridDate.Count > 0)
            {
                string strPath = Path.Combine(ExportDir, "CaliAccu_" + strName + ".csv");
                // Exports a copy of the point list, covering the span from the engine's start time
                // to now.
                if (new ExpCaliAccu(_configCali, this).ExportCaliAccuData(_caliAccu.listCaliGridDate.ToList(), strPath, _caliAccu.startCaliAccuTime, DateTime.Now, out strError))
                {
                    // The written path is stored on the engine.
                    _caliAccu.CaliAccuExportPath = strPath;
                    listPath.Add(strPath);
                }
            }
            if (_lineSequence != null && _lineSequence.listCaliGridDate.Count > 0)
            {
                string strPath = Path.Combine(ExportDir, "LineSequence2_" + strName + ".csv");
                if (_lineSequence.ExportLineSequence2(strPath, out strError))
                {
                    listPath.Add(strPath);
                }
            }
            // Per-file errors in strError are not shown; only the paths that succeeded are listed,
            // and if none succeeded the no-data message appears.
            ShowMessage(listPath.Count == 0 ? Common.Resource.Resource.ExportFailedNoDeviceAdjustmentData : string.Join(Environment.NewLine, listPath));
        }
    }
}
