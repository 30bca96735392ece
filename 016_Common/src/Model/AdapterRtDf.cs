using System;
using System.Collections.Generic;
using System.Linq;

namespace Common
{
    public class AdapterRtDf
    {
        public List<int> GetAllLevelIndex(int p0) { return default(List<int>); } // TODO: behaviour not shown by the callers
        public List<int> GetAllSignalGloIndex(int p0) { return default(List<int>); } // TODO: behaviour not shown by the callers
        public List<int> GetAllPlcIndex() { return default(List<int>); } // TODO: behaviour not shown by the callers
        public AdapterRtDf() { }
        public AdapterRtDf(uint p0, AdapterMapItem p1) { } // TODO: the callers do not show which fields the arguments fill
    }
}
