using Common;
using static Common.Log;
using Bramedor.BTS.Service;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using WCFManager;

namespace AutoLine
{
    /// <summary>
    /// 各客户 WCF 服务 (JMYW/HLNY/XJ_TN/HNSS/JS_WLD/M2AU) 的启动, 调度下发的开始测试信息, 以及按它判断的等待启动
    /// </summary>
    public partial class AutoLine
    {
        /// <summary>
        /// 调度下发的开始测试信息, 键为托盘码 (HNSS/TJ_Space, HCYSCRD 也按它判断)
        /// </summary>
        // TestSetting carries no fixture number, only TrayCode, so the received settings are kept by tray code
        private Dictionary<string, TestSetting> m_HNSSDicStartTestInfo = new Dictionary<string, TestSetting>();

        /// <summary>
        /// JMYW/HLNY/XJ_TN 调度下发的开始测试信息, 键为托盘码
        /// </summary>
        private readonly Dictionary<string, TestSetting> _dicWcfStartTestInfo = new Dictionary<string, TestSetting>();

        /// <summary>
        /// 按 WCFBatteryBaseAddress/WCFBatteryServiceAddress 启动 WCF 服务 (同 StartWCFpief2_6_MES)
        /// </summary>
        private bool StartWcfServer()
        {
            if (MiddleNotify.Instance.StartWcfService(_config.WCFBatteryBaseAddress, _config.WCFBatteryServiceAddress, _config.TransferMode))
            {
                IsWCFStartServer = true;
                return true;
            }
            SendTip(0, Leaver.TCC, string.Format("WCF service start failed: {0}{1}", _config.WCFBatteryBaseAddress, _config.WCFBatteryServiceAddress));
            return false;
        }

        // The handlers attached here are the ones StopThread (AutoLine.Threads) detaches for the same mode.
        private void JMYW_fnStartWCF()
        {
            if (StartWcfServer())
            {
                MiddleNotify.Instance.GetStartTestInfo += JMYW_fnAnalysisStartChlInfo;
            }
        }

        private void HLNY_fnStartWCF()
        {
            if (StartWcfServer())
            {
                MiddleNotify.Instance.GetStartTestInfo += HLNY_fnAnalysisStartChlInfo;
            }
        }

        private void XJTN_fnStartWCF()
        {
            if (StartWcfServer())
            {
                MiddleNotify.Instance.GetStartTestInfo += XJTNGetStartTestInfo;
            }
        }

        private void HNSS_fnStartWCF()
        {
            if (StartWcfServer())
            {
                MiddleNotify.Instance.GetStartTestInfo += HNSSY_fnAnalysisStartChlInfo;
                MiddleNotify.Instance.GetActScanHeartBeat += RespHeartBeat;
            }
        }

        // JS_WLD detaches nothing in StopThread, so like StartWCFpiefJS_TALBERO it only starts the service
        private void StartWCFpiefJS_WLD()
        {
            StartWcfServer();
        }

        // The M2AU conveyor's own handler (OnTrayInDone) is attached by the caller; this only starts the service
        private void StartWCFM2AU()
        {
            StartWcfServer();
        }

        /// <summary>
        /// 收下调度下发的开始测试信息; 托盘码为空时拒收
        /// </summary>
        private ServiceResult SaveStartTestInfo(Dictionary<string, TestSetting> dic, string strProj, TestSetting info)
        {
            ServiceResult ret = new ServiceResult();
            try
            {
                if (_config.IsPrintInterfaInfo)
                {
                    LogFile.LogHit(string.Format("{0} 接收调度下发的开始测试信息:{1}", strProj, JsonConvert.SerializeObject(info)));
                }
                if (info == null || string.IsNullOrWhiteSpace(info.TrayCode))
                {
                    ret.Code = ResultCode.Exception;
                    ret.Message = "TrayCode is empty";
                    return ret;
                }
                lock (dic)
                {
                    dic[info.TrayCode.Trim()] = info;
                }
                ret.Code = ResultCode.Success;
                return ret;
            }
            catch (Exception ex)
            {
                SendTip(0, Leaver.TCC, ex.ToString());
                ret.Code = ResultCode.Exception;
                ret.Message = ex.Message;
                return ret;
            }
        }

