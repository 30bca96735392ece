using System;
using Common;
using Common.Resource;

namespace Steps
{
    /// <summary>
    /// CAN 总线 DBC 的参数检查(工步下发前逐个 CAN 帧 DBC 检查)
    /// </summary>
    public static class CanDbcEdit
    {
        /// <summary>
        /// CAN 接口号 strCanID 须是非负整数; 填了波特率时须是正整数. 不合格时 strMsg 说明原因
        /// </summary>
        public static bool CheckCAN(DBC dbc, string strCanID, ref string strMsg)
        {
            uint canID;
            if (!uint.TryParse((strCanID ?? string.Empty).Trim(), out canID))
            {
                strMsg = string.Format("{0} CAN{1}", Resource.Interface, strCanID);
                LogFile.LogHit(strMsg);
                return false;
            }
            return Rs485Edit.CheckBaud(dbc, "CAN" + canID, ref strMsg);
        }
    }
}
