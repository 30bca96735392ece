using System;
using System.Collections.Generic;
using System.Linq;

namespace Common
{
    public class AdapterConfigInfo
    {
        public int GUID;
        public bool HasValue() { return default(bool); } // TODO: behaviour not shown by the callers
        public void SetValue(AdapterInfo p0, bool p1, string p2) { } // TODO: behaviour not shown by the callers
        public string ReadFuns;
        public static string ConvertThis(AdapterInfo p0, bool p1, string p2) { return default(string); } // TODO: behaviour not shown by the callers
    }
}
