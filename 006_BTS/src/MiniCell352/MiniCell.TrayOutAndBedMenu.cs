/*
 * Handles the MiniCell form's tray-out worker and the context menus of its fixture-status grid.
 * RunTrayOutThread takes a boxed 1-based fixture ID and checks that fixture's PLC slot. In the
 * logistics start mode it then reports the tray as finished and clears the tray code. The grid
 * menu handlers turn the selected row into an index into ListFixStatus, then open per-fixture
 * windows, edit fixture or line settings, or upload a calibration file. The bed menu's Opening
 * handler re-enables every item, runs a handler chosen by start mode, and then applies vacuum
 * restrictions that can only disable items.
 */
using System;
using System.Windows.Forms;
using System.Resources;
using Common;
using Common.Resource;
using Resource = Common.Resource;
using static Common.Log;
using AutoLine;
using CommonCtrl;
using Interface.EntryInterface;
using Interface.AirPressure;
using BTS.Manual.ToolClean;
using WCFManager;
using Bramedor.BTS.Service.RALLEDOR;
using Newtonsoft.Json;
using Bramedor.BTS.Service;

namespace BTS.MiniCell352
{
    public partial class MiniCell : Form, Common.AutoLinePlusConfig.ILogInfo
    {
        /// <summary>
        /// Worker body, started with the fixture ID boxed as an object. Its checks return early in
        /// order: no device, bin index out of range, retest in progress. No outgoing tray message
        /// is sent in any of these cases, and the tray code is kept. Any exception is logged rather
        /// than rethrown, so a failure only ends this run.
        /// </summary>
        private void RunTrayOutThread(object objFixID)
        {
            try
            {
                // The ID is 1-based, so every list lookup below subtracts one.
                int nFixID = (int)objFixID;
                string strTrayCode = "";
                strTrayCode = _autoLine.ListFixStatus[nFixID - 1].TrayCode;
                Device dev = null;
                Device.Plc10PPM plc = null;
                // Devices are numbered from 1, each holding FixCountEachDev fixtures. Example with
                // 8 per device: fixture 10 gives (9 / 8) + 1 = 2, so device 2.
                UInt16 btDevID = (UInt16)((nFixID - 1) / _autoLine.Config.FixCountEachDev + 1);
                // With no connected client the device stays null, and the plc check below ends the
                // run.
                if (Client != null && Client.Connected)
                {
                    dev = Client.LookForDev(this.DeviceType, btDevID);
                }
                if (dev != null)
                {
                    plc = dev.Plc10PPMStatus;
                }
                if (plc == null)
                {
                    LogFile.LogDebug("plc == null");
                    return;
                }
                // Position of the fixture within its device. Example with 8 per device: fixture 10
                // gives 9 % 8 = 1, the second slot of device 2.
                int nBinIndex = (nFixID - 1) % _autoLine.Config.FixCountEachDev;
                // The PLC may report fewer hot-status entries than the configured fixtures per
                // device. Indexing past the list would throw, so the request is dropped and logged
                // instead.
                if (nBinIndex >= plc.ListHotStatus.Count)
                {
                    LogFile.LogErr(string.Format(Resource1.MiniShow16, nBinIndex));//下标超出列表，不发托盘出盘请求：
                    return;
                }
                if (Device.Plc10PPM.GetPlcStatus(plc.ListHotStatus[nBinIndex], Device.Plc10PPM.type.ActionType_ReTestRst))//进行中不发出盘请求到物流系统
                {
                    LogFile.LogErr(string.Format(Resource1.MiniShow17, nFixID));//编号"+nFixID+"的机柜正在进行重测判断动作，不发托盘出去请求！
                    return;
                }
                // Outside the logistics start modes nothing further happens, and the tray code is
                // not cleared.
                if (SystemSet.Is10PPMLogistics(_sysConfig.sysSet.StartModee))
                {
                    AutoLine.LocationRequestInfo lr = new AutoLine.LocationRequestInfo();
                    // The storage location comes from configuration keyed by the 1-based fixture
                    // ID.
                    if (_autoLine.Config.DictFixtureLocation.ContainsKey(nFixID))
                    {
                        lr.Zone = _autoLine.Config.DictFixtureLocation[nFixID].Zone;
                        lr.RowNo = _autoLine.Config.DictFixtureLocation[nFixID].RowNo;
                        lr.ColNo = _autoLine.Config.DictFixtureLocation[nFixID].ColNo;
                        lr.LayerNo = _autoLine.Config.DictFixtureLocation[nFixID].LayerNo;
                    }
                    else
                    {
                        // Without a mapping, the request still goes out with default location
                        // fields; only a dispatch-log line records the gap.
                        OutPut(nFixID, "该夹具没有库位映射，请核查库位配置", Log.Leaver.Dispatch);
                    }

                    lr.TrayCode = strTrayCode;
                    lr.TrayType = 0;//0:用于电池托盘 1:用于治具托盘
                    OutPut(nFixID, "开始发送出盘消息到物流系统", Log.Leaver.Dispatch);
                    bool isSuccess = false;
                    // IsL48 is tested before IsLNew, so when both flags are set the L48 variant is
                    // used.
                    if (_autoLine.Config.IsL48)
                    {
                        isSuccess = _autoLine.TestOperateFinished_L48(nFixID, lr);
                    }
                    else if (_autoLine.Config.IsLNew)
                    {
                        isSuccess = _autoLine.TestOperateFinished_New(nFixID, lr);
                    }
                    else
                    {
                        isSuccess = _autoLine.TestOperateFinished(nFixID, lr);
                    }
                    // A failed send is only logged. It is not retried, and the tray code is still
                    // cleared below.
                    if (!isSuccess)
                    {
                        OutPut(nFixID, "发送出盘消息到物流系统，调用物流系统的web接口：TestOperateFinished 失败", Log.Leaver.Dispatch);
                    }

                    // The tray code is cleared both in the local status entry and through the line
                    // object, whether or not the send succeeded.
                    _autoLine.ListFixStatus[nFixID - 1].TrayCode = "";
                    _autoLine.ClearTrayCode(nFixID);

                    LogFile.LogHit(string.Format("夹具{0}通知物流取盘，清除托盘号", nFixID));
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Silences the alarm sound. For the selected fixture, it also restarts the timer of
        /// whichever waiting stage the fixture is in.
        /// </summary>
        private void MenuItemResetAlarm_Click(object sender, EventArgs e)
        {
            try
            {
                common.CommonAlarmVoice.Instance.SetAlarm(false, "fangkongjingbao.wav");
                common.CommonAlarmVoice.Instance.bRunning = false;
                // With no selected cell this indexer throws, and the catch below logs it. The row
                // index is used directly as the list index, with no RowIndexToFixIndex mapping.
                int nRowIndex = this.dataGridViewFixtureStatus.SelectedCells[0].RowIndex;
                if (nRowIndex >= _autoLine.ListFixStatus.Count)
                {
                    return;
                }
                AutoLine.FixtureStatus fixture = _autoLine.ListFixStatus[nRowIndex];
                LogFile.LogHit(string.Format(Resource1.MiniShow18, AutoLine.FixtureStatus.Text(fixture.Progres)));
                // Only the two waiting stages have their start time reset to now. Fixtures in any
                // other stage are logged but left unchanged.
                switch (fixture.Progres)
                {
                    case AutoLine.FixtureStatus.Progress.WaitDplPutTray:
                        fixture.BeginWaitDplPutTray = DateTime.Now;
                        break;
                    case AutoLine.FixtureStatus.Progress.SendDplGetTrayFinish:
                        fixture.BeginSendDplGetTrayFinish = DateTime.Now;
                        break;
                }
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Opens the manual barcode entry for the fixture on the selected row. Settings the
        /// operator changes are saved back to the line configuration only when that dialog returns
        /// OK.
        /// </summary>
        private void manualEntryBarcodeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int id;
            int nRowIndex = this.dataGridViewFixtureStatus.SelectedCells[0].RowIndex;
            // Without OneZwjSomeFix, several grid rows share one fixture. Example with
            // DevCountEachFixture 2: row 5 gives 5 / 2 + 1 = 3. Otherwise each row is its own
            // fixture, so row 5 gives 6.
            if (!_autoLine.Config.OneZwjSomeFix)
            {
                id = nRowIndex / _autoLine.Config.DevCountEachFixture + 1; //模具编号
            }
            else
            {
                id = (nRowIndex + 1);
            }

            if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.zenvator)
            {
                // The device ID is computed from the 1-based row number, not from the fixture ID
                // derived above.
                int nDevID = _autoLine.EVMEVIA_CalcDevIdByFix(this.dataGridViewFixtureStatus.SelectedCells[0].RowIndex + 1);
                // The line object's check-code validator is passed in as a delegate, so the dialog
                // can check a code without a direct reference to the line.
                Func<int, int, string, string, string, bool> funcCheck = _autoLine.EVMEVIA_JudgeCheckCode;
                EVMEVIACheckCode evmeViaCheckCode = new EVMEVIACheckCode(nDevID, id, funcCheck);
                evmeViaCheckCode.ShowDialog();
            }

            // This is a separate if, not an else-if. In zenvator mode, after the check-code dialog
            // closes, the manual barcode dialog below is also shown.
            if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.zenravel)
            {
                BarcodeWnd bwnd = new BarcodeWnd(Resource.Resource.enter + Resource.Resource.workTicket, Resource.Resource.workTicket);
                bwnd.ShowDialog();
                // The entered work-ticket text is passed on whether the dialog was confirmed or
                // cancelled.
                _autoLine.ZENNOREXInputOrderNum(id, bwnd.Barcode);
            }
            else
            {
                MEntrybarcode manEntrybarcodConfig = new MEntrybarcode();
                manEntrybarcodConfig.bManualChkRetest = _autoLine.Config.bManualChkRetest;
                manEntrybarcodConfig.bManualchkLength = _autoLine.Config.bManualchkLength;//长度开关
                // int.TryParse always overwrites its out value, so the 1 never survives. Text that
                // does not parse yields 0.
                int nManualtxtLength = 1;
                int.TryParse(_autoLine.Config.strManualtxtLength, out nManualtxtLength);
                manEntrybarcodConfig.nManualtxtLength = nManualtxtLength;//条码长度
                manEntrybarcodConfig.nManualSliderFormSize = _autoLine.Config.nManualSliderFormSize;

                // TotalChlCountEachFix, BarcodeFolder and FixID are passed in but not copied back
                // after the dialog.
                manEntrybarcodConfig.TotalChlCountEachFix = _autoLine.Config.TotalChlCountEachFix;
                manEntrybarcodConfig.BarcodeFolder = _autoLine.Config.BarcodeFolder;
                manEntrybarcodConfig.FixID = id;
                manEntrybarcodConfig.IsRepeatUseBarcode = _autoLine.Config.IsRepeatUseBarcode;

                ManualEntryBarcode MEB = new ManualEntryBarcode();
                MEB.manEntrybarcodConfige = manEntrybarcodConfig;
                if (MEB.ShowDialog() == DialogResult.OK)
                {
                    //保存配置
                    _autoLine.Config.bManualChkRetest = manEntrybarcodConfig.bManualChkRetest;
                    _autoLine.Config.bManualchkLength = manEntrybarcodConfig.bManualchkLength;
                    _autoLine.Config.strManualtxtLength = manEntrybarcodConfig.nManualtxtLength.ToString();
                    _autoLine.Config.nManualSliderFormSize = manEntrybarcodConfig.nManualSliderFormSize;
                    _autoLine.Config.IsRepeatUseBarcode = manEntrybarcodConfig.IsRepeatUseBarcode;

                    AutoLineSysConfig.SaveConfig(_autoLine.Config, _configFileName);
                }
            }
        }

        /// <summary>
        /// Lets the operator choose a new formation or capacity flow for the current fixture, then
        /// asks the line to rebuild the test name from the updated fields.
        /// </summary>
        private void createTestNameToolStrip_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.dataGridViewFixtureStatus.CurrentCell == null)
                {
                    return;
                }
                int nIndex = RowIndexToFixIndex(this.dataGridViewFixtureStatus.CurrentCell.RowIndex);
                // Only the upper bound is checked. The index comes from RowIndexToFixIndex.
                if (nIndex >= ListFixStatus.Count)
                {
                    return;
                }
                FixtureStatus fix = ListFixStatus[nIndex];
                NewTestName newTestName = new NewTestName(fix.FixtureID, _sysConfig.ListFormFlow, _sysConfig.ListCapFlow, _configFileName);
                // Only Cancel aborts. Any other dialog result applies the selection.
                if (newTestName.ShowDialog() == DialogResult.Cancel)
                {
                    return;
                }
                fix.FormOrCap = newTestName.FormOrCapType;
                fix.Retest = newTestName.IsRetest;
                fix.FormOrCapTypeName = newTestName.FormOrCapTypeName;
                fix.IsExperiment = newTestName.IsExperiment;
                // The four fields are set before this call, so the rebuilt name uses the new
                // values.
                _autoLine.ResetFormationName(fix);
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Shows the blockage-test window of the current fixture, creating the fixture's windows on
        /// first use.
        /// </summary>
        private void MenuItemViewBlockUp_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.dataGridViewFixtureStatus.CurrentCell == null)
                {
                    return;
                }
                int nIndex = RowIndexToFixIndex(this.dataGridViewFixtureStatus.CurrentCell.RowIndex);
                if (nIndex >= ListFixStatus.Count)
                {
                    return;
                }
                // InitBlackLeak is shared by the block-up, leak-rate, flow-rate and
                // negative-pressure handlers. A null window of whichever kind is wanted triggers
                // it.
                if (ListFixStatus[nIndex].BlockUpWnd == null)
                {
                    _autoLine.InitBlackLeak(ListFixStatus[nIndex]);
                }
                ListFixStatus[nIndex].BlockUpWnd.Show();
                // Show alone does not bring an already open window to the front, so Activate
                // follows.
                ListFixStatus[nIndex].BlockUpWnd.Activate();
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Shows the leak-rate window of the current fixture, using the same lazy creation as the
        /// block-up handler.
        /// </summary>
        private void MenuItemViewLeakRate_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.dataGridViewFixtureStatus.CurrentCell == null)
                {
                    return;
                }
                int nIndex = RowIndexToFixIndex(this.dataGridViewFixtureStatus.CurrentCell.RowIndex);
                if (nIndex >= ListFixStatus.Count)
                {
                    return;
                }
                if (ListFixStatus[nIndex].LeakRateWnd == null)
                {
                    _autoLine.InitBlackLeak(ListFixStatus[nIndex]);
                }
                ListFixStatus[nIndex].LeakRateWnd.Show();
                ListFixStatus[nIndex].LeakRateWnd.Activate();
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Shows the flow-rate test window, starting its timed thread before the window is shown.
        /// </summary>
        private void MenuItemViewFlowRateTest_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.dataGridViewFixtureStatus.CurrentCell == null)
                {
                    return;
                }
                int nIndex = RowIndexToFixIndex(this.dataGridViewFixtureStatus.CurrentCell.RowIndex);
                if (nIndex >= ListFixStatus.Count)
                {
                    return;
                }
                if (ListFixStatus[nIndex].FlowRateTestWnd == null)
                {
                    _autoLine.InitBlackLeak(ListFixStatus[nIndex]);
                }
                // The timed thread is started on every click, not only when the window is first
                // created.
                ListFixStatus[nIndex].FlowRateTestWnd.StartOnTimeThread();
                ListFixStatus[nIndex].FlowRateTestWnd.Show();
                ListFixStatus[nIndex].FlowRateTestWnd.Activate();
            }
            catch (System.Exception ex)
            {
                // Unlike the handlers above, the log entry is prefixed with a resource message.
                LogFile.LogErr(Resource.Resource.MiniShow19 + ex.ToString());
            }
        }

        /// <summary>
        /// Opens a new tool-clean window for the current fixture on every click. It is not modal,
        /// and this handler has no exception handling.
        /// </summary>
        private void ToolStripMenuItemToolClean_Click(object sender, EventArgs e)
        {
            if (this.dataGridViewFixtureStatus.CurrentCell == null)
            {
                return;
            }
            int nIndex = RowIndexToFixIndex(this.dataGridViewFixtureStatus.CurrentCell.RowIndex);
            if (nIndex >= ListFixStatus.Count)
            {
                return;
            }
            ToolClean tool = new ToolClean();
            tool.Config = _autoLine.Config;
            tool.autoLine = _autoLine;
            // The window gets the fixture's own ID rather than the list index.
            tool.FixID = ListFixStatus[nIndex].FixtureID;//夹具编号
            tool.Show();
        }

        /// <summary>
        /// Shows the negative-pressure calibration window, following the same pattern as the
        /// flow-rate handler.
        /// </summary>
        private void MenuItemViewNegativePressCali_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.dataGridViewFixtureStatus.CurrentCell == null)
                {
                    return;
                }
                int nIndex = RowIndexToFixIndex(this.dataGridViewFixtureStatus.CurrentCell.RowIndex);
                if (nIndex >= ListFixStatus.Count)
                {
                    return;
                }
                if (ListFixStatus[nIndex].NegaPressCaliWnd == null)
                {
                    _autoLine.InitBlackLeak(ListFixStatus[nIndex]);
                }
                ListFixStatus[nIndex].NegaPressCaliWnd.StartOnTimeThread();
                ListFixStatus[nIndex].NegaPressCaliWnd.Show();
                ListFixStatus[nIndex].NegaPressCaliWnd.Activate();
            } 
            catch (System.Exception ex)
            {
                LogFile.LogErr(Resource.Resource.MiniShow19 + ex.ToString());
            }
        }

        /// <summary>
        /// Keeps a single micro-positive detection window for the form. It is created on the first
        /// click and reused afterwards.
        /// </summary>
        private void ToolStripShowMicroPositive_Click(object sender, EventArgs e)
        {
            try
            {
                if (_MicroPositiveDetectionWnd == null)
                {
                    _MicroPositiveDetectionWnd = new MicroPositiveDetectionWnd();
                    // The client and the name callback are set only when the window is created. If
                    // Client is replaced later, the window keeps the old reference.
                    _MicroPositiveDetectionWnd.client = this.Client;
                    _MicroPositiveDetectionWnd.funcGetDevResName = GetdevResName;
                }
                // The pressure range, layer count, resource map and device type are copied on
                // every click. Configuration changes made since the last opening therefore reach
                // the window.
                _MicroPositiveDetectionWnd.NegativePressureSetMin = _autoLine.Config.NegativePressureSetMin; //负压安全门 （负压范围设定值（Pa）最小）
                _MicroPositiveDetectionWnd.NegativePressureSetMax = _autoLine.Config.NegativePressureSetMax; // 负压范围设定值（Pa）最大
                _MicroPositiveDetectionWnd.nLayers = _autoLine.Config.FixCountEachDev; //层数
                _MicroPositiveDetectionWnd.dicDevRes = _autoLine.Config.DictDevResource;
                _MicroPositiveDetectionWnd.DeviceType = DeviceType;
                // A visible window is only brought to the front. A hidden one is shown and, if it
                // was minimized, restored.
                if (_MicroPositiveDetectionWnd.Visible == true)
                {
                    _MicroPositiveDetectionWnd.Activate();
                }
                else
                {
                    _MicroPositiveDetectionWnd.Show();
                    if (_MicroPositiveDetectionWnd.WindowState == FormWindowState.Minimized)
                    {
                        _MicroPositiveDetectionWnd.WindowState = FormWindowState.Normal;
                    }
                }
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Returns the display name for a device ID, used as the detection window's name callback.
        /// If the line is null or has no mapping, the ID itself is returned as text, so device 3
        /// yields "3".
        /// </summary>
        public string GetdevResName(int btDevID)
        {
            string strNameOut = "";
            string strDevName = "";
            if (_autoLine != null && _autoLine.GetResource_AB_DevIdToDevID(btDevID, ref strDevName))
            {
                strNameOut += strDevName;
            }
            else
            {
                strNameOut += btDevID.ToString();
            }
            return strNameOut;
        }

        /// <summary>
        ///      上传结果文件结果文件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ToolStripMenuItemUpResult_Click(object sender, EventArgs e)
        {
            // Uploads a calibration file for the selected fixture to the dispatch service. Each
            // failed step shows a message and stops before any data is sent.
            try
            {
                String fixCode = String.Empty;

                // The 0-based row index is used as the list index, and plus one as the key of the
                // cell-code map.
                int nFixID = this.dataGridViewFixtureStatus.SelectedCells[0].RowIndex;
                if (nFixID >= _autoLine.ListFixStatus.Count)
                {
                    frmMessageBox.Show(Resource.Resource.miniCellMsgErrTip2, Resource.Resource.MessageBoxSweetTip);
                    return;
                }
                // A fixture with no entry in DicFixMapCellNew, or with a blank cell code, has
                // nothing to attach the result to, so the upload stops.
                if (!AutoLineConfig.DicFixMapCellNew.ContainsKey(nFixID + 1))
                {
                    frmMessageBox.Show(String.Format(Resource1.minicellMsgTip1, nFixID + 1), Resource.Resource.MessageBoxSweetTip);
                    return;
                }
                fixCode = AutoLineConfig.DicFixMapCellNew[nFixID + 1];
                if (string.IsNullOrWhiteSpace(fixCode))
                {
                    frmMessageBox.Show(Resource.Resource.miniCellMsgErrTip3, Resource.Resource.MessageBoxSweetTip);
                    return;
                }

                String strFilePath = String.Empty;
                OpenFileDialog openFileDialog = new OpenFileDialog();
                openFileDialog.Filter = "*.ncl,*.NCL|*ncl;*NCL";
                openFileDialog.Title = "请选择需要上抛的校准文件";
                // Cancelling the dialog leaves the path empty, and the check below reports it as
                // an empty file name.
                if (DialogResult.OK == openFileDialog.ShowDialog())
                {
                    strFilePath = openFileDialog.FileName;
                }
                if (string.IsNullOrWhiteSpace(strFilePath))
                {
                    frmMessageBox.Show(Resource.Resource.fileNameEmpty, Resource.Resource.MessageBoxSweetTip);
                    return;
                }
                btsCaliResult btsCaliResult_ncl = new btsCaliResult();
                btsCaliResult_ncl = btsCaliResult_ncl.fnCaliResultDeserialize(strFilePath);   //将校准文件转换成btsCaliResult.cs对象
                if (btsCaliResult_ncl == null)
                {
                    frmMessageBox.Show(Resource.Resource.DeserializeResultFaild, Resource.Resource.MessageBoxSweetTip);
                    return;
                }
                // Conversion happens in two steps: file to btsCaliResult, then to the service's
                // CaliResult. A null from either step stops the upload with its own message.
                CaliResult caliResult = btsCaliResult_ncl.BTS2WCF_CaliStepResult();   //将btsCaliResult对象转换成CaliResult
                if (caliResult == null)
                {
                    frmMessageBox.Show(Resource.Resource.StructionSwitchFaild, Resource.Resource.MessageBoxSweetTip);
                    return;
                }

                // The cell code is set only on the converted object. The JSON logged below is the
                // deserialized file object, so it does not contain this code.
                caliResult.Cell = fixCode;   //设置校准对象为电池码
                String caliResultString = JsonConvert.SerializeObject(btsCaliResult_ncl);
                LogFile.LogHit(String.Format("ToolStripMenuItemUpResult_Click: 上抛调度的校准数据:{0}", caliResultString));
                //调用拉取函数
                IWCSInterface interfaceClient = new IWCSInterface(AutoLineConfig.WCFDispatchServiceAddress);
                // A non-success result code shows a failure message and returns. On success, the
                // code and message returned by the service are shown to the operator.
                IWCSInterface.WcfReturnResult returnResult = interfaceClient.fnGetCalibrationOrCleanTest(caliResult, null);
                if (!interfaceClient.IsResultSuccess(returnResult.resultCode))
                {
                    frmMessageBox.Show(String.Format(Resource1.minicellMsgTip2, fixCode), Resource.Resource.MessageBoxSweetTip);
                    return;
                }
                frmMessageBox.Show(String.Format(Resource.ResourceN.miniCellTrhowCalibDataSuccess, fixCode, returnResult.resultCode, returnResult.resultMessage), Resource.Resource.MessageBoxSweetTip);
            }
            catch (System.Exception ex)
            {
                // Only the exception message is logged, not the stack trace.
                frmMessageBox.Show(Resource.Resource.miniCellMsgErrTip4, Resource.Resource.MessageBoxSweetTip);
                LogFile.LogErr("ToolStripMenuItemUpResult_Click: 手动校准结果异常！" + ex.Message);
            }
        }

        /// <summary>
        /// Builds the bed context menu each time it opens, in three steps. First every item is
        /// reset to enabled with no tooltip, so restrictions from an earlier opening do not carry
        /// over. Then a handler chosen by start mode adjusts the items. Finally the restriction
        /// passes run.
        /// </summary>
        private void contextMenuStripBed_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                foreach (ToolStripMenuItem it in contextMenuStripBed.Items)
                {
                    it.Enabled = true;
                    it.ToolTipText = "";
                }
                // This mode grouping is repeated in the open and close handlers below. A change to
                // one of these lists has to be matched in the others.
                if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.MiniCell_N2
                    || SystemSet.IsL52AutoProject(_sysConfig.sysSet.StartModee)
                    || SystemSet.IsC2AutoProject(_sysConfig.sysSet.StartModee)
                    || _sysConfig.sysSet.StartModee == SystemSet.StartMode.光华MiniCell氮柜
                    || SystemSet.IsQHAutoProject(_sysConfig.sysSet.StartModee))
                {
                    this.contextMenuStripN2Bed_Opening(sender, e);
                }
                else if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.MiniCell_TFE柜 || _sysConfig.sysSet.StartModee == SystemSet.StartMode.MiniTFE)
                {
                    this.contextMenuStripTFEBed_Opening(sender, e);
                }
                else if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.MiniCell_A216_RWD真空箱 ||
                        _sysConfig.sysSet.StartModee == SystemSet.StartMode.MiniCell_A216_HBH真空箱 ||
                        _sysConfig.sysSet.StartModee == SystemSet.StartMode.MiniCell_A216_HBZ真空箱 ||
                        _sysConfig.sysSet.StartModee == SystemSet.StartMode.MiniCell_A216_SWX真空箱 ||
                        _sysConfig.sysSet.StartModee == SystemSet.StartMode.MiniCell_A215X_PelmeVik真空箱 ||
                        _sysConfig.sysSet.StartModee == SystemSet.StartMode.MiniCell_ERD真空箱 ||
                        _sysConfig.sysSet.StartModee == SystemSet.StartMode.MiniCell_ERRD真空箱 ||
                        _sysConfig.sysSet.StartModee == SystemSet.StartMode.MiniCell_ERRD真空箱_连续烘烤 ||
                        SystemSet.IsTJ_Space(_sysConfig.sysSet.StartModee) ||
                        _sysConfig.sysSet.StartModee == SystemSet.StartMode.MiniCell_A114真空箱 ||
                        _sysConfig.sysSet.StartModee == SystemSet.StartMode.MiniCell_A216_HBH_6架真空箱 ||
                        _sysConfig.sysSet.StartModee == SystemSet.StartMode.MiniCell_A216_HBH_8架真空箱 ||
                        _sysConfig.sysSet.StartModee == SystemSet.StartMode.MiniCell_21700_LDD_6架真空箱 ||
                        _sysConfig.sysSet.StartModee == SystemSet.StartMode.MiniCell_21700_LDD_8架真空箱 ||
                        _sysConfig.sysSet.StartModee == SystemSet.StartMode.MiniCell_SEC52YR_VACCUM
                        )
                {
                    contextMenuStrip3PTBed_Opening(sender, e);
                }
                else if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.MiniCell_FaultCheck || _sysConfig.sysSet.StartModee == SystemSet.StartMode.AWLNBOX)
                {
                    this.contextMenuStripN4(sender, e);
                }
                else
                {
                    // A start mode with no bed menu cancels the opening. The restriction passes
                    // below still run.
                    e.Cancel = true;
                }
                // The restrictions run after the mode handler so they can only take away items it
                // enabled. EnabledControlVacuum skips items that are already disabled, so the
                // tooltip from the earliest pass that disables an item stays.
                this.contextMenuRunDisable_Opening();//是否禁止真空箱面板运行中操作真空
                this.contextMenuLeakRate_Opening();//测压结果没判定出来前不允许操作真空
                this.contextMenuEnabled_Opening();//是否允许操作真空权限判定
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// 测压结果没判定出来前不允许操作真空
        /// </summary>
        private void contextMenuLeakRate_Opening()
        {
            // Nothing is restricted unless at least one of the two configuration flags is set.
            if (_autoLine.Config.IsWallNoAllowOperaVacuum || _autoLine.Config.IsLeakNoAllowOperaVacuum)
            {
                string strToolTip = string.Empty;
                string strPrefix = string.Empty;
                // The first selected fixture in a blocked stage sets the reason, and the loop
                // stops there. With several selected fixtures, only that one is named in the
                // tooltip.
                foreach (FixtureStatus fix in LookForSelectedFixs())
                {
                    // Each stage blocks only when its own flag is on. With only the wall flag set,
                    // a fixture that is leak testing does not block.
                    if (_autoLine.Config.IsWallNoAllowOperaVacuum && fix.Progres == FixtureStatus.Progress.Leaking_Blocking)
                    {
                        GetFixPrefix(fix.FixtureID, out strPrefix);
                        strToolTip = strPrefix + " 正在测堵,不能操作真空";
                        break;
                    }
                    else if (_autoLine.Config.IsLeakNoAllowOperaVacuum && fix.Progres == FixtureStatus.Progress.LeakingAiring)
                    {
                        GetFixPrefix(fix.FixtureID, out strPrefix);
                        strToolTip = strPrefix + " 正在测漏,不能操作真空";
                        break;
                    }
                }
                // An empty tooltip means no selected fixture is in a blocked stage, so the menus
                // are left as they are.
                if (!string.IsNullOrWhiteSpace(strToolTip))
                {
                    EnabledControlVacuum(strToolTip);
                }

            }
        }
        /// <summary>
        /// 是否允许操作真空权限判定
        /// </summary>
        private void contextMenuEnabled_Opening()
        {
            try
            {
                // A missing ControlVacuum permission disables the vacuum items in both bed menus,
                // keeping each menu's open and close bed items.
                if (!Allow(UserManager.type.ControlVacuum))
                {
                    string strToolTip = "没有控制真空权限";
                    EnabledControlVacuum(strToolTip);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr("contextMenuEnabled_Opening Exception:" + ex.ToString());
            }
        }
        /// <summary>
        /// 关闭真空菜单，保留开启真空菜单
        /// </summary>
        /// <param name="strToolTip">禁操提示</param>
        private void EnabledControlVacuum(string strToolTip)
        {
            // Both the TFE menu and the general bed menu are changed, whichever one is opening. In
            // each, the open and close bed items stay usable.
            foreach (ToolStripMenuItem it in this.contextMenuStripBedTFE.Items)
            {
                // The Enabled test keeps the tooltip of an item already disabled, so a second
                // restriction does not replace the first reason.
                if (it != MenuItemOpenBedTFE && it != MenuItemCloseBedTFE && it.Enabled)
                {
                    it.Enabled = false;
                    it.ToolTipText = strToolTip;
                }
            }
            foreach (ToolStripMenuItem it in this.contextMenuStripBed.Items)
            {
                if (it != MenuItemOpenBed && it != MenuItemCloseBed && it.Enabled)
                {
                    it.Enabled = false;
                    it.ToolTipText = strToolTip;
                }
            }
        }

        /// <summary>
        /// Opens the bed for the selected fixtures using the routine for the current start mode.
        /// CheckBedOpera must pass first. A start mode in none of the groups does nothing.
        /// </summary>
        private void MenuItemOpenBed_Click(object sender, EventArgs e)
        {
            try
            {
                if (!CheckBedOpera())
                {
                    return;
                }
                if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.MiniCell_N2
                    || SystemSet.IsL52AutoProject(_sysConfig.sysSet.StartModee)
                    || SystemSet.IsC2AutoProject(_sysConfig.sysSet.StartModee)
                    || _sysConfig.sysSet.StartModee == SystemSet.StartMode.光华MiniCell氮柜
                    || SystemSet.IsQHAutoProject(_sysConfig.sysSet.StartModee))
                {
                    OpenN2Bed();
                }
                else if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.MiniCell_TFE柜 || _sysConfig.sysSet.StartModee == SystemSet.StartMode.MiniTFE)
                {
                    OpenTFEBed();
                }
                else if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.MiniCell_A216_RWD真空箱 ||
                        _sysConfig.sysSet.StartModee == SystemSet.StartMode.MiniCell_A216_HBH真空箱 ||
                        _sysConfig.sysSet.StartModee == SystemSet.StartMode.MiniCell_A216_HBZ真空箱 ||
                        _sysConfig.sysSet.StartModee == SystemSet.StartMode.MiniCell_A216_SWX真空箱 ||
                        _sysConfig.sysSet.StartModee == SystemSet.StartMode.MiniCell_A215X_PelmeVik真空箱 ||
                        _sysConfig.sysSet.StartModee == SystemSet.StartMode.MiniCell_ERD真空箱 ||
                        _sysConfig.sysSet.StartModee == SystemSet.StartMode.MiniCell_ERRD真空箱 ||
                        _sysConfig.sysSet.StartModee == SystemSet.StartMode.MiniCell_ERRD真空箱_连续烘烤 ||
                        SystemSet.IsTJ_Space(_sysConfig.sysSet.StartModee) ||
                        _sysConfig.sysSet.StartModee == SystemSet.StartMode.MiniCell_A114真空箱 ||
                        _sysConfig.sysSet.StartModee == SystemSet.StartMode.MiniCell_A216_HBH_6架真空箱 ||
                        _sysConfig.sysSet.StartModee == SystemSet.StartMode.MiniCell_A216_HBH_8架真空箱 ||
                        _sysConfig.sysSet.StartModee == SystemSet.StartMode.MiniCell_21700_LDD_6架真空箱 ||
                        _sysConfig.sysSet.StartModee == SystemSet.StartMode.MiniCell_21700_LDD_8架真空箱 ||
                        _sysConfig.sysSet.StartModee == SystemSet.StartMode.MiniCell_SEC52YR_VACCUM
                        )
                {
                    Open3PTBed();
                }


            }
            catch (System.Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Closes the bed for the same start-mode groups as the open handler, with the same
        /// CheckBedOpera gate.
        /// </summary>
        private void MenuItemCloseBed_Click(object sender, EventArgs e)
        {
            try
            {
                if (!CheckBedOpera())
                {
                    return;
                }
                if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.MiniCell_N2
                    || SystemSet.IsL52AutoProject(_sysConfig.sysSet.StartModee)
                    || SystemSet.IsC2AutoProject(_sysConfig.sysSet.StartModee)
                    || _sysConfig.sysSet.StartModee == SystemSet.StartMode.光华MiniCell氮柜
                    || SystemSet.IsQHAutoProject(_sysConfig.sysSet.StartModee))
                {
                    CloseN2Bed();
                }
                else if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.MiniCell_TFE柜 || _sysConfig.sysSet.StartModee == SystemSet.StartMode.MiniTFE)
                {
                    CloseTFEBed();
                }
                else if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.MiniCell_A216_RWD真空箱 ||
                        _sysConfig.sysSet.StartModee == SystemSet.StartMode.MiniCell_A216_HBH真空箱 ||
                        _sysConfig.sysSet.StartModee == SystemSet.StartMode.MiniCell_A216_HBZ真空箱 ||
                        _sysConfig.sysSet.StartModee == SystemSet.StartMode.MiniCell_A216_SWX真空箱 ||
                        _sysConfig.sysSet.StartModee == SystemSet.StartMode.MiniCell_A215X_PelmeVik真空箱 ||
                        _sysConfig.sysSet.StartModee == SystemSet.StartMode.MiniCell_ERD真空箱 ||
                        _sysConfig.sysSet.StartModee == SystemSet.StartMode.MiniCell_ERRD真空箱 ||
                        _sysConfig.sysSet.StartModee == SystemSet.StartMode.MiniCell_ERRD真空箱_连续烘烤 ||
                        SystemSet.IsTJ_Space(_sysConfig.sysSet.StartModee) ||
                        _sysConfig.sysSet.StartModee == SystemSet.StartMode.MiniCell_A114真空箱 ||
                        _sysConfig.sysSet.StartModee == SystemSet.StartMode.MiniCell_A216_HBH_6架真空箱 ||
                        _sysConfig.sysSet.StartModee == SystemSet.StartMode.MiniCell_A216_HBH_8架真空箱 ||
                        _sysConfig.sysSet.StartModee == SystemSet.StartMode.MiniCell_21700_LDD_6架真空箱 ||
                        _sysConfig.sysSet.StartModee == SystemSet.StartMode.MiniCell_21700_LDD_8架真空箱 ||
                        _sysConfig.sysSet.StartModee == SystemSet.StartMode.MiniCell_SEC52YR_VACCUM
                        )
                {
                    Close3PTBed();
                }
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Starts high vacuum. Unlike the bed open and close handlers, there is no CheckBedOpera
        /// check here. The vacuum-box list is shorter than the bed handlers' list, so modes such as
        /// SWX, ERRD, TJ_Space and the 8-rack ones send nothing.
        /// </summary>
        private void MenuItemOpenHighVacuum_Click(object sender, EventArgs e)
        {

            try
            {
                if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.MiniCell_N2
                    || SystemSet.IsL52AutoProject(_sysConfig.sysSet.StartModee)
                    || SystemSet.IsC2AutoProject(_sysConfig.sysSet.StartModee)
                    || _sysConfig.sysSet.StartModee == SystemSet.StartMode.光华MiniCell氮柜
                    || SystemSet.IsQHAutoProject(_sysConfig.sysSet.StartModee))
                {
                    // For the N2 group, high vacuum is driven through the run start-or-stop
                    // status; the true argument marks this as the open request.
                    SendN2BedCtrl(Device.PlcStatus24Ch.StatusType.MachineRunStartOrStop, PlcStatus.CtrlType.Open, "高真空", true);
                }
                else if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.MiniCell_A216_RWD真空箱 ||
                    _sysConfig.sysSet.StartModee == SystemSet.StartMode.MiniCell_A216_HBH真空箱 ||
                    _sysConfig.sysSet.StartModee == SystemSet.StartMode.MiniCell_A216_HBZ真空箱 ||
                    _sysConfig.sysSet.StartModee == SystemSet.StartMode.MiniCell_A215X_PelmeVik真空箱 ||
                    _sysConfig.sysSet.StartModee == SystemSet.StartMode.MiniCell_ERD真空箱 ||
                    _sysConfig.sysSet.StartModee == SystemSet.StartMode.MiniCell_A114真空箱 ||
                    _sysConfig.sysSet.StartModee == SystemSet.StartMode.MiniCell_A216_HBH_6架真空箱 ||
                    _sysConfig.sysSet.StartModee == SystemSet.StartMode.MiniCell_21700_LDD_6架真空箱 ||
                    _sysConfig.sysSet.StartModee == SystemSet.StartMode.MiniCell_SEC52YR_VACCUM
                    )
                {
                    // The vacuum-box modes use the dedicated high-vacuum item, with the first flag
                    // true.
                    Send3PTBedCtrl(Device.PlcLY3PTItem.type.OpenHighVacuum, PlcStatus.CtrlType.Open, "高真空", true, true);
                }
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Uses the same mode groups, item types and control type as the open handler. Only the
        /// boolean argument differs.
        /// </summary>
        private void MenuItemCloseHighVacuum_Click(object sender, EventArgs e)
        {
            try
            {
                if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.MiniCell_N2
                    || SystemSet.IsL52AutoProject(_sysConfig.sysSet.StartModee)
                    || SystemSet.IsC2AutoProject(_sysConfig.sysSet.StartModee)
                    || _sysConfig.sysSet.StartModee == SystemSet.StartMode.光华MiniCell氮柜
                    || SystemSet.IsQHAutoProject(_sysConfig.sysSet.StartModee))
                {
                    // Same call as the open handler except the flag is false, which marks this as
                    // the close request.
                    SendN2BedCtrl(Device.PlcStatus24Ch.StatusType.MachineRunStartOrStop, PlcStatus.CtrlType.Open, "高真空", false);
                }
                else if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.MiniCell_A216_RWD真空箱 ||
                    _sysConfig.sysSet.StartModee == SystemSet.StartMode.MiniCell_A216_HBH真空箱 ||
                    _sysConfig.sysSet.StartModee == SystemSet.StartMode.MiniCell_A216_HBZ真空箱 ||
                    _sysConfig.sysSet.StartModee == SystemSet.StartMode.MiniCell_A215X_PelmeVik真空箱 ||
                    _sysConfig.sysSet.StartModee == SystemSet.StartMode.MiniCell_ERD真空箱 ||
                    _sysConfig.sysSet.StartModee == SystemSet.StartMode.MiniCell_A114真空箱 ||
                    _sysConfig.sysSet.StartModee == SystemSet.StartMode.MiniCell_A216_HBH_6架真空箱 ||
                    _sysConfig.sysSet.StartModee == SystemSet.StartMode.MiniCell_21700_LDD_6架真空箱 ||
                    _sysConfig.sysSet.StartModee == SystemSet.StartMode.MiniCell_SEC52YR_VACCUM
                    )
                {
                    // Same item and control type as the open handler, with the first flag false.
                    Send3PTBedCtrl(Device.PlcLY3PTItem.type.OpenHighVacuum, PlcStatus.CtrlType.Open, "高真空", false, true);
                }

            }
            catch (System.Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
    }
}
