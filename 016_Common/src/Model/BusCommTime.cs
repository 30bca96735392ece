/*
 * Timeout settings for one bus, CAN or RS485: a single timeout and a count, with the RS485 reread
 * count kept as text.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Common
{
    /// <summary>
    /// 总线通讯时间: 单次超时与超时次数
    /// </summary>
    public class BusCommTime
    {
        public enum BusType
        {
            CAN,
            RS485,
        }
        public BusCommTime.BusType BusIndex;
        public uint SingleTimeOut;
        public uint Num;
        public string Rs485RereadNum;
    }
}
