using Common;
using static Common.Log;
using Common.Resource;
using System;
using System.Collections.Generic;

namespace AutoLine
{
    /// <summary>
    /// 无锡 (WX) 预测失败的通道状态、夹具通道缓存刷新、温度判断、AWLT 标志清除
    /// </summary>
    public partial class AutoLine
    {
        /// <summary>
        /// 设备离线报警 (LY 3PT), 参数为报警文本
        /// </summary>
        public event Action<string> AutoLineDevOfflineAlarmEvent;

        /// <summary>
        /// 读 ini 中夹具的预测失败通道: 键 {strKey}{夹具号}, 值 "通道:状态,通道:状态" (通道从 1 起)
        /// </summary>
        // The keys are PreReverseVolNG/PreResultVolNG; the value maps channel -> WxStatusType
        private void ReadPretestFailureInfo(FixtureStatus fix, string strKey, out Dictionary<int, int> dicInfo)
        {
            dicInfo = new Dictionary<int, int>();
            string strValue = ReadIniStr(string.Format("{0}{1}", strKey, fix.FixtureID), string.Empty);
            foreach (string item in strValue.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] pair = item.Split(':');
                int nChl, nStatus;
                if (pair.Length == 2 && int.TryParse(pair[0], out nChl) && int.TryParse(pair[1], out nStatus))
                {
                    dicInfo[nChl] = nStatus;
                }
            }
        }

        /// <summary>
        /// 预测失败状态的显示文本
        /// </summary>
        private string WxStatusTypeToString(WxStatusType t)
        {
            switch (t)
            {
                case WxStatusType.BadChannel:
                    return Resource.BadChannel;
                case WxStatusType.ReverseVolNG:
                case WxStatusType.ResultVolNG:
                    return Resource.PredictiveFailure;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// 重新查找夹具所有配置通道, 刷新夹具的通道缓存 (DicChls)
        /// </summary>
        private void UpdateFixtureDicChls(FixtureStatus fix)
        {
            foreach (FixtureConfig cfg in _config.GetChlConfig(fix.FixtureID - 1))
            {
                LookForChl(fix.FixtureID, cfg, true);
            }
        }

        /// <summary>
        /// ATL: 判断外部 (过炉) 温度, 按夹具的化成/容量工艺取上下限
        /// </summary>
        // Same rule as JudgeTempOK, with the flow type that CheckFormOrCap stored on the fixture
        private bool JudgeFloorTempOK(FixtureStatus fix)
        {
            return JudgeTempOK((FORM_TYPE)fix.FormOrCap, fix);
        }

        /// <summary>
        /// JQDCIR3 (CC2 PTO): 预留寄存器中的两段固定温度状态都正常
        /// </summary>
        // The two reserved registers are the fixture temperature points FixTemp1/FixTemp2, 0 = normal, other = alarm
        private bool JudgeCC2PTOFixTempOK(FixtureStatus fix)
        {
            return JudgeFixTempRegisters(fix, 2);
        }

        /// <summary>
        /// JQDCIR5 (CC2 EGL): 同上
        /// </summary>
        private bool JudgeCC2EGLFixTempOK(FixtureStatus fix)
        {
            return JudgeFixTempRegisters(fix, 2);
        }

        private bool JudgeFixTempRegisters(FixtureStatus fix, int nCount)
        {
            for (int i = 1; i <= nCount; i++)
            {
                short value = AWLT_GetTempDetectionStatus(fix, i);
                if (value != 0)
                {
                    SendTip(fix.FixtureID, Leaver.Warning, string.Format("fixture temperature {0} abnormal: {1}", i, value));
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// AWLT: 清除夹具缓存的有料/夹紧信号, 等 PLC 重新上报 (反压复测后压盖时要能再收到料满)
        /// </summary>
        private void AWLT_ClearFlag(FixtureStatus fix)
        {
            fix.DicPlcStatus.Remove(PlcStatus.type.FixMaterial);
            fix.DicPlcStatus.Remove(PlcStatus.type.FixClose);
        }
    }
}
