/*
 * Wraps calls to web-service proxies from three generated namespaces (WebReference_wuliu,
 * WebReference_wuliu_L48 and WebReference_wuliu_New). The calls query a location's state, seal a
 * channel, report a finished test and fetch the cells on a tray. Each wrapper returns true only
 * when the reply's Status.Code equals CommonError.OK. Every wrapper builds a fresh proxy per call
 * and logs the request and reply through LogDplHit. Any exception becomes a logged warning and a
 * false result. When _config.DebugMode is set, the query, finish and cell-list wrappers skip the
 * network and build a reply locally. LockChannel_L48 has no such branch. The same partial class
 * also exposes configuration-backed properties, the collections it holds, and a fallback that
 * writes to the log file when nobody subscribes to DplTip or FireAlarmInfoTip.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Windows.Forms;

namespace AutoLine
{
  public partial class AutoLine
  {
    public event TipEventHandle Tip;
    public event TipEventHandle MesTip;
    /// <summary>
    /// Raised by LogDplHit; while it has any subscriber, those messages go to the subscriber
    /// instead of the log file.
    /// </summary>
    public event TipEventHandle DplTip;
    /// <summary>
    /// Raised by LogFireAlarmTipHit, with the same subscriber-or-file rule as DplTip.
    /// </summary>
    public event TipEventHandle FireAlarmInfoTip;

    public event PlcStatusChangedEventHandle PlcStatusChanged;
    public event EventHandler FixStatusChanged;
    public event EventHandler ConnectedStatusChanged;
    public event TestResultEventHandle TestResult;
    public event StartResultEventHandle StartResult;
    public event StatusTimeOutEventHandle StatusTimeOut;

    /// <summary>
    /// Calls SealChannel on the _L48 proxy for the zone and tray code, with no DebugMode branch, so
    /// the service is contacted in every mode. The caller's dummyCellList is replaced by the reply
    /// even when its status is not OK, so Status.Message can be read after a false result. An
    /// exception from the service call itself leaves dummyCellList as it was.
    /// </summary>
    private bool LockChannel_L48(int nFixID, LocationRequestInfo locatInfo, ref WebReference_wuliu_L48.DummyCellListForSealChannel dummyCellList)
    {
        try
        {
            // The request is logged before the proxy is built, so a failure while constructing the
            // proxy still follows a logged request.
            LogDplHit(nFixID, Common.Log.Leaver.Echo, string.Format(Common.Resource.Resource2.A1099MLog2LogDPT1, locatInfo.Zone, locatInfo.TrayCode));
            WebReference_wuliu_L48.HCService dplService = new WebReference_wuliu_L48.HCService();
            dummyCellList = dplService.SealChannel(locatInfo.Zone, locatInfo.TrayCode);
            if (dummyCellList.Status.Code == (int)Common.Status.CommonError.OK)
            {
                LogDplHit(nFixID, Common.Log.Leaver.Echo, string.Format(Common.Resource.Resource1.A1099MLog1LogDPT3, dummyCellList.Status.Code));
            }
            else
            {
                LogDplHit(nFixID, Common.Log.Leaver.Warn, string.Format(Common.Resource.Resource2.A1099MLog2LogDPT4, dummyCellList.Status.Code, dummyCellList.Status.Message));
                return false;
            }
            return true;
        }
        catch (Exception ex)
        {
            // Any failure ends here without rethrowing, including a null reply or a null Status
            // read on the check above, so callers only ever see the boolean.
            LogDplHit(nFixID, Common.Log.Leaver.Warn, string.Format(Common.Resource.Resource1.A1099MLog1LogDPT7, ex.Message));
            return false;
        }
    }

    /// <summary>
    /// 查询大物流库位状态
    /// </summary>
    /// <param name="nFixID">工装ID</param>
    /// <param name="locatInfo">查询库位时发送的信息</param>
    /// <param name="locationInfoStatus">大物流返回的值</param>
    /// <returns>通讯是否成功</returns>
    public bool QueryLocationInfo(int nFixID, LocationRequestInfo locatInfo, ref WebReference_wuliu.LocationInfo locationInfoStatus)
    {
      try
      {
        // A new proxy is built on each call and keeps its generated default URL; no UrlAutoConfig
        // override is applied in this variant.
        WebReference_wuliu.HCService dplService = new WebReference_wuliu.HCService();
        LogDplHit(nFixID, Common.Log.Leaver.Echo, string.Format(Common.Resource.ResourceN.A1099MLogNLogDPT3, locatInfo.Zone, locatInfo.RowNo, locatInfo.ColNo, locatInfo.LayerNo));
        // In debug mode no request is sent. The caller's existing locationInfoStatus object is
        // filled in place with one entry echoing the requested zone, row, column and layer. The
        // caller must therefore pass a non-null object: a null one throws inside the try and the
        // method returns false.
        if (_config.DebugMode)
        {
          SendTip(nFixID, Common.Log.Leaver.Mesage, Common.Resource.Resource.PPMLogis0Send2);
          locationInfoStatus.EachLocationInfo = new WebReference_wuliu.EachLocationInfo[1];
          locationInfoStatus.EachLocationInfo[0] = new WebReference_wuliu.EachLocationInfo();
          locationInfoStatus.EachLocationInfo[0].Zone = locatInfo.Zone;
          locationInfoStatus.EachLocationInfo[0].row = locatInfo.RowNo;
          locationInfoStatus.EachLocationInfo[0].col = locatInfo.ColNo;
          locationInfoStatus.EachLocationInfo[0].layerNo = locatInfo.LayerNo;
          // Only this base variant looks at the start mode. FollowStrand gets LocationFlag 1 and
          // LocationState 1. Any other mode gets LocationState Idle and leaves LocationFlag at its
          // default.
          if (StartModee == Common.SystemSet.StartMode.FollowStrand)
          {
            locationInfoStatus.EachLocationInfo[0].LocationFlag = 1;//库位标记（0-否，1-是）
            locationInfoStatus.EachLocationInfo[0].LocationState = 1;
          }
          else
          {
            //是工装模式
            locationInfoStatus.EachLocationInfo[0].LocationState = (int)Common.WmsLocationState.Idle;
          }

          // Setting Code to OK makes the shared check below succeed, so the debug path returns
          // true unless an earlier step threw.
          locationInfoStatus.Status = new WebReference_wuliu.Status();
          locationInfoStatus.Status.Code = (int)Common.Status.CommonError.OK;
        }
        else
        {
          // The real reply replaces the caller's object entirely, so anything the caller had put
          // in it is discarded.
          locationInfoStatus = dplService.SelectLocationInfo(locatInfo.Zone, locatInfo.RowNo, locatInfo.ColNo, locatInfo.LayerNo);
        }

        // A reply whose Status is null throws on this read and is reported through the catch as a
        // failed call.
        if (locationInfoStatus.Status.Code == (int)Common.Status.CommonError.OK)
        {
          LogDplHit(nFixID, Common.Log.Leaver.Echo, string.Format(Common.Resource.Resource1.A1099MLog1LogDPT8, locationInfoStatus.Status.Code));
        }
        else
        {
          LogDplHit(nFixID, Common.Log.Leaver.Warn, string.Format(Common.Resource.Resource2.A1099MLog2LogDPT5, locationInfoStatus.Status.Code, locationInfoStatus.Status.Message));
          return false;
        }
        return true;
      }
      catch (Exception ex)
      {
        LogDplHit(nFixID, Common.Log.Leaver.Warn, string.Format(Common.Resource.Resource1.A1099MLog1LogDPT9, ex.Message));
        return false;
      }
    }

    /// <summary>
    /// Same flow as QueryLocationInfo against the _L48 proxy. The debug reply always uses
    /// LocationState Idle whatever the start mode and never sets LocationFlag. As there, a null
    /// locationInfoStatus passed in debug mode makes the call return false.
    /// </summary>
    public bool QueryLocationInfo_L48(int nFixID, LocationRequestInfo locatInfo, ref WebReference_wuliu_L48.LocationInfo locationInfoStatus)
    {
      try
      {
        WebReference_wuliu_L48.HCService dplService = new WebReference_wuliu_L48.HCService();
        LogDplHit(nFixID, Common.Log.Leaver.Echo, string.Format(Common.Resource.ResourceN.A1099MLogNLogDPT3, locatInfo.Zone, locatInfo.RowNo, locatInfo.ColNo, locatInfo.LayerNo));
        if (_config.DebugMode)
        {
          SendTip(nFixID, Common.Log.Leaver.Mesage, Common.Resource.Resource.PPMLogis0Send2);
          locationInfoStatus.EachLocationInfo = new WebReference_wuliu_L48.EachLocationInfo[1];
          locationInfoStatus.EachLocationInfo[0] = new WebReference_wuliu_L48.EachLocationInfo();
          locationInfoStatus.EachLocationInfo[0].Zone = locatInfo.Zone;
          locationInfoStatus.EachLocationInfo[0].row = locatInfo.RowNo;
          locationInfoStatus.EachLocationInfo[0].col = locatInfo.ColNo;
          locationInfoStatus.EachLocationInfo[0].layerNo = locatInfo.LayerNo;
          //是工装模式
          locationInfoStatus.EachLocationInfo[0].LocationState = (int)Common.WmsLocationState.Idle;

          locationInfoStatus.Status = new WebReference_wuliu_L48.Status();
          locationInfoStatus.Status.Code = (int)Common.Status.CommonError.OK;
        }
        else
        {
          locationInfoStatus = dplService.SelectLocationInfo(locatInfo.Zone, locatInfo.RowNo, locatInfo.ColNo, locatInfo.LayerNo);
        }

        if (locationInfoStatus.Status.Code == (int)Common.Status.CommonError.OK)
        {
          LogDplHit(nFixID, Common.Log.Leaver.Echo, string.Format(Common.Resource.Resource1.A1099MLog1LogDPT8, locationInfoStatus.Status.Code));
        }
        else
        {
          LogDplHit(nFixID, Common.Log.Leaver.Warn, string.Format(Common.Resource.Resource2.A1099MLog2LogDPT5, locationInfoStatus.Status.Code, locationInfoStatus.Status.Message));
          return false;
        }
        return true;
      }
      catch (Exception ex)
      {
        LogDplHit(nFixID, Common.Log.Leaver.Warn, string.Format(Common.Resource.Resource1.A1099MLog1LogDPT9, ex.Message));
        return false;
      }
    }

    /// <summary>
    /// Same flow against the _New proxy, with debug replies fixed to LocationState Idle. Before any
    /// request, the proxy URL is replaced by _config.UrlAutoConfig when IsUrlAutoConfig is set, so
    /// that single setting redirects this call and TestOperateFinished_New.
    /// </summary>
    public bool QueryLocationInfo_New(int nFixID, LocationRequestInfo locatInfo, ref WebReference_wuliu_New.LocationInfo locationInfoStatus)
    {
        try
        {
            WebReference_wuliu_New.HCService dplService = new WebReference_wuliu_New.HCService();
            if (_config.IsUrlAutoConfig)
            {
                dplService.Url = _config.UrlAutoConfig;
            }
            LogDplHit(nFixID, Common.Log.Leaver.Echo, string.Format(Common.Resource.ResourceN.A1099MLogNLogDPT3, locatInfo.Zone, locatInfo.RowNo, locatInfo.ColNo, locatInfo.LayerNo));
            if (_config.DebugMode)
            {
                SendTip(nFixID, Common.Log.Leaver.Mesage, Common.Resource.Resource.PPMLogis0Send2);
                locationInfoStatus.EachLocationInfo = new WebReference_wuliu_New.EachLocationInfo[1];
                locationInfoStatus.EachLocationInfo[0] = new WebReference_wuliu_New.EachLocationInfo();
                locationInfoStatus.EachLocationInfo[0].Zone = locatInfo.Zone;
                locationInfoStatus.EachLocationInfo[0].row = locatInfo.RowNo;
                locationInfoStatus.EachLocationInfo[0].col = locatInfo.ColNo;
                locationInfoStatus.EachLocationInfo[0].layerNo = locatInfo.LayerNo;
                //是工装模式
                locationInfoStatus.EachLocationInfo[0].LocationState = (int)Common.WmsLocationState.Idle;

                locationInfoStatus.Status = new WebReference_wuliu_New.Status();
                locationInfoStatus.Status.Code = (int)Common.Status.CommonError.OK;
            }
            else
            {
                locationInfoStatus = dplService.SelectLocationInfo(locatInfo.Zone, locatInfo.RowNo, locatInfo.ColNo, locatInfo.LayerNo);
            }

            if (locationInfoStatus.Status.Code == (int)Common.Status.CommonError.OK)
            {
                LogDplHit(nFixID, Common.Log.Leaver.Echo, string.Format(Common.Resource.Resource1.A1099MLog1LogDPT8, locationInfoStatus.Status.Code));
            }
            else
            {
                LogDplHit(nFixID, Common.Log.Leaver.Warn, string.Format(Common.Resource.Resource2.A1099MLog2LogDPT5, locationInfoStatus.Status.Code, locationInfoStatus.Status.Message));
                return false;
            }
            return true;
        }
        catch (Exception ex)
        {
            LogDplHit(nFixID, Common.Log.Leaver.Warn, string.Format(Common.Resource.Resource1.A1099MLog1LogDPT9, ex.Message));
            return false;
        }
    }


    /// <summary>
    /// 通知大物流测试完成
    /// </summary>
    public bool TestOperateFinished(int nFixID, LocationRequestInfo locatInfo)
    {
      try
      {
        // Reports the finished test for the zone, row, column, layer, tray code and tray type.
        // Success is decided only by the Code of the returned Status.
        WebReference_wuliu.HCService dplSerTestFinish = new WebReference_wuliu.HCService();
        LogDplHit(nFixID, Common.Log.Leaver.Echo, string.Format(Common.Resource.ResourceN.A1099MLogNLogDPT4, locatInfo.Zone, locatInfo.RowNo, locatInfo.ColNo, locatInfo.LayerNo, locatInfo.TrayCode, locatInfo.TrayType));

        WebReference_wuliu.Status resTestFinished;

        // The debug reply is a new Status whose Code is never assigned. Whether the check below
        // passes therefore rests on that field's default value matching CommonError.OK.
        if (_config.DebugMode)
        {
          SendTip(nFixID, Common.Log.Leaver.Mesage, Common.Resource.Resource.PPMLogis0Send3);
          resTestFinished = new WebReference_wuliu.Status();
        }
        else
        {
          resTestFinished = dplSerTestFinish.TestOperateFinished(locatInfo.Zone, locatInfo.RowNo, locatInfo.ColNo, locatInfo.LayerNo, locatInfo.TrayCode, locatInfo.TrayType);
        }

        if (resTestFinished.Code == (int)Common.Status.CommonError.OK)
        {
          LogDplHit(nFixID, Common.Log.Leaver.Echo, string.Format(Common.Resource.Resource1.A1099MLog1LogDPT10, resTestFinished.Code));
        }
        else
        {
          // A non-OK reply logs both the code and the service's message before returning false, so
          // the reason survives in the log even though the caller only gets false.
          LogDplHit(nFixID, Common.Log.Leaver.Warn, string.Format(Common.Resource.Resource2.A1099MLog2LogDPT6, resTestFinished.Code, resTestFinished.Message));
          return false;
        }
        return true;
      }
      catch (Exception ex)
      {
        LogDplHit(nFixID, Common.Log.Leaver.Warn, string.Format(Common.Resource.Resource1.A1099MLog1LogDPT11, ex.Message));
        return false;
      }
    }

    /// <summary>
    /// Same as TestOperateFinished, sent through the _L48 proxy with its own Status type and no URL
    /// override.
    /// </summary>
    public bool TestOperateFinished_L48(int nFixID, LocationRequestInfo locatInfo)
    {
      try
      {
        WebReference_wuliu_L48.HCService dplSerTestFinish = new WebReference_wuliu_L48.HCService();
        LogDplHit(nFixID, Common.Log.Leaver.Echo, string.Format(Common.Resource.ResourceN.A1099MLogNLogDPT4, locatInfo.Zone, locatInfo.RowNo, locatInfo.ColNo, locatInfo.LayerNo, locatInfo.TrayCode, locatInfo.TrayType));

        WebReference_wuliu_L48.Status resTestFinished;

        if (_config.DebugMode)
        {
          SendTip(nFixID, Common.Log.Leaver.Mesage, Common.Resource.Resource.PPMLogis0Send3);
          resTestFinished = new WebReference_wuliu_L48.Status();
        }
        else
        {
          resTestFinished = dplSerTestFinish.TestOperateFinished(locatInfo.Zone, locatInfo.RowNo, locatInfo.ColNo, locatInfo.LayerNo, locatInfo.TrayCode, locatInfo.TrayType);
        }

        if (resTestFinished.Code == (int)Common.Status.CommonError.OK)
        {
          LogDplHit(nFixID, Common.Log.Leaver.Echo, string.Format(Common.Resource.Resource1.A1099MLog1LogDPT10, resTestFinished.Code));
        }
        else
        {
          LogDplHit(nFixID, Common.Log.Leaver.Warn, string.Format(Common.Resource.Resource2.A1099MLog2LogDPT6, resTestFinished.Code, resTestFinished.Message));
          return false;
        }
        return true;
      }
      catch (Exception ex)
      {
        LogDplHit(nFixID, Common.Log.Leaver.Warn, string.Format(Common.Resource.Resource1.A1099MLog1LogDPT11, ex.Message));
        return false;
      }
    }

    /// <summary>
    /// Same as TestOperateFinished through the _New proxy, applying the UrlAutoConfig override
    /// before the request, like QueryLocationInfo_New.
    /// </summary>
    public bool TestOperateFinished_New(int nFixID, LocationRequestInfo locatInfo)
    {
        try
        {
            WebReference_wuliu_New.HCService dplSerTestFinish = new WebReference_wuliu_New.HCService();
            if (_config.IsUrlAutoConfig)
            {
                dplSerTestFinish.Url = _config.UrlAutoConfig;
            }
            LogDplHit(nFixID, Common.Log.Leaver.Echo, string.Format(Common.Resource.ResourceN.A1099MLogNLogDPT4, locatInfo.Zone, locatInfo.RowNo, locatInfo.ColNo, locatInfo.LayerNo, locatInfo.TrayCode, locatInfo.TrayType));

            WebReference_wuliu_New.Status resTestFinished;

            if (_config.DebugMode)
            {
                SendTip(nFixID, Common.Log.Leaver.Mesage, Common.Resource.Resource.PPMLogis0Send3);
                resTestFinished = new WebReference_wuliu_New.Status();
            }
            else
            {
                resTestFinished = dplSerTestFinish.TestOperateFinished(locatInfo.Zone, locatInfo.RowNo, locatInfo.ColNo, locatInfo.LayerNo, locatInfo.TrayCode, locatInfo.TrayType);
            }

            if (resTestFinished.Code == (int)Common.Status.CommonError.OK)
            {
                LogDplHit(nFixID, Common.Log.Leaver.Echo, string.Format(Common.Resource.Resource1.A1099MLog1LogDPT10, resTestFinished.Code));
            }
            else
            {
                LogDplHit(nFixID, Common.Log.Leaver.Warn, string.Format(Common.Resource.Resource2.A1099MLog2LogDPT6, resTestFinished.Code, resTestFinished.Message));
                return false;
            }
            return true;
        }
        catch (Exception ex)
        {
            LogDplHit(nFixID, Common.Log.Leaver.Warn, string.Format(Common.Resource.Resource1.A1099MLog1LogDPT11, ex.Message));
            return false;
        }
    }
    /// <summary>
    /// 获取大物流库位上扎针电池的参数
    /// </summary>
    public bool GetWmsCellListByTrayId(int nFixID, LocationRequestInfo locatInfo, ref WebReference_wuliu.CellListForTray returnStatusList)
    {
      try
      {
        // Asks the service for the cells on the tray in the given zone. The reply replaces
        // returnStatusList wholesale, so in this method the caller's object need not exist
        // beforehand.
        WebReference_wuliu.HCService dplSerDeconnecCell = new WebReference_wuliu.HCService();
        LogDplHit(nFixID, Common.Log.Leaver.Echo, string.Format(Common.Resource.Resource2.A1099MLog2LogDPT7, locatInfo.Zone, locatInfo.TrayCode));

        // In debug mode one fake CellList is built per channel, Config.TotalChlCountEachFix in
        // all, with Position equal to the channel index. Status.Code stays at its default, as in
        // the debug branch of TestOperateFinished.
        if (_config.DebugMode)
        {
          SendTip(nFixID, Common.Log.Leaver.Mesage, Common.Resource.Resource.A1099MLog0Sendl1);
          returnStatusList = new WebReference_wuliu.CellListForTray();
          returnStatusList.Status = new WebReference_wuliu.Status();

          WebReference_wuliu.CellList[] cellList = new WebReference_wuliu.CellList[Config.TotalChlCountEachFix];
          for (int chlID = 0; chlID < Config.TotalChlCountEachFix; chlID++)
          {
            WebReference_wuliu.CellList cell = new WebReference_wuliu.CellList();
            cell.Position = chlID;
            // Math.Pow(-1, chlID) alternates the sign, the magnitude grows by 0.2 per channel, and
            // the int cast truncates toward zero. Channel 0 gives 10, channel 1 gives -10.2 which
            // becomes -10, channel 3 gives -10.6 which becomes -10, and channel 10 gives 12.
            cell.VoltageTime = (int)((10 + 0.2 * chlID) * Math.Pow(-1, chlID));
            cellList[chlID] = cell;
          }
          returnStatusList.Result = cellList;
        }
        else
        {
          returnStatusList = dplSerDeconnecCell.getWmsCellListByTrayId(locatInfo.Zone, locatInfo.TrayCode);
        }

        // As in the query wrappers, a reply with a null Status throws here and the catch turns it
        // into false.
        if (returnStatusList.Status.Code == (int)Common.Status.CommonError.OK)
        {
          LogDplHit(nFixID, Common.Log.Leaver.Echo, string.Format(Common.Resource.Resource1.A1099MLog1LogDPT12, returnStatusList.Status.Code));
        }
        else
        {
          LogDplHit(nFixID, Common.Log.Leaver.Warn, string.Format(Common.Resource.Resource2.A1099MLog2LogDPT8, returnStatusList.Status.Code, returnStatusList.Status.Message));
          return false;
        }

        return true;
      }
      catch (Exception ex)
      {
        LogDplHit(nFixID, Common.Log.Leaver.Warn, string.Format(Common.Resource.Resource1.A1099MLog1LogDPT13, ex.Message));
        return false;
      }

    }

    /// <summary>
    /// 获取大物流库位上扎针电池的参数
    /// </summary>
    public bool GetWmsCellListByTrayId_L48(int nFixID, LocationRequestInfo locatInfo, ref WebReference_wuliu_L48.CellListForTray returnStatusList)
    {
      try
      {
        // Same as GetWmsCellListByTrayId, but through the _L48 proxy and its own CellList and
        // Status types, with the same fake per-channel data in debug mode.
        WebReference_wuliu_L48.HCService dplSerDeconnecCell = new WebReference_wuliu_L48.HCService();
        LogDplHit(nFixID, Common.Log.Leaver.Echo, string.Format(Common.Resource.Resource2.A1099MLog2LogDPT7, locatInfo.Zone, locatInfo.TrayCode));

        if (_config.DebugMode)
        {
          SendTip(nFixID, Common.Log.Leaver.Mesage, Common.Resource.Resource.A1099MLog0Sendl1);
          returnStatusList = new WebReference_wuliu_L48.CellListForTray();
          returnStatusList.Status = new WebReference_wuliu_L48.Status();

          WebReference_wuliu_L48.CellList[] cellList = new WebReference_wuliu_L48.CellList[Config.TotalChlCountEachFix];
          for (int chlID = 0; chlID < Config.TotalChlCountEachFix; chlID++)
          {
            WebReference_wuliu_L48.CellList cell = new WebReference_wuliu_L48.CellList();
            cell.Position = chlID;
            cell.VoltageTime = (int)((10 + 0.2 * chlID) * Math.Pow(-1, chlID));
            cellList[chlID] = cell;
          }
          returnStatusList.Result = cellList;
        }
        else
        {
          returnStatusList = dplSerDeconnecCell.getWmsCellListByTrayId(locatInfo.Zone, locatInfo.TrayCode);
        }

        if (returnStatusList.Status.Code == (int)Common.Status.CommonError.OK)
        {
          LogDplHit(nFixID, Common.Log.Leaver.Echo, string.Format(Common.Resource.Resource1.A1099MLog1LogDPT12, returnStatusList.Status.Code));
        }
        else
        {
          LogDplHit(nFixID, Common.Log.Leaver.Warn, string.Format(Common.Resource.Resource2.A1099MLog2LogDPT8, returnStatusList.Status.Code, returnStatusList.Status.Message));
          return false;
        }

        return true;
      }
      catch (Exception ex)
      {
        LogDplHit(nFixID, Common.Log.Leaver.Warn, string.Format(Common.Resource.Resource1.A1099MLog1LogDPT13, ex.Message));
        return false;
      }

    }

    /// <summary>
    /// With at least one DplTip subscriber, the message is handed over as an EventTip and nothing
    /// is written here, even when the text is blank. With no subscriber, non-blank text goes
    /// straight to the shared log file and blank or whitespace text is dropped.
    /// </summary>
    public void LogDplHit(int nFixID, Common.Log.Leaver leaver, string strMsg)
    {
      if (DplTip != null)//有订阅者则发出DplTip事件,否则直接写入日志文件
      {
        DplTip(this, new EventTip(nFixID, leaver, strMsg));
      }
      else
      {
        if (!string.IsNullOrWhiteSpace(strMsg))
        {
          Common.LogFile.GetInstance().WriteLine(leaver, strMsg);
        }
      }
    }

    /// <summary>
    /// Works like LogDplHit for FireAlarmInfoTip, and also copies bCommonLog onto the EventTip for
    /// subscribers. The file fallback ignores that flag and writes any non-blank text.
    /// </summary>
    public void LogFireAlarmTipHit(int nFixID, Common.Log.Leaver leaver, string strMsg, bool bCommonLog = true)
    {
      if (FireAlarmInfoTip != null)//有订阅者则发出FireAlarmInfoTip事件,否则直接写入日志文件
      {
        EventTip eventTip = new EventTip(nFixID, leaver, strMsg);
        eventTip.CommonLog = bCommonLog;
        FireAlarmInfoTip(this, eventTip);
      }
      else
      {
        if (!string.IsNullOrWhiteSpace(strMsg))
        {
          Common.LogFile.GetInstance().WriteLine(leaver, strMsg);
        }
      }
    }


    /// <summary>
    /// Read through _sysConfig on every access, so it follows a later SysConfig assignment and
    /// throws if SysConfig was never set. QueryLocationInfo reads it in debug mode.
    /// </summary>
    public Common.SystemSet.StartMode StartModee { get { return _sysConfig.sysSet.StartModee; } }
    /// <summary>
    /// The setter subscribes _client_OnLineMsg to the new client's OnLineMsg and never unsubscribes
    /// the previous client. Assigning the same client twice subscribes it twice, and assigning null
    /// throws after _client was already set to null.
    /// </summary>
    public Network.Client Client
    {
      get { return _client; }
      set
      {
        _client = value;
        _client.OnLineMsg += new Network.NetMsg(_client_OnLineMsg);
      }
    }
    public Common.SysConfigParam SysConfig
    {
      get { return _sysConfig; }
      // Only the reference changes. StartModee, SysUnit, DefaultFormPath, BarcodeCountEachUnit,
      // PrtApplyToAll and SplitChlCount all read through it on each access, so they switch at
      // once.
      set
      {
        _sysConfig = value;
      }
    }

    public Common.SystemUnit SysUnit
    {
      get { return _sysConfig.SysUnit; }
    }

    /// <summary>
    /// 获取或设置老化系统软件版号
    /// </summary>
    public String ClientVersion
    {
      get { return _clientVersion; }
      set { _clientVersion = value; }
    }

    public String AndonVersion
    {
      get;
      set;
    }

    /// <summary>
    /// 客户端程序运行文件的存储目录
    /// </summary>
    public String DefaultFormPath
    {
      get
      {              //如果字符串不以反斜杆结尾，则添加反斜杆
        // For example, D:\Forms becomes D:\Forms\, while a path already ending in a backslash, or
        // a null, empty or whitespace path, is returned unchanged.
        if (!string.IsNullOrWhiteSpace(_sysConfig.sysSet.DefaultFormPath) && (_sysConfig.sysSet.DefaultFormPath.Substring(_sysConfig.sysSet.DefaultFormPath.Length - 1) != "\\"))
        {
          return _sysConfig.sysSet.DefaultFormPath + "\\";
        }
        else
          return _sysConfig.sysSet.DefaultFormPath;
      }
    }

    /// <summary>
    /// 每通道条码读取的条码数目
    /// </summary>
    public uint BarcodeCountEachUnit
    {
      get { return _sysConfig.sysSet.BarcodeCountEachUnit; }
    }

    /// <summary>
    /// 一键打印应用开关
    /// </summary>
    public bool PrtApplyToAll
    {
      get { return _sysConfig.AtlPrtApplyToAll; }
    }
    /// <summary>
    /// 工装电池拆分数
    /// </summary>
    public int SplitChlCount
    {
      get { return _sysConfig.sysSet.SplitChlCount; }
    }

    /// <summary>
    /// 系统配置文件
    /// </summary>
    public AutoLineSysConfig Config
    {
      get { return _config; }
      // The order matters. The value is stored, the device type is derived from its DevType text,
      // the config is written to _configFileName, and only then is ResetIFactory run. If saving
      // throws, _config and _devType have already changed but ResetIFactory is skipped. A null
      // value throws at the DevType read after _config was already replaced.
      set
      {
        _config = value;

        _devType = Common.DevType.TextToType(value.DevType);

        AutoLineSysConfig.SaveConfig(this._config, _configFileName);
        ResetIFactory();
      }
    }

    /// <summary>
    /// 工装状态信息列表
    /// </summary>
    public List<FixtureStatus> ListFixStatus { get { return _listFistureStatus; } }

    /// <summary>
    /// 10ppm工装电池温度信息列表
    /// </summary>
    public List<CoolFixData> List10PPMCoolData { get { return _list10PPMCoolData; } }

    /// <summary>
    /// mini电池PLC和冷水机工装电池温度信息列表
    /// </summary>
    public List<PlcMiniCellFixCoolData> ListPlcMiniCellCoolData { get { return _listPlcMiniCellCoolData; } }

    /// <summary>
    /// Returns the dictionary itself, not a copy, so callers see and can change the same entries as
    /// this class.
    /// </summary>
    public Dictionary<int, DateTime> dicDevOnlineTime { get { return _dicDevOnlineTime; } }

    public bool IsBtsConnected { get { return _isBtsConnected; } }

    public bool IsDplConnected { get { return _isDplConnected; } }

    /// <summary>
    /// 用户对上一条报警信息填写的备注信息
    /// </summary>
    public string StrUsreRemark { get { return _strUsreRemark; } }

    public bool IsSqlSverConnected
    {
      get { return _isSqlSverConnected; }
    }

    /// <summary>
    /// The getter hands out the live set, and the setter swaps the reference, so anyone still
    /// holding the old set no longer sees changes made through this property.
    /// </summary>
    public HashSet<int> HashCountFixError
    {
      get
      {
        return _hashCountFixError;
      }

      set
      {
        _hashCountFixError = value;
      }
    }

    public Common.DevType.type DeviceType { get { return _devType; } }

    public string ConfigFileName { get { return _configFileName; } }
  }
}
