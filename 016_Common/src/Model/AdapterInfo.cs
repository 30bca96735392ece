using System;
using System.Collections.Generic;
using System.Linq;

namespace Common
{
    public class AdapterInfo
    {
        public int GUID;
        public List<AdapterReadElement> ListReadElement = new List<AdapterReadElement>();
        // The merge of the channel's start-up adapter settings named at the callers has no settings in the model to merge; blocks: nothing (callers ignore the text).
        public string GetElement() { return string.Empty; }
        /// <summary>PLC 通讯参数(与 AdapterDeployItem.ListPlcComm 同形, 随 xml 存取)</summary>
        public List<AdapterPlcComm> ListPlcComm = new List<AdapterPlcComm>();
        /// <summary>通讯参数列表本身(调用处先取出, 临时换成别的, 之后放回)</summary>
        public List<AdapterPlcComm> GetAdapterPlcComm()
        {
            return ListPlcComm;
        }
        public void SetAdapterPlcComm(List<AdapterPlcComm> listPlcComm)
        {
            ListPlcComm = listPlcComm ?? new List<AdapterPlcComm>();
        }
        /// <summary>转成下发用的 AllPlcConfig: 它只带 GUID(字节, 低字节在前)</summary>
        public void ThisConvertOther(ExternalAdapter.AllPlcConfig config)
        {
            if (config == null) return;
            config.GUID = BitConverter.GetBytes(GUID).ToList();
        }
    }
}