        public ServiceResult JMYW_fnAnalysisStartChlInfo(TestSetting info)
        {
            return SaveStartTestInfo(_dicWcfStartTestInfo, "JMYW", info);
        }

        public ServiceResult HLNY_fnAnalysisStartChlInfo(TestSetting info)
        {
            return SaveStartTestInfo(_dicWcfStartTestInfo, "HLNY", info);
        }

        public ServiceResult XJTNGetStartTestInfo(TestSetting info)
        {
            return SaveStartTestInfo(_dicWcfStartTestInfo, "XJ_TN", info);
        }

        public ServiceResult HNSSY_fnAnalysisStartChlInfo(TestSetting info)
        {
            return SaveStartTestInfo(m_HNSSDicStartTestInfo, "HNSS", info);
        }

        /// <summary>
        /// 已收到本夹具托盘的开始测试信息
        /// </summary>
        // JMYW/HLNY wait for the start info of the fixture's tray (fix.TrayCode) sent through their WCF service
        private bool HasWcfStartTestInfo(FixtureStatus fix)
        {
            if (string.IsNullOrWhiteSpace(fix.TrayCode))
            {
                return false;
            }
            lock (_dicWcfStartTestInfo)
            {
                return _dicWcfStartTestInfo.ContainsKey(fix.TrayCode.Trim());
            }
        }

        private bool JMYW_fnWaitStart(FixtureStatus fix)
        {
            return HasWcfStartTestInfo(fix);
        }

        private bool HLNY_fnWaitStart(FixtureStatus fix)
        {
            return HasWcfStartTestInfo(fix);
        }

        // JQDCIR has no WCF; it may start when its PLC request and material signals are both up (as HZSX/XASF read them)
        private bool JQDCIR_fnWaitStart(FixtureStatus fix)
        {
            return GetFixPlcValue(fix, PlcStatus.type.Req) != 0 && GetFixPlcValue(fix, PlcStatus.type.HaveMaterial) != 0;
        }

        /// <summary>
        /// HZSX: PLC 的化成/容量标志为化成
        /// </summary>
        // Read from the FormOrCap PLC point; its value compared with FORM_TYPE.FORM (0) as AutoLine.ProgressCnd casts it to FORM_TYPE
        private bool HZSX_GetFormFlag(FixtureStatus fix)
        {
            short value;
            return fix.DicPlcStatus.TryGetValue(PlcStatus.type.FormOrCap, out value) && value == (short)FORM_TYPE.FORM;
        }

        /// <summary>
        /// HZSX: 设置夹具忙碌标志 (1 忙, 0 空闲)
        /// </summary>
        // Written through the device's PLC control command (SendContorOrder, MTWControlType.Status) with the flag as its value
        private void HZSX_SetBusyFlag(int nFixID, int nFlag)
        {
            if (nFixID < 1 || nFixID > _listFistureStatus.Count)
            {
                return;
            }
            SendContorOrder(MiniCellConfig.MTWControlType.Status, new List<int> { nFlag }, new List<FixtureStatus> { _listFistureStatus[nFixID - 1] });
        }

        /// <summary>
        /// Xian_PQ: 托盘所带工单号与配置的工单号一致
        /// </summary>
        // The tray's order number kept in ini "OrderNum{fix}" (written when the tray arrives) checked against [BTS] OrderNum
        private bool XASFCheckOrderNum(FixtureStatus fix)
        {
            string strOrder = ReadIniStr("BTS", "OrderNum", "").Trim();
            string strFixOrder = ReadIniStr(string.Format("OrderNum{0}", fix.FixtureID), "").Trim();
            if (string.IsNullOrEmpty(strOrder) || strOrder != strFixOrder)
            {
                SendTip(fix.FixtureID, Leaver.PLC, string.Format("order number [{0}] does not match [{1}]", strFixOrder, strOrder));
                return false;
            }
            return true;
        }

        /// <summary>
        /// 已设置压力控制 (压力偏差)
        /// </summary>
        // CheckPressCtrlStepConfig then needs CtrlDeviation and PressPrtDelayTime, i.e. the pressure-deviation setting
        private bool IsSetCtrlPress()
        {
            return _config.IsPreDeviationSet;
        }
    }
}
