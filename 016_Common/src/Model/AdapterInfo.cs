using System;
using System.Collections.Generic;
using System.Linq;

namespace Common
{
    public class AdapterInfo
    {
        public int GUID;
        public List<AdapterReadElement> ListReadElement = new List<AdapterReadElement>();
        public string GetElement() { return default(string); } // TODO: behaviour not shown by the callers
        public List<AdapterPlcComm> GetAdapterPlcComm() { return default(List<AdapterPlcComm>); } // TODO: behaviour not shown by the callers
        public void SetAdapterPlcComm(List<AdapterPlcComm> p0) { } // TODO: behaviour not shown by the callers
        public void ThisConvertOther(ExternalAdapter.AllPlcConfig p0) { } // TODO: behaviour not shown by the callers
    }
}
