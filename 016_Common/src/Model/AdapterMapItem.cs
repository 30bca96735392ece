/*
 * Describes one adapter mapping on a channel, placed by device uid, unit and channel, with its
 * mapped read signals. It can report whether any signal exists and whether any signal has dropped
 * out of the adapter's configuration.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Common
{
    public class AdapterMapItem
    {
        public uint DevUid;
        public byte UnitID;
        public int ChlID;
        /// <summary>映射里有信号(ListSignalItem 不空)</summary>
        public bool HasValue()
        {
            return ListSignalItem != null && ListSignalItem.Count > 0;
        }
        /// <summary>
        /// 映射里的信号在转换器配置 adapterInfo 里已没有: 按 GloIndex 对应(同 Client_OnLine 上线时整理映射的做法)
        /// </summary>
        public bool JudgeMapSigChange(AdapterInfo adapterInfo)
        {
            // A null configuration counts as an empty list, so every mapped signal is then missing
            // and the result is true whenever ListSignalItem has any entry.
            List<AdapterReadElement> listAll = adapterInfo == null ? new List<AdapterReadElement>() : adapterInfo.ListReadElement;
            return ListSignalItem.Exists(sig => !listAll.Exists(p => p.GloIndex == sig.GloIndex));
        }
        public string GUID;

        /// <summary>
        /// 通道文字: "单元-通道", bWithDev时前面加"设备类型-设备号-"
        /// </summary>
        public string ToString(bool bWithDev)
        {
            // UnitID 2 and ChlID 5 give "2-5"; with bWithDev, the device type and number decoded
            // from DevUid go in front.
            string str = string.Format("{0}-{1}", UnitID, ChlID);
            if (bWithDev)
            {
                str = string.Format("{0}-{1}-{2}", (DevType.type)ValueValidate.GetDevTypeFromDevUid(DevUid), ValueValidate.GetDevIDFromDevUid(DevUid), str);
            }
            return str;
        }
        public List<AdapterReadElement> ListSignalItem = new List<AdapterReadElement>();
    }
}
