/*
 * Plain data holders for channel run states and device warnings: ChlRunStatus and DevAlarm each
 * pair a list of per-channel entries (ChlStatus or DevStatus) with one busNo string, and all
 * fields are public with no logic.
 */
using System.Collections.Generic;

namespace BTS.Manual.HC
{
    /// <summary>
    /// 通道运行状态
    /// </summary>
    class ChlRunStatus
    {
        public List<ChlStatus> equipmentChannelStatusList;
        public string busNo;
    }

    /// <summary>
    /// 通道状态
    /// </summary>
    class ChlStatus
    {
        public string equipmentCode;
        public string status;
        public string manufacturer;
        public string statusTime;
        public string channelNumber;
        public string statusDesc;
    }

    /// <summary>
    /// 设备告警信息
    /// </summary>
    class DevStatus
    {
        public string equipmentCode;
        public string warningEvent;
        public string manufacturer;
        public string warningTime;
        /// <summary>
        /// warningType is the only numeric field in these classes; the codes it holds are not
        /// interpreted here.
        /// </summary>
        public int warningType;
        public string channelNumber;
    }

    /// <summary>
    /// 设备告警信息
    /// </summary>
    class DevAlarm
    {
        public List<DevStatus> equipmentWarningStatusList;
        public string busNo;
    }
}
