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
        public bool JudgeMapSigChange(AdapterInfo p0) { return default(bool); } // TODO: behaviour not shown by the callers
        public string GUID;

        /// <summary>
        /// 通道文字: "单元-通道", bWithDev时前面加"设备类型-设备号-"
        /// </summary>
        public string ToString(bool bWithDev)
        {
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
