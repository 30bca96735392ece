using Common;
using Common.FunctionalFormula;
using static Common.Log;
using Common.Resource;
using System;
using System.Collections.Generic;

namespace AutoLine
{
    /// <summary>
    /// 新校准 (NwCaliUI 任务) 的 N2 / 3PT 校准中流程, 以及 WX / 3PT 校准结果下发设备;
    /// 做法同 RunProCaliRunningWX_New 和 UploadData_Cali_CC2_EGL
    /// </summary>
    public partial class AutoLine
    {
        /// <summary>
        /// 建立并启动夹具的校准任务 (已有任务时不动); 治具 IP 按 N2 的取法 (cali_status_newtable, 或配置的 NPFrockIP)
        /// </summary>
        // N2/3PT carry no WCS calibration info as WX does, so the tool IP comes from the same places the negative-pressure
        // tool IP does (GetN2ToolIp / NPFrockIP); tooling IDs and meter are not known on these lines and stay empty
        private void StartFixCaliTask(FixtureStatus fix, int nLayerID)
        {
            if (_nwCaliUIWnd.QueryExistenceTask(fix.FixtureID))
            {
                return;
            }
            string strDevIP = GetWXDevIP(fix.FixtureID);
            if (strDevIP == null)
            {
                SendTip(fix.FixtureID, Leaver.Error, Resource.notFoundZwjIp);
                return;
            }
            string strToolIP = _config.NPFrockIP;
            if (string.IsNullOrWhiteSpace(strToolIP))
            {
                GetN2ToolIp(fix, out strToolIP);
            }
            Common.Cail.AutoLineInfo autoLineInfo = new Common.Cail.AutoLineInfo
            {
                FixID = fix.FixtureID,
                strDevIP = strDevIP,
                strToolIP = strToolIP,
                StartModee = StartModee,
                LayerID = nLayerID,
            };
            autoLineInfo.listChannel.AddRange(GetFixChl(fix));
            ShowCaliUIWnd?.BeginInvoke(null, null);
            _nwCaliUIWnd.CreateFixTask(autoLineInfo);
            _nwCaliUIWnd.StartFixTask(fix.FixtureID);
            ShowCaliUIWnd?.BeginInvoke(null, null);
        }

        private void RunProCaliRunningN2_New(FixtureStatus fix)
        {
            try
            {
                StartFixCaliTask(fix, GetN2FloorID(fix));
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void RunProCaliRunning3PT_New(FixtureStatus fix)
        {
            try
            {
                int nDevID = (fix.FixtureID - 1) / _config.FixCountEachDev + 1;
                StartFixCaliTask(fix, Get3PTTrayIndexInDev(fix.FixtureID, nDevID) + 1);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 校准结果下发设备 (0 成功, 1 其他), 同 UploadData_Cali_CC2_EGL 的一侧; 取不到结果时失败
        /// </summary>
        private bool SendCaliResultToDev(FixtureStatus fix, int nCaliFixID, ushort sDevID)
        {
            NwCaliUI.TaskPage.DorveMexTaskPage info = _nwCaliUIWnd.GetCaliInfo(nCaliFixID);
            if (info == null)
            {
                SendTip(fix.FixtureID, Leaver.Error, string.Format("{0}{1} {2}", Resource.devID, sDevID, Resource.getCaliResultFail));
                return false;
            }
            int nResultCode = info.AutoWnd.caliCode == Common.Cail.CailEnum.autolineCaliCode.Success ? 0 : 1;
            _client.SendFormationResult(DeviceType, (byte)sDevID, 0, 0xFC, false, new int[1] { nResultCode });
            SendTip(fix.FixtureID, Leaver.Warning, string.Format("{0} {1} {2}:{3}", Resource.devID, sDevID, Resource.CaliResult, info.AutoWnd.caliCode));
            SendTip(fix.FixtureID, Leaver.Warning, string.Format("{0} {1} {2}", Resource.devID, sDevID, string.Format(Resource1.sendCaliResult, nResultCode)));
            return true;
        }

        // WX and 3PT report the calibration result to the device the way CC2_EGL does, one task per fixture
        private bool WXUploadData_Cali(FixtureStatus fix)
        {
            return UploadCaliResult(fix);
        }

        private bool UploadData_Cali_3PT(FixtureStatus fix)
        {
            return UploadCaliResult(fix);
        }

        private bool UploadCaliResult(FixtureStatus fix)
        {
            try
            {
                if (fix.ListDevID.Count == 0 || !SendCaliResultToDev(fix, fix.FixtureID, (ushort)fix.ListDevID[0]))
                {
                    return false;
                }
                SendTip(fix.FixtureID, Leaver.Info, Resource.uploadCaliFinish);
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                SendTip(fix.FixtureID, Leaver.Error, Resource.uploadDplCaliFailed);
                return false;
            }
        }
    }
}
