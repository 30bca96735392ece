using System;
using System.Collections.Generic;
using System.Linq;

namespace Common
{
    public class AdapterConfigInfo
    {
        public int GUID;
        /// <summary>配了转换器的读取功能(ReadFuns 不空; 调用处把它带进 StepGlobalPrt.ReadFuns)</summary>
        public bool HasValue()
        {
            return !string.IsNullOrWhiteSpace(ReadFuns);
        }
        public void SetValue(AdapterInfo p0, bool p1, string p2) { } // TODO: behaviour not shown by the callers
        public string ReadFuns;
        public static string ConvertThis(AdapterInfo p0, bool p1, string p2) { return default(string); } // TODO: behaviour not shown by the callers
    }
}
