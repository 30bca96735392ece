using System.Collections.Generic;

namespace AutoLine
{
    /// <summary>
    /// DZDS 负压化成: 夹具号与设备号/设备内序号的换算, 以及 MTW 测试请求标志
    /// </summary>
    public partial class AutoLine
    {
        // 已收到 MTW 测试请求的夹具 (夹具号 -> 标志)
        private readonly Dictionary<int, bool> _dicDZDSMTWTestReq = new Dictionary<int, bool>();

        /// <summary>
        /// 夹具 nFixID (从1起) 所在的设备号; 参数不合理时返回 nDefaultDevID
        /// </summary>
        public int CalcDevIdByFixIdOfDZDSNegaForm(int nFixID, int nFixCountEachDev, int nDefaultDevID, bool bReverse)
        {
            // Fixtures are numbered device by device (FixCountEachDev per device), as the fixture ranges in AutoLine.PlcTFEAndMTW ((DevID-1)*FixCountEachDev ..); bReverse (always false in the callers) is not used
            if (nFixID < 1 || nFixCountEachDev < 1)
            {
                return nDefaultDevID;
            }
            return (nFixID - 1) / nFixCountEachDev + 1;
        }

        /// <summary>
        /// 夹具 nFixID (从1起) 在其设备 PLC 中的序号 (从0起); 参数不合理时返回 nDefaultIndex
        /// </summary>
        public int CalcDZDSNegaFormFixIndexInDev(int nFixID, int nFixCountEachDev, int nDefaultIndex, bool bReverse)
        {
            // Same device-by-device numbering as CalcDevIdByFixIdOfDZDSNegaForm
            if (nFixID < 1 || nFixCountEachDev < 1)
            {
                return nDefaultIndex;
            }
            return (nFixID - 1) % nFixCountEachDev;
        }

        /// <summary>
        /// 记下 (bReq = true) 或清除夹具的 MTW 测试请求标志
        /// </summary>
        public void DZDSMTWTestReqUpdate(int nFixID, bool bReq)
        {
            lock (_dicDZDSMTWTestReq)
            {
                if (bReq)
                {
                    _dicDZDSMTWTestReq[nFixID] = true;
                }
                else
                {
                    _dicDZDSMTWTestReq.Remove(nFixID);
                }
            }
        }

        /// <summary>
        /// 夹具是否还带着 MTW 测试请求标志
        /// </summary>
        public bool CheckDZDSMTWFixReqFlag(int nFixID)
        {
            lock (_dicDZDSMTWTestReq)
            {
                bool bReq;
                return _dicDZDSMTWTestReq.TryGetValue(nFixID, out bReq) && bReq;
            }
        }
    }
}
