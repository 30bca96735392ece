using System;
using System.Collections.Generic;
using System.Linq;

namespace Common
{
    public class AdapterRtDf
    {
        // The model holds no PLC, level or signal table for a real-time frame; blocks: the PLC infos of the adapter map sent to the device (sent empty).
        public List<int> GetAllLevelIndex(int nPlcIndex) { return new List<int>(); }
        public List<int> GetAllSignalGloIndex(int nPlcIndex) { return new List<int>(); }
        public List<int> GetAllPlcIndex() { return new List<int>(); }
        public AdapterRtDf() { }
        public AdapterRtDf(uint p0, AdapterMapItem p1) { } // TODO: the callers do not show which fields the arguments fill
    }
}
