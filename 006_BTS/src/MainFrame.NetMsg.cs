/*
 * Handles the network events that reach the main window and turns each one into a change in the
 * window's state. OnNetMsg is the single entry point: it sorts events into three groups, moves the
 * UI-bound group onto the UI thread with BeginInvoke and then hands each event to a dedicated
 * handler. The handlers find the matching server or device node in the tree with
 * LookForSvr/LookForDev and refresh it. Other handlers feed the alarm window, the channel views,
 * the login and permission dialogs or the API layer. Failure events share one path,
 * ShowRespFailed, which shows a tip and then reports a false result to the API caller.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Net.NetworkInformation;
using System.Resources;
using System.Net.Sockets;
using NPOI.HSSF;

using Common;
using Common.Resource;
using System.Drawing.Printing;
using BTS.ChlView;
using Common.Nda;
using static Common.Log;
using Common.Version;
using static Common.Nda.NdaDefine;
using BTS.ChlMap;

using BTS.Download;
using Network;
using Steps;
using BTS.PipeAPI;
using BTS.CurrentView;
using DataTable = System.Data.DataTable;
namespace BTS
{
 public partial class MainFrame : CommonCtrl.NotifyIconForm
  {
    #region NetMsg消息处理
    /// <summary>
    /// Entry point for every NetEvent. It can be called from a network thread, so the UI-bound
    /// events are marshalled before any control is touched.
    /// </summary>
    void OnNetMsg(NetEvent e)
    {
      // The outer switch decides the threading. The first group is re-posted to the UI thread, the
      // second group is dropped, and SendStartSuccess, SetTftp and UpdateXwjProgress run on the
      // calling thread. A type missing from every case falls out of the switch and nothing
      // happens.
      switch (e.MsgType)
      {
        case NetEvent.type.SvrOnline:
        case NetEvent.type.SvrOffline:
        case NetEvent.type.UpdateDevStatus:
        case NetEvent.type.DelCombMap:
        case NetEvent.type.UpdateChlMap:
        case NetEvent.type.UpdateParall:
        case NetEvent.type.GetChlInfo:
        case NetEvent.type.GetChlView:
        case NetEvent.type.GetChlViewFailed:
        case NetEvent.type.DelMapDb_Failed:
        case NetEvent.type.SetMapDb_Failed:
        case NetEvent.type.SendBarcode_Failed:
        case NetEvent.type.SendMap_Failed:
        case NetEvent.type.SendAux_Failed:
        case NetEvent.type.SendStep_Failed:
        case NetEvent.type.SendStart_Failed:
        case NetEvent.type.SendStartTest_Id:
        case NetEvent.type.TestStarted:
        case NetEvent.type.ResetStepResult:
        case NetEvent.type.Move_Success:
        case NetEvent.type.HisContinue_Success:
        case NetEvent.type.Move_Failed:
        case NetEvent.type.ModifyDevID_Fail:
        case NetEvent.type.GetDevList:
        case NetEvent.type.UpDevStatus:
        case NetEvent.type.GetSvrVersion:
        case NetEvent.type.SvrStatus:
        case NetEvent.type.GetPopedom:
        case NetEvent.type.SetPopedom:
        case NetEvent.type.GetVersion:
        case NetEvent.type.DiskAlarm:
        case NetEvent.type.ClientHeartBeat:
        case NetEvent.type.GetZwjSnEx:
        case NetEvent.type.GetXwjSn:
        case NetEvent.type.GetZwjIp:
        case NetEvent.type.GetZwjSn:
        case NetEvent.type.GetZwjVer:
        case NetEvent.type.GetXwjVer:
        case NetEvent.type.InitChl_Success:
        case NetEvent.type.PrtStateChange:
        case NetEvent.type.SetParal_Failed:
        case NetEvent.type.SendReservePause_Failed:
        case NetEvent.type.GetReservePause:
        case NetEvent.type.GetReservePausePlus:
        case NetEvent.type.SpecialContinue:
        case NetEvent.type.DevInfo:
        case NetEvent.type.SetTempMap_Failed:
        case NetEvent.type.SendWaterMapFailed:
        case NetEvent.type.SendPressureMapFailed:
        case NetEvent.type.SendHeightGaugeMapFailed:
        case NetEvent.type.TempBoxCtrlFailed:
        case NetEvent.type.WaterCtrlFailed:
        case NetEvent.type.PressureCtrlFailed:
        case NetEvent.type.UpdateTempBoxMap:
        case NetEvent.type.SendChlInfo_Failed:
        case NetEvent.type.StartConfirm_Failed:
        case NetEvent.type.SendStartRemark_Failed:
        case NetEvent.type.UpdateDevCailToolStatus:
        case NetEvent.type.SetParal:
        case NetEvent.type.HisContinue_Failed:
        case NetEvent.type.Pan_Exception:
        case NetEvent.type.EncodeStepFailed:
        case NetEvent.type.OnUploadStatusChange:
        case NetEvent.type.HistContinueTimeout:
        case NetEvent.type.ClearFlag:
        case NetEvent.type.Continue:
        case NetEvent.type.ResetStep:
        case NetEvent.type.DelOfflineDev:
        case NetEvent.type.DownStatusChanged:
          {
            // Events can keep arriving after the form is closed; a disposed form must not be
            // touched or re-invoked, so the event is simply ignored.
            if (this.IsDisposed)
            {
              return;
            }

            // On a non-UI thread the same method is queued with the same event; when it runs again
            // on the UI thread InvokeRequired is false and control reaches the inner switch below.
            if (this.InvokeRequired)
            {
              // BeginInvoke needs a window handle; before the handle exists or after disposal it
              // would throw, so such events are lost rather than queued.
              if (!this.IsDisposed && this.IsHandleCreated)
              {
                // BeginInvoke does not wait, so the network thread continues at once, and queued
                // events are handled in the order they were posted.
                this.BeginInvoke(new NetMsg(OnNetMsg), e);
              }
            }
            else
            {
              // Every type listed in the outer group must also have a case here; a type added only
              // to the outer list would be marshalled and then silently dropped.
              switch (e.MsgType)
              {
                case NetEvent.type.SvrOffline:
                  OnSvrOffline(e);
                  break;
                case NetEvent.type.SvrOnline:
                  OnSvrOnline(e);
                  break;
                case NetEvent.type.UpdateDevStatus:
                  OnUpdateDevStatus(e);
                  break;
                case NetEvent.type.OnUploadStatusChange:
                  OnAbnormalDevStatus(e);
                  break;
                case NetEvent.type.DelCombMap:
                  OnDelCombMap(e);
                  break;
                case NetEvent.type.UpdateChlMap:
                  OnUpdateChlMap(e);
                  break;
                case NetEvent.type.UpdateParall:
                  OnUpdateParall(e);
                  break;
                case NetEvent.type.GetChlInfo:
                  OnGetChlInfo(e);
                  break;
                case NetEvent.type.GetChlView:
                  OnGetChlView(e);
                  break;
                case NetEvent.type.GetChlViewFailed:
                  // Each failure type only pairs a localized resource text with ShowRespFailed, so
                  // the user sees a tip and any API caller gets a false result.
                  ShowRespFailed(Common.Resource.Resource.failedGetChlView, e);
                  break;
                case NetEvent.type.DelMapDb_Failed:
                  ShowRespFailed(Common.Resource.Resource.failedDelMapDb, e);
                  break;
                case NetEvent.type.SetMapDb_Failed:
                  ShowRespFailed(Common.Resource.Resource.failedSetMapDb, e);
                  break;
                case NetEvent.type.SendBarcode_Failed:
                  ShowRespFailed(Common.Resource.Resource.failedSendBarcode, e);
                  break;
                case NetEvent.type.SendMap_Failed:
                  ShowRespFailed(Common.Resource.Resource.failedSendMap, e);
                  break;
                case NetEvent.type.SendAux_Failed:
                  ShowRespFailed(Common.Resource.Resource.failedSendAux, e);
                  break;
                case NetEvent.type.SendStep_Failed:
                  ShowRespFailed(Common.Resource.Resource.failedSendStep, e);
                  break;
                case NetEvent.type.SendStart_Failed:
                  ShowRespFailed(Common.Resource.Resource.failedSendStart, e);
                  break;
                case NetEvent.type.ResetStepResult:
                  OnResetStepResult(e);
                  break;
                case NetEvent.type.Move_Success:
                  OnMoveSuccess(e);
                  break;
                case NetEvent.type.HisContinue_Success:
                  OnHisContinueSuccess(e);
                  break;
                case NetEvent.type.Move_Failed:
                  ShowRespFailed(Common.Resource.Resource.failedMove, e);
                  break;
                case NetEvent.type.ModifyDevID_Fail:
                  ShowRespFailed(Common.Resource.Resource.failedModifyDevID, e);
                  break;
                case NetEvent.type.GetDevList:
                  OnGetDevList(e);
                  break;
                case NetEvent.type.UpDevStatus:
                  OnUpDevStatus(e);
                  break;
                case NetEvent.type.GetSvrVersion:
                  OnGetSvrVersion(e);
                  break;
                case NetEvent.type.SvrStatus:
                  OnSvrStatus(e);
                  break;
                case NetEvent.type.GetPopedom:
                  OnGetPopeDom(e);
                  break;
                case NetEvent.type.SetPopedom:
                  OnSetPopedom(e);
                  break;
                case NetEvent.type.GetVersion:
                  OnGetVersionInfo(e);
                  break;
                case NetEvent.type.GetZwjSnEx:
                  OnGetZwjSnEx(e);
                  break;
                case NetEvent.type.GetXwjSn:
                  OnGetXwjSn(e);
                  break;
                case NetEvent.type.GetZwjIp:
                  OnGetZwjIP(e);
                  break;
                case NetEvent.type.GetZwjSn:
                  OnGetZwjSn(e);
                  break;
                case NetEvent.type.GetZwjVer:
                  OnGetZwjVer(e);
                  break;
                case NetEvent.type.GetXwjVer:
                  OnGetXwjVer(e);
                  break;
                // TestStarted and InitChl_Success share one handler, so both end in the same
                // start-success handling.
                case NetEvent.type.TestStarted:
                  OnStartTestSuccess(e);
                  break;
                case NetEvent.type.InitChl_Success:
                  OnStartTestSuccess(e);
                  break;
                case NetEvent.type.SendStartTest_Id:
                  OnStartTestID(e);
                  break;
                case NetEvent.type.DiskAlarm:
                  OnDiskAlarm(e);
                  break;
                case NetEvent.type.ClientHeartBeat:
                  OnClientHeartBeatResp(e);
                  break;
                case NetEvent.type.PrtStateChange:
                  OnPrtChanged(e);
                  break;
                // Same failure pattern as above: localized text plus a false API result.
                case NetEvent.type.SetParal_Failed: //设置通道并联失败
                  ShowRespFailed(Common.Resource.Resource.failedSetParal, e);
                  break;
                case NetEvent.type.SendReservePause_Failed:
                  ShowRespFailed(Common.Resource.Resource.failedReservePause, e);
                  break;
                case NetEvent.type.GetReservePause:
                  OnGetReservePause(e);
                  break;
                case NetEvent.type.GetReservePausePlus:
                  OnGetReservePausePlus(e);
                  break;
                case NetEvent.type.SpecialContinue:
                  OnSpecialContinue(e);
                  break;
                case NetEvent.type.DevInfo:
                  OnDevInfo(e);
                  break;
                case NetEvent.type.SetTempMap_Failed:
                  ShowRespFailed(Common.Resource.Resource.failedSetTempMap, e);
                  break;
                case NetEvent.type.SendWaterMapFailed:
                  ShowRespFailed(Common.Resource.Resource.failedSendWaterMap, e);
                  break;
                case NetEvent.type.SendPressureMapFailed:
                  ShowRespFailed(Common.Resource.Resource.failedSendPressureMap, e);
                  break;
                case NetEvent.type.SendHeightGaugeMapFailed:
                  ShowRespFailed(Common.Resource.Resource.failedSendHeightGaugeMap, e);
                  break;
                case NetEvent.type.TempBoxCtrlFailed:
                  ShowRespFailed(Common.Resource.Resource.failedTempBoxCtrl, e);
                  break;
                case NetEvent.type.WaterCtrlFailed:
                  ShowRespFailed(Common.Resource.Resource.failedWaterCtrl, e);
                  break;
                case NetEvent.type.PressureCtrlFailed:
                  ShowRespFailed(Common.Resource.Resource.failedPressureCtrl, e);
                  break;
                case NetEvent.type.UpdateTempBoxMap:
                  OnUpdateTempBoxMap(e);
                  break;
                case NetEvent.type.SendChlInfo_Failed:
                  ShowRespFailed(Common.Resource.Resource.failedSendChlInfo, e);
                  break;
                case NetEvent.type.StartConfirm_Failed:
                  ShowRespFailed(Common.Resource.Resource.failedStartConfirm, e);
                  break;
                case NetEvent.type.SendStartRemark_Failed:
                  ShowRespFailed(Common.Resource.Resource.failedSendStartRemark, e);
                  break;
                case NetEvent.type.UpdateDevCailToolStatus:
                  OnUpdateDevCailToolStatus(e);
                  break;
                case NetEvent.type.SetParal:
                  OnSetParal(e);
                  break;
                case NetEvent.type.HisContinue_Failed:
                  ShowRespFailed(Common.Resource.Resource.failedHisContinue, e);
                  break;
                case NetEvent.type.Pan_Exception:
                  OnPanException(e);
                  break;
                case NetEvent.type.EncodeStepFailed:
                  ShowRespFailed(Common.Resource.Resource.encodeStepFailed, e);
                  break;
                case NetEvent.type.HistContinueTimeout:
                  ShowRespFailed(Common.Resource.Resource.HisContinueTimeout, e);
                  break;
                case NetEvent.type.ClearFlag:
                  OnClearFlag(e);
                  break;
                case NetEvent.type.Continue:
                  OnContinue(e);
                  break;
                case NetEvent.type.ResetStep:
                  OnResetStep(e);
                  break;
                case NetEvent.type.DelOfflineDev:
                  OnDelOfflineDev(e);
                  break;
                case NetEvent.type.DownStatusChanged:
                  OnRefreshZwjStatus(e);
                  break;
              }
            }

            // Ends the whole marshalled group, whether this call re-posted the event or handled
            // it.
            break;
          }
        //下面的都是BTServer发送的消息，不需要客户端处理的
        case NetEvent.type.FusionData:
        case NetEvent.type.EvtChlBool:
        case NetEvent.type.SendBarcodeSuccess:
        case NetEvent.type.SendMapSuccess:
        case NetEvent.type.SendAuxSuccess:
        case NetEvent.type.SendStepSuccess:
        case NetEvent.type.OnGetClientInfo:
        case NetEvent.type.GetDevListC:
        case NetEvent.type.OnGetReserveTime:
        case NetEvent.type.AlarmInfo:
        case NetEvent.type.DataLossUpload:
        case NetEvent.type.DataLossUpWithStep:
        case NetEvent.type.GetChlInfoFailed:
        case NetEvent.type.UpDevStatusEx:
        case NetEvent.type.ClearOneRecord:
        case NetEvent.type.RecoverRecord:
        case NetEvent.type.NewDataLossChlRecord:
        case NetEvent.type.InitChlMap_Success:
        case NetEvent.type.TempBoxFree:
        case NetEvent.type.SetTempInfo:
        case NetEvent.type.MapItemRead:
        case NetEvent.type.GetTempBoxMap:
        case NetEvent.type.StartConfirm_Success:
        case NetEvent.type.SendStartRemark_Success:
        case NetEvent.type.GetWorkForm:
        case NetEvent.type.GetPopedomEx:
        case NetEvent.type.LogicAV:
        case NetEvent.type.GetCatalogItems:
        case NetEvent.type.DownloadCatalogItem:
        case NetEvent.type.MoveCatalogItems:
        case NetEvent.type.AddCatalogItems:
        case NetEvent.type.DeleteCatalogItems:
        case NetEvent.type.Stop:
        case NetEvent.type.DevStartTest_Failed:
        case NetEvent.type.SetLogLever:
         case NetEvent.type.MapItemVerify:
        case NetEvent.type.ScrapStatusChange:
        case NetEvent.type.OnRemoveDevZwjFile:
        case NetEvent.type.MultipleTemp:
        case NetEvent.type.BinChangeResp:
        case NetEvent.type.OnDownStatusChanged:
        case NetEvent.type.RemoteRefresh:
          // These types only need to exist in the switch so that they are recognised; they cause
          // no action in this window.
          break;
        // Handled directly on the calling thread without marshalling: a backup task is added
        // first, and then the API caller gets a true result.
        case NetEvent.type.SendStartSuccess:
          AddStartBackupTask(e);
          OnApiResult(e, true);
          break;
        case NetEvent.type.SetTftp:
        case NetEvent.type.UpdateXwjProgress:
          // the device's upgrade answers go to the open upgrade windows (they move to their UI thread themselves)
          Form[] forms = new Form[Application.OpenForms.Count];
          ((System.Collections.ICollection)Application.OpenForms).CopyTo(forms, 0);
          // The loop walks a copied array, so forms that open or close during the calls do not
          // change the collection being enumerated, which would throw.
          foreach (Form f in forms)
          {
            // Each upgrade window gets only its own message type. If several such windows are
            // open, every one of them receives the event.
            if (f is Upgrade.ZwjUpdateAll && e.MsgType == NetEvent.type.SetTftp) ((Upgrade.ZwjUpdateAll)f).OnSetTftp(e);
            if (f is Upgrade.XwjUpdateAll && e.MsgType == NetEvent.type.UpdateXwjProgress) ((Upgrade.XwjUpdateAll)f).OnUpdateXwjProgress(e);
          }
          break;
      }
    }
    #endregion

    /// <summary>
    /// Refreshes a device node's status text. It needs both the device model kept by the client and
    /// the tree node; if either is missing nothing changes. The cast of e.Client to Client throws
    /// if the connection is of another kind.
    /// </summary>
    void OnRefreshZwjStatus(NetEvent e)
    {
      Device dev = ((Client)e.Client).LookForDev((DevType.type)e.DevType, e.DevID);
      NodeEx nodeDev = LookForDev(e.SvrIP, e.Client.Port, (DevType.type)e.DevType, e.DevID);
      if (nodeDev != null && dev != null)
      {
        // The node shows a string copy of the device's current status value, taken at the time of
        // this event.
        nodeDev.ZwjStatus = dev.ZwjStatuss.ToString();
        nodeDev.Refresh();
      }
    }

    /// <summary>
    /// Removes a device node only while it is offline, so a device that came back online keeps its
    /// node.
    /// </summary>
    void OnDelOfflineDev(NetEvent e)
    {
      NodeEx nodeDev = LookForDev(e.SvrIP, e.Client.Port, (DevType.type)e.DevType, e.DevID);
      if (nodeDev != null && !nodeDev.IsOnline)
      {
        RemoveAdvTreeNode(nodeDev);
      }

      // When the selected node is the all, fixture or deviceType kind, the channel view is rebuilt
      // so it matches the tree after the removal; other selections are left as they are.
      if (_currNode != null)
      {
        if (_currNode.NodeType == NodeEx.type.all || _currNode.NodeType == NodeEx.type.fixture ||  _currNode.NodeType == NodeEx.type.deviceType)
        {
          UpdateChlView(true);
        }
      }
    }
    /// <summary>
    /// 清除异常标识位后的处理
    /// </summary>
    private void OnClearFlag(NetEvent e)
    {
      // Msg1 must carry the list of channels whose flag was cleared; any other payload or a
      // missing client ends the handler with no effect.
      List<Channel> listChl = e.Msg1 as List<Channel>;
      if (listChl == null)
      {
        return;
      }
      var userClient = _currentClient as Client;
      if (userClient == null)
      {
        return;
      }
      // Tips are only added in AutoStart mode and while the alarm window exists. Each channel in
      // the list gets its own Clear entry.
      if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.AutoStart && _alarmWnd!=null)
      {
        // Stays empty when nobody is logged in, so the tip then shows no user.
        string userStr = string.Empty;//报警提醒框中显示清除用户信息
        if (userClient!=null && userClient.IsUserLogin)
        {
          userStr = userClient.UserInfo.UserStr;
        }
        foreach (var item in listChl)
        {
          _alarmWnd.AddTipMethod(item,AlarmWnd.MethodType.Clear, userStr);
        }

      }
      
    }
    /// <summary>
    /// 异常继续操作后的处理
    /// </summary>
    private void OnContinue(NetEvent e)
    {
      // Same pattern as OnClearFlag: it needs a Client and a channel list in Msg1, and adds one
      // Continue tip per channel.
      var userClient = _currentClient as Client;
      if (userClient == null)
      {
        return;
      }
      List<Channel> listChl = e.Msg1 as List<Channel>;
      if (listChl == null)
      {
        return;
      }
      // Only in AutoStart mode with an alarm window; the logged-in user's text is attached, or an
      // empty string if no user is logged in.
      if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.AutoStart && _alarmWnd != null)
      {
        string userStr = string.Empty;//报警提醒框中显示继续用户信息
        if (userClient != null && userClient.IsUserLogin)
        {
          userStr = userClient.UserInfo.UserStr;
        }
        foreach (var item in listChl)
        {
          _alarmWnd.AddTipMethod(item,AlarmWnd.MethodType.Continue, userStr);
        }

      }
    }
    /// <summary>
    /// 异常恢复操作后的处理
    /// </summary>
    private void OnResetStep(NetEvent e)
    {
      // Unlike the two handlers above, Msg1 here is a single Channel, so exactly one ResetStep tip
      // is added.
      var userClient = _currentClient as Client;
      if (userClient == null)
      {
        return;
      }
      Channel chl = e.Msg1 as Channel;
      if (chl == null)
      {
        return;
      }
      // Only in AutoStart mode with an alarm window; the user text is empty if no user is logged
      // in.
      if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.AutoStart && _alarmWnd != null)
      {
         string userStrT = string.Empty;//报警提醒框中显示恢复用户信息
        if (userClient != null && userClient.IsUserLogin)
        {
          userStrT = userClient.UserInfo.UserStr;
        }
         _alarmWnd.AddTipMethod(chl,AlarmWnd.MethodType.ResetStep, userStrT);

      }
    }

    /// <summary>
    /// Only the panel-style channel view reacts. Per-cell temperature info and cell rectangles are
    /// reset and a repaint is requested, so the next paint lays out the cells from scratch after
    /// the parallel setting changed.
    /// </summary>
    private void OnSetParal(NetEvent e)
    {
      PanelChlView cellView = _currView as PanelChlView;
      if (cellView != null)
      {
        cellView.ClearAllCellTempInfo();
        cellView.ResetAllCellRect();
        cellView.Invalidate();
      }
    }

    /// <summary>
    /// Shows whether a device is marked as a calibration tool. The flag is read from the client's
    /// dictionary, not from the event itself.
    /// </summary>
    void OnUpdateDevCailToolStatus(NetEvent e)
    {      
      NodeEx nodeDev = LookForDev(e.SvrIP, e.Client.Port, (DevType.type)e.DevType, e.DevID);     
      if (nodeDev != null)
      {
        IClient client = LookForClient(e.SvrIP, e.Client.Port);
        if (client != null && client is Client)
        {
          // The key combines device type and device ID; a device without an entry is shown as
          // false.
          uint key = ValueValidate.MakeDevUid(e.DevType, (int)e.DevID);
          nodeDev.IsCailTool = ((Client)client).dicCailTool.ContainsKey(key) ? ((Client)client).dicCailTool[key] : false;
          nodeDev.Refresh();
        }

      }
    }

    /// <summary>
    /// The tip is shown first, then the API caller is told the action failed. Dialog-driven and
    /// API-driven commands share this path.
    /// </summary>
    void ShowRespFailed(string strMsg, NetEvent e)
    {
      ShowFailedTip(strMsg, e);
      OnApiResult(e,false);
    }
    /// <summary>
    /// Builds the failure text as "&lt;device label&gt; &lt;id&gt;:&lt;message&gt;" and shows it in
    /// a non-modal Tip, so the caller is not blocked.
    /// </summary>
    void ShowFailedTip(string strMsg, NetEvent e)
    {
      string strTip;
     
      // 9S devices are identified by their Nuid, all others by DevID. Extra detail from Msg1 is
      // only added for the non-9S case.
      if (DevType.Is9S(e.DevTypee))
      {
        strTip = string.Format("{0} {1}:{2}", Common.Resource.Resource.device, e.Nuid, strMsg);
      }
      else
      {
        strTip = string.Format("{0} {1}:{2}", Common.Resource.Resource.device, e.DevID, strMsg);
        // A uint in Msg1 is a device log ID. IDs below 100, 254 and 255, and IDs not found in
        // DicLogsPlus add nothing. Example: device 5 with ID 120 present and English selected
        // gives "<device> 5:<message>:<PrtEn of 120>".
        if (e.Msg1 is uint)
        {
          uint logID = (uint)e.Msg1;
          if (logID != 255 && logID != 254 && logID >= 100 && DevLog.GetInstance().DicLogsPlus.ContainsKey(logID))
          {
            var logItem = DevLog.GetInstance().DicLogsPlus[logID];
            // The log text follows the configured language: Normal uses PrtCh, TraditionalChinese
            // uses PrtChTW, and any other setting uses PrtEn.
            if (_sysConfig.Language == SysConfigParam.Language_Tpye.Normal)
            {
              strTip = strTip + ":" + logItem.PrtCh;
            }
            else if (_sysConfig.Language == SysConfigParam.Language_Tpye.TraditionalChinese)
            {
              strTip = strTip + ":" + logItem.PrtChTW;
            }
            else
            {
              strTip = strTip + ":" + logItem.PrtEn;
            }
          }
        }
        else if (e.Msg1 is string)
        {
          // A string payload is appended as it stands.
          strTip = strTip + ":" + (string)e.Msg1;
        }
      }
      Tip dlg = new Tip();
      dlg.TipMsg = strTip;
      dlg.Show(this);
    }

    /// <summary>
    /// Reports an outcome back to the API request object that started the command. Msg4 is checked
    /// first and gets only Msg2 and the result; the Parent path gets the full server, device, unit
    /// and channel address.
    /// </summary>
    void OnApiResult(NetEvent e, bool bResult)
    {
      // Msg4 (a reset step's per-channel answer: Parent) carries the API request object only when
      // the command came through the API layer; otherwise nothing is reported.
      if (e.Msg4 is ApiManagerBase)
      {
        ((ApiManagerBase)e.Msg4).OnActionResult(e.Msg2, bResult);
      }
      else if (e.Parent is ApiManagerBase)
      {
        ((ApiManagerBase)e.Parent).OnActionResult(e.SvrIP, e.DevTypee, e.DevID, e.UnitID, e.ChlID, bResult);
      }
    }

    /// <summary>
    /// The pan window is only opened outside the auto-line start modes; in those modes the
    /// exception event changes nothing in this window.
    /// </summary>
    void OnPanException(NetEvent e)
    {
      if (!SystemSet.IsAutoLineStartMode(_sysConfig.sysSet.StartModee))
      {
        ShowPanWnd();
      }
    }

    /// <summary>
    /// The type of Msg1 says who asked for the channel view: a ChlMapView goes through OnChlMap,
    /// and a ViewZwjXwj gets the raw bytes from Msg2. Any other payload is ignored.
    /// </summary>
    void OnGetChlView(NetEvent e)
    {
      if (e.Msg1 is ChlMapView)
      {
        OnChlMap(e);
        return;
      }

      if (e.Msg1 is BTS.DevTree.ViewZwjXwj)
      {
        DevTree.ViewZwjXwj zwjView = e.Msg1 as DevTree.ViewZwjXwj;
        byte[] content = e.Msg2 as byte[];

        // Both the requesting view and a byte-array payload are required; otherwise the reply is
        // dropped.
        if (zwjView != null && content != null)
        {
          zwjView.OnGetChlView(content);
        }
      }
      
    }

    //返回服务器设备列表
    void OnGetDevList(NetEvent e)
    {
    }

    void OnUpDevStatus(NetEvent e)
    {

    }

    //返回服务器版本号信息
    void OnGetSvrVersion(NetEvent e)
    {
      // Msg1 and Msg3 use as-casts and may be null, but Msg2 is cast directly and throws if it is
      // not a ServerVersion.
      string svrIP = e.Msg1 as string;
      ServerVersion version = (ServerVersion)e.Msg2;
      string ver = e.Msg3 as string;

      // The server node is looked up with the IP from Msg1 and the connection's port, while the
      // charset key below uses e.SvrIP with port 3306.
      NodeEx svrNode = LookForSvr(svrIP, e.Client.Port);
      // The version and the charset are only recorded when the server node exists in the tree.
      if (svrNode != null)
      {
        svrNode.SvrVersion = version;
        svrNode.SvrBuildVer = ver;
        svrNode.Refresh();
        // The key pairs the server IP with the fixed port 3306, and any earlier entry for the same
        // key is overwritten.
        string key = string.Format("{0}-{1}", e.SvrIP, 3306);

        // Servers at or above R3B2108 get utf8 for their database connections, older ones get
        // latin1.
        if (version >= ServerVersion.R3B2108)
        {
          MySqlHelper.DicCharSet[key] = "utf8";
        }
        else
        {
          MySqlHelper.DicCharSet[key] = "latin1";
        }
      }
    }

    //返回服务器状态信息
    void OnSvrStatus(NetEvent e)
    {
      // Copies the disk, memory, thread, MySQL and storage-path status that the Client object
      // already holds into the server node. The event only signals that those values changed.
      NodeEx nodeSvr = LookForSvr(e.Client.SvrIP, e.Client.Port);
      if (nodeSvr != null)
      {
        nodeSvr.SvrDisStatus = ((Client)e.Client).SvrDisStatus;
        nodeSvr.SvrMemoryStatus = ((Client)e.Client).SvrMemoryStatus;
        nodeSvr.SvrThreadStatus = ((Client)e.Client).SvrThreadStatus;
        nodeSvr.SvrMysqlStatus = ((Client)e.Client).SvrMysqlStatus;
        nodeSvr.DbRoot = ((Client)e.Client).DbRoot;
        nodeSvr.DbTotalDisk = ((Client)e.Client).DbTotalDisk;
        nodeSvr.DbFreeDisk = ((Client)e.Client).DbFreeDisk;
        nodeSvr.NdcRoot = ((Client)e.Client).NdcRoot;
        nodeSvr.NdcTotalDisk = ((Client)e.Client).NdcTotalDisk;
        nodeSvr.NdcFreeDisk = ((Client)e.Client).NdcFreeDisk;

        nodeSvr.Refresh();
      }
    }

    //返回用户设备权限
    void OnGetPopeDom(NetEvent e)
    {
      // Msg4 must be a boxed byte: it is unboxed as byte and then converted to the error enum, and
      // any other boxed type throws. The errors are checked in a fixed order before any result is
      // used.
      PopedomErr error = (PopedomErr)(byte)e.Msg4;
      if (error == PopedomErr.UsrGroupErr)
      {
        // When MainFrame itself asked for the permissions, these two errors are dropped without a
        // message box; only requests from a dialog show the error.
        if (e.Msg3 is MainFrame)
        {
          return;
        }

        MessageBox.Show(Common.Resource.Resource.pwdErr, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
        return;
      }

      if (error == PopedomErr.PopedomErr)
      {
        MessageBox.Show(Common.Resource.Resource.noPopedom, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
        return;
      }

      if (error == PopedomErr.UserNotExistErr)
      {
        if (e.Msg3 is MainFrame)
        {
          return;
        }

        MessageBox.Show(Common.Resource.Resource.userNameErr, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
        return;
      }

      if (error == PopedomErr.PopGrpErr)
      {

        MessageBox.Show(Common.Resource.Resource.invalidUserGroup, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);

        return;
      }

      //权限设置界面
      if (e.Msg3 is UserManagerWnd)
      {
        ((UserManagerWnd)e.Msg3).OnGetPopedom(e.Msg1, e.Msg2);
        return;
      }

      //用户登录界面
      if (e.Msg3 is UserLogin)
      {
        List<BTSCS.PacketGetPopedomResp.UGroupInfo> listGroup = e.Msg1 as List<BTSCS.PacketGetPopedomResp.UGroupInfo>;
        List<BTSCS.PacketGetPopedomResp.UserInfo> listUser = e.Msg2 as List<BTSCS.PacketGetPopedomResp.UserInfo>;

        UserLogin userLogin = (UserLogin)e.Msg3;

        // For a real login the first group's permission code goes through
        // BackwardSolutionlPepodomCode before the client stores the group and user as logged in.
        // Only element 0 of each list is used.
        if (userLogin.LoginType == UserLogin.type.Login)
        {
          if (listGroup != null && listUser != null &&
            listGroup.Count > 0 && listUser.Count > 0)
          {
            listGroup[0].Popedom = UserLogin.BackwardSolutionlPepodomCode(listGroup[0].Popedom);

            userLogin.Client.SetUserLoginSuccess(listGroup[0], listUser[0]);
          }

          // The backup window is re-enabled or disabled according to the permissions that were
          // just stored.
          if (_backupWnd != null)
          {
            _backupWnd.EnableBackup = Allow(UserManager.type.Backup);
          }
        }

        // If the dialog requires Admin, only the group's IsAdmin flag decides success. If either
        // list is empty, neither OnLoginSuccess nor OnLoginFailed is called here.
        if (userLogin.PopedomTypeList.Contains(UserManager.type.Admin))
        {
          if (listGroup != null && listUser != null &&
            listGroup.Count > 0 && listUser.Count > 0)
          {
            if (listGroup[0].IsAdmin)
            {
              userLogin.OnLoginSuccess();
              RefreshStatusBar();
              return;
            }

            MessageBox.Show(Common.Resource.Resource.noPopedom, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            userLogin.OnLoginFailed();
            return;
          }
        }
        else if (userLogin.PopedomTypeList.Count != 0)
        {
          if (listGroup != null && listUser != null &&
            listGroup.Count > 0 && listUser.Count > 0)
          {
            bool allowed = true;
            foreach (UserManager.type popedomType in userLogin.PopedomTypeList)
            {
              if (!UserManager.Allow(listGroup[0].IsAdmin, listGroup[0].Popedom, popedomType, true))
              {
                allowed = false;
                break;
              }
            }

            if (allowed)
            {
              userLogin.OnLoginSuccess();
              RefreshStatusBar();
              return;
            }

            MessageBox.Show(Common.Resource.Resource.noPopedom, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            userLogin.OnLoginFailed();
            return;
          }
        }
        else
        {
          userLogin.OnLoginSuccess();
          RefreshStatusBar();
          return;
        }
      }
      else if (e.Msg3 is MainFrame)
      {
        // Re-applies the login silently for a server the main window already knows; an IP missing
        // from _dicClient is ignored.
        if (!_dicClient.ContainsKey(e.SvrIP))
        {
          return;
        }

        List<BTSCS.PacketGetPopedomResp.UGroupInfo> listGroup = e.Msg1 as List<BTSCS.PacketGetPopedomResp.UGroupInfo>;
        List<BTSCS.PacketGetPopedomResp.UserInfo> listUser = e.Msg2 as List<BTSCS.PacketGetPopedomResp.UserInfo>;

        // A temporary UserLogin is built from the stored user name, only to record the login
        // success; the using block disposes it afterwards.
        using (UserLogin userLogin = new UserLogin(_dicClient[e.SvrIP], 
          StrChg.ByteToStr(_dicClient[e.SvrIP].UserInfo.User,true), 
          UserLogin.type.Login, _sysConfig))
        {
          if (listGroup != null && listUser != null &&
          listGroup.Count > 0 && listUser.Count > 0)
          {
            listGroup[0].Popedom = UserLogin.BackwardSolutionlPepodomCode(listGroup[0].Popedom);

            userLogin.Client.SetUserLoginSuccess(listGroup[0], listUser[0]);

            userLogin.OnLoginSuccess();              
            RefreshStatusBar();
          }
        }
      }
    }

    void OnSetPopedom(NetEvent e)
    {
      // Msg1 is the server's result byte, where 0x00 means success; Msg2 is the original command,
      // and its ParentWnd decides how the result is shown.
      byte done = (byte)e.Msg1;
      CmdSetPopedom cmd = e.Msg2 as CmdSetPopedom;

      if (cmd == null)
      {
        return;
      }
      // The permission-management window only gets a success or failure message and stays open.
      if (cmd.ParentWnd is UserManagerWnd)
      {
        if (done == 0x00)
        {
          MessageBox.Show(Common.Resource.Resource.submitSuccess);
        }
        else
        {
          MessageBox.Show(Common.Resource.Resource.submitFailed);
        }
        return;
      }

      // The password window closes itself on success, or stays open with a failure message.
      if (cmd.ParentWnd is PwdChange)
      {
        if (done == 0x00)
        {
          ((PwdChange)cmd.ParentWnd).Close(); //修改成功，关闭窗口
        }
        else
        {
          MessageBox.Show(Common.Resource.Resource.changePwdFailed);
        }
        return;
      }

    }

    //返回设备版本号信息
    void OnGetVersionInfo(NetEvent e)
    {
      // When a step header asked for the version info, it gets the device version together with
      // the server version string and the main-control and board firmware versions.
      if (e.Msg2 is StepHead)
      {
        NdaVersionInfo ver = (NdaVersionInfo)e.Msg1;
        StepHead stepHead = (StepHead)e.Msg2;

        Network.Client client = (Network.Client)e.Client;

        string svrversion = "BTSServer(R3)-" + client.SvrVerStr;
        string zwjVer = string.Empty;
        string zwjVerMain = string.Empty;
        string zwjVerAux = string.Empty;
        Device dev = client.LookForDev((DevType.type)e.DevType, e.DevID);
        if (dev != null)
        {
          zwjVer = dev.ZwjVer; //主控固件版本号

          // Msg3 holds the channel ID as a boxed int; if the channel or the device is not found,
          // the matching versions stay empty strings.
          Channel chl = client.LookForChl((DevType.type)e.DevType, (int)e.DevID, (int)e.UnitID, (int)e.Msg3);
          if (chl != null)
          {
            // DicXwjInfo is keyed by board ID plus one: for example a channel on XwjID 0 reads key
            // 1. A missing key leaves the version empty.
            if(dev.DicXwjInfo.ContainsKey(chl.XwjID+1))
            {
               zwjVerMain = dev.DicXwjInfo[chl.XwjID+1].Ver;
            }


            // Only the first auxiliary channel's board is used for the auxiliary firmware version.
            if (chl.ListAuxChl.Count > 0)  //辅助通道
            {
              int auxXwjID = chl.ListAuxChl[0].XwjID;

              if (dev.DicXwjInfo.ContainsKey(auxXwjID + 1))
              {
                zwjVerAux = dev.DicXwjInfo[auxXwjID + 1].Ver;
              }
            }
          }

        }

        stepHead.OnGetVersionInfo(ver, svrversion, zwjVer, zwjVerMain, zwjVerAux);
      }
      else
      {
        // A version view receives the full address and the raw version info and then returns, so
        // the tree node is not updated for it.
        if (e.Msg2 is BTS.DevTree.ViewVersion)
        {
          ((BTS.DevTree.ViewVersion)e.Msg2).OnGetVersion(e.DevType, e.DevID, e.UnitID, (int)e.Msg3, (NdaVersionInfo)e.Msg1);
          return;
        }
       
        // For normal 4S devices the node's version is only updated when Msg4 is the uint 0; a
        // non-uint or a non-zero Msg4 leaves the node unchanged.
        if (DevType.Is4SNormal(e.DevType))
        {
          if (e.Msg4 is uint && (uint)e.Msg4 == 0)
          {
            NodeEx nodeDev = LookForDev(e.SvrIP, e.Client.Port, (DevType.type)e.DevType, e.DevID);
            NdaVersionInfo verInfo = (NdaVersionInfo)e.Msg1;
            if (nodeDev != null)
            {
              nodeDev.DevVer = StrChg.ByteToStr(verInfo.btZwjVer, true);
              nodeDev.Refresh();
            }
          }

        }
      }

    }
  }
}
