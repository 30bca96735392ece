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
        public bool HasValue() { return default(bool); } // TODO: behaviour not shown by the callers
        public bool JudgeMapSigChange(AdapterInfo p0) { return default(bool); } // TODO: behaviour not shown by the callers
        public string GUID;
        public List<AdapterReadElement> ListSignalItem = new List<AdapterReadElement>();
    }
}
